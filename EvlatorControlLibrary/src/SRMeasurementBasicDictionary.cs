namespace EvlatorControlLibrary {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using ManagedUtilities;
    using JalviTo;

    ///<summary>
    /// Provides a mapping of a DICOM code to a local abbreviation definition.  This class handles
    /// the basic dictionary type which consists of 4 fields (with fDictionaryFileSeperator seperators):
    /// Measurement Text^Coding Scheme^Code Value^Local Abbreviation.  This dictionary's mapping 
    /// works by matching just the DICOM product code and coding scheme to determine the Abbreviation.
    ///</summary>
    public class SRMeasurementBasicDictionary : SRMeasurementDictionary {
        private const char fDictionaryFileSeperator = '^';
        private const int fMinimumRequiredTokens = 4;

        //internal variable to keep track of whether the dictionary has been loaded.
        private bool fDictionaryLoaded;
        //the holder for dictionary entries
        private List<SRBasicDictionaryElement> fDictionaryList;

        public SRMeasurementBasicDictionary() {
            fDictionaryLoaded = false;
            fDictionaryList = new List<SRBasicDictionaryElement>();
        }

        ///<summary>
        /// Sets the local abbreviation for a SR measurement given an SR section name
        ///</summary>
        public override string FindAbbreviation(SRContentItem measurement, SRCodedEntry sectionCodedEntry, SRContentItem imageModeContent) {
            string abbreviation = "";
            bool foundMatch = false;
            SRCodedEntry measurementCodedEntry = measurement.GetConceptNameCodedEntry();
            //search the dictionary list for a match based on the code value and coding scheme
            if (fDictionaryLoaded) {
                // The first entry in file order whose code and scheme both equal the measurement's
                // wins, and later duplicates are never reached. Nothing is searched until at least
                // one valid line has loaded.
                foreach (SRBasicDictionaryElement element in fDictionaryList) {
                    if ((measurementCodedEntry.GetCodeValue() == element.GetDicomMeasurementCode())
                                            && (measurementCodedEntry.GetCodingSchemeDesignator() == element.GetDicomMeasurementCodingScheme())) {
                        //found a match
                        foundMatch = true;
                    }
                    //if a match is found set the new abbreviation and derivation fields
                    if (foundMatch) {
                        abbreviation = element.GetAbbreviation();
                        break;
                    }
                }
            }
            // A match always carries a non-empty abbreviation, since the loader rejects empty
            // fields. The code meaning is used only when nothing matched or the dictionary is not
            // loaded.
            if (abbreviation.Length < 1) {
                abbreviation = measurementCodedEntry.GetCodeMeaning();
            }
            return abbreviation;
        }

        public override void LoadDictionaryFile(string dictionaryFileFullPath) {
            StreamReader sr = null;
            try {
                string DICOMMeasurementName = "";
                string DICOMCodeSchemeDesignator = "";
                string DICOMCodeValue = "";
                string LocalAbbreviation = "";
                //get an input file object
                sr = File.OpenText(dictionaryFileFullPath);
                //read file
                String input = sr.ReadLine();
                //make sure there is no leading version number line
                if (input.StartsWith("Version")) {
                    // Only the first line is checked for a version header; a "Version" line
                    // anywhere else is parsed like any other line. An empty file makes the first
                    // ReadLine return null and StartsWith throw, which the catch below logs.
                    input = sr.ReadLine();
                }
                // this class assumes that there are at least fMinimumRequiredTokens in the dictionary
                bool eof = false;
                while (!eof) {
                    //remove leading and trailing spaces
                    input = input.Trim();
                    string[] splitString = input.Split(fDictionaryFileSeperator);
                    //store size of the resulting array
                    int split = splitString.GetUpperBound(0) + 1;
                    //if there are enough tokens to create a new dictionary element
                    if (split >= fMinimumRequiredTokens) {
                        //set the sr section and the dicom measurements.
                        DICOMMeasurementName = splitString[0];
                        DICOMCodeSchemeDesignator = splitString[1];
                        DICOMCodeValue = splitString[2];
                        LocalAbbreviation = splitString[3];

                        // Tokens past the fourth are ignored, and a line with any empty field adds
                        // nothing.
                        if (DICOMMeasurementName.Length > 0 && DICOMCodeSchemeDesignator.Length > 0 && DICOMCodeValue.Length > 0 && LocalAbbreviation.Length > 0) {
                            SRBasicDictionaryElement newDictElem = new SRBasicDictionaryElement(DICOMMeasurementName, DICOMCodeSchemeDesignator, DICOMCodeValue, LocalAbbreviation);
                            fDictionaryList.Add(newDictElem);
                            fDictionaryLoaded = true;
                        }
                    }

                    //end of file reader
                    if (sr.EndOfStream) {
                        eof = true;
                    } else {
                        //go to next line
                        input = sr.ReadLine();
                    }
                }//end of while loop
                sr.Close();
            } catch (Exception ex) {
                string theMsg = "Exception thrown: " + ex.Message;
                ShowCaseTrace.WriteError(ShowCaseTrace.SRSwitch.TraceError, theMsg);
                // Entries added before the failure stay in the list but are no longer searched,
                // because lookup depends on this flag.
                fDictionaryLoaded = false;
                if (sr != null) {
                    sr.Close();
                }
            }
        }
    }
}
