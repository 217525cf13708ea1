/*
 * Loads '^'-separated dictionary lines into a list and answers abbreviation lookups from it.
 * LoadDictionaryFile must run before FindAbbreviation can return anything but the code meaning,
 * and each call appends to the entries already held. A lookup keeps the entries that match the
 * section's and the measurement's code and scheme. Among those whose modifiers all match,
 * HasModifiers checking each against the image mode item and then the measurement's children, it
 * takes the one with the most modifiers.
 */
namespace EvlatorControlLibrary {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using ManagedUtilities;
    using JalviTo;

    /// <summary>
    /// The cardiac measurement dictionary: each line names an SR section (with its finding site code),
    /// a measurement, its coding scheme and code, its abbreviation, and the modifiers it carries, as
    /// Section^Measurement^Scheme^Code^Abbreviation[^ModifierScheme^ModifierCode^ValueScheme^ValueCode]...
    /// </summary>
    public class SRMeasurementCardiacDictionary : SRMeasurementDictionary {
        private const char fDictionaryFileSeperator = '^';
        /// <summary>
        /// Lines with fewer than five fields are skipped.
        /// </summary>
        private const int fMinimumRequiredTokens = 5;
        /// <summary>
        /// Each modifier takes four fields after the first five, and fewer than four leftover
        /// fields are ignored. With 11 fields, i=5 reads one modifier, then i=9 stops since 13 &gt;
        /// 11.
        /// </summary>
        private const int fModifierTokens = 4;

        private List<SRDictionaryElement> fDictionaryList;

        public SRMeasurementCardiacDictionary() {
            fDictionaryList = new List<SRDictionaryElement>();
        }

        /// <summary>
        /// The abbreviation of the entry for the section's finding site and the measurement's code whose modifiers
        /// all stand among the measurement's children or its image mode, the one with most modifiers first;
        /// the measurement's code meaning when none fits
        /// </summary>
        public override string FindAbbreviation(SRContentItem measurement, SRCodedEntry sectionCodedEntry, SRContentItem imageModeContent) {
            string abbreviation = "";
            // Starting at -1 lets an entry with no modifiers win.
            int bestModifierCount = -1;
            SRCodedEntry measurementCodedEntry = measurement.GetConceptNameCodedEntry();
            if (sectionCodedEntry != null) {
                foreach (SRDictionaryElement element in fDictionaryList) {
                    if (element.GetSRSectionCodeValue() == sectionCodedEntry.GetCodeValue()
                        && element.GetSRSectionCodingScheme() == sectionCodedEntry.GetCodingSchemeDesignator()
                        && element.GetDicomMeasurementCode() == measurementCodedEntry.GetCodeValue()
                        && element.GetDicomMeasurementCodingScheme() == measurementCodedEntry.GetCodingSchemeDesignator()
                        && element.GetModifierList().Count > bestModifierCount
                        && HasModifiers(element, measurement, imageModeContent)) {
                        abbreviation = element.GetAbbreviation();
                        bestModifierCount = element.GetModifierList().Count;
                    }
                }
            }
            // Also reached when there is no section entry, or when the winning entry's
            // abbreviation is an empty string.
            if (abbreviation.Length < 1) {
                abbreviation = measurementCodedEntry.GetCodeMeaning();
            }
            return abbreviation;
        }

        private static bool HasModifiers(SRDictionaryElement element, SRContentItem measurement, SRContentItem imageModeContent) {
            bool hasAll = true;
            foreach (SRMeasurementModifier modifier in element.GetModifierList()) {
                bool found = modifier.Matches(imageModeContent);
                SRContentItem child = null;
                for (int i = 0; !found && measurement.GetContentItem(i, ref child); i++) {
                    found = modifier.Matches(child);
                }
                // The scan does not stop at the first missing modifier. An entry with an empty
                // modifier list always passes.
                hasAll = hasAll && found;
            }
            return hasAll;
        }

        public override void LoadDictionaryFile(string dictionaryFileFullPath) {
            try {
                foreach (string line in File.ReadAllLines(dictionaryFileFullPath)) {
                    string[] splitString = line.Trim().Split(fDictionaryFileSeperator);
                    // Lines beginning with "Version" are skipped whatever their field count.
                    if (!line.StartsWith("Version") && splitString.Length >= fMinimumRequiredTokens) {
                        List<SRMeasurementModifier> modifierList = new List<SRMeasurementModifier>();
                        for (int i = fMinimumRequiredTokens; i + fModifierTokens <= splitString.Length; i += fModifierTokens) {
                            modifierList.Add(new SRMeasurementModifier(splitString[i], splitString[i + 1], splitString[i + 2], splitString[i + 3]));
                        }
                        fDictionaryList.Add(new SRDictionaryElement(splitString[0], splitString[1], splitString[2], splitString[3], splitString[4], modifierList));
                    }
                }
            } catch (Exception ex) {
                string theMsg = "Exception thrown: " + ex.Message;
                ShowCaseTrace.WriteError(ShowCaseTrace.SRSwitch.TraceError, theMsg);
            }
        }
    }
}
