namespace EvlatorControlLibrary {
    using System.Collections.Generic;
    using JalviTo;

    ///<summary>
    /// A container for a SR(structured report) measurement names and abbreviations.  Cardiac export measurements
    /// have a corresponding SR section code.
    ///</summary>
    public class SRDictionaryElement {
        //the name of the measurement as it is loaded from the dictionary
        private string fSRSectionName;
        //the extracted coding scheme from the SR Section name
        private string fSRSectionCodingScheme;
        //the extracted code value from the SR Section name
        private string fSRSectionCodeValue;
        //the name of the measurement as it is loaded from the dictionary
        private string fDicomMeasurementName;
        //the coding scheme of the code as it is loaded from the dictionary
        private string fDicomMeasurementCodingScheme;
        //the measurement code as it is loaded from the dictionary
        private string fDicomMeasurementCode;
        //the abbreviation as it is loaded from the dictionary
        private string fAbbreviation;
        //a list of modifiers that may be attached to the measurements
        private List<SRMeasurementModifier> fModifierList;

        public SRDictionaryElement(string inSRSectionName, string inDicomMeasurementName, 
                                string inDicomMeasurementCodingScheme, string inDicomMeasurementCode, 
                                string inAbbreviation, List<SRMeasurementModifier> inModifierList) {
            fSRSectionName = inSRSectionName;
            // The section's scheme and code come from its name, not from separate columns:
            // "ABD_VOL_DS_LN_56512534" gives scheme "LN" and code "56512534". When no scheme
            // marker is found, both stay empty strings, never null, and the entry cannot match a
            // section whose code is non-empty.
            ExtractCode(fSRSectionName, ref fSRSectionCodingScheme, ref fSRSectionCodeValue);
            fDicomMeasurementName = inDicomMeasurementName;
            fDicomMeasurementCodingScheme = inDicomMeasurementCodingScheme;
            fDicomMeasurementCode = inDicomMeasurementCode;
            fAbbreviation = inAbbreviation;
            fModifierList = inModifierList;
        }
        public List<SRMeasurementModifier> GetModifierList() {
            return fModifierList;
        }
        public string GetSRSectionName() {
            return fSRSectionName;
        }
        public string GetSRSectionCodingScheme() {
            return fSRSectionCodingScheme;
        }
        public string GetSRSectionCodeValue() {
            return fSRSectionCodeValue;
        }
        public string GetDicomMeasurementName() {
            return fDicomMeasurementName;
        }
        public string GetDicomMeasurementCodingScheme() {
            return fDicomMeasurementCodingScheme;
        }
        public string GetDicomMeasurementCode() {
            return fDicomMeasurementCode;
        }
        public string GetAbbreviation() {
            return fAbbreviation;
        }

        private bool ExtractCode(string internalMeasurementName, ref string codingScheme, ref string code) {
            bool extractSuccess = false;
            codingScheme = "";
            code = "";

            //the following code assumes that entries in the dictionary file look like
            //the following: ABD_VOL_DS_LN_56512534
            //will always have a code scheme of one of the following: LN, SRT, SNM3, DCM, BI, UCUM
            string[] codingSchemes = new string[] { "LN", "SRT", "SNM3", "DCM", "BI", "UCUM" };
            string key = "";
            // Schemes are tried in this list order, not by where they sit in the name, and the
            // first one present wins. For "X_DCM_1_LN_2", LN is tried first, so the code becomes
            // "2".
            foreach (string scheme in codingSchemes) {
                key = "_" + scheme + "_";
                if (internalMeasurementName.Contains(key)) {
                    codingScheme = scheme;
                    // LastIndexOf keeps only what follows the final occurrence of the marker, so
                    // "A_LN_B_LN_7" gives "7". A name ending in the marker yields an empty code
                    // and a false result.
                    int index = internalMeasurementName.LastIndexOf(key) + key.Length;
                    code = internalMeasurementName.Substring(index);
                    break;
                }
            }
            if (code.Length > 0) {
                //remove spaces
                code = code.Trim();
                //replace underscores in code with dash
                code = code.Replace("_", "-");
                extractSuccess = true;
            }
            return extractSuccess;
        }
    }
}
