namespace EvlatorControlLibrary {
    using JalviTo;

    /// <summary>
    /// One row of the basic dictionary: a DICOM measurement name, its coding scheme and code value,
    /// and the local abbreviation that replaces the code meaning. Values are kept exactly as
    /// loaded; the loader builds elements only when all four fields are non-empty.
    /// </summary>
    public class SRBasicDictionaryElement {
        //the name of the measurement as it is loaded from the dictionary
        private string fDicomMeasurementName;
        //the coding scheme of the code as it is loaded from the dictionary
        private string fDicomMeasurementCodingScheme;
        //the measurement code as it is loaded from the dictionary
        private string fDicomMeasurementCode;
        //the abbreviation as it is loaded from the dictionary
        private string fAbbreviation;
        /// <summary>
        /// Lookup compares scheme and code with ordinal string equality, so spaces or case
        /// differences left in the file keep an entry from ever matching.
        /// </summary>
        public SRBasicDictionaryElement(string inDicomMeasurementName, string inDicomMeasurementCodingScheme, string inDicomMeasurementCode, string inAbbreviation) {
            fDicomMeasurementName = inDicomMeasurementName;
            fDicomMeasurementCodingScheme = inDicomMeasurementCodingScheme;
            fDicomMeasurementCode = inDicomMeasurementCode;
            fAbbreviation = inAbbreviation;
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
            foreach (string scheme in codingSchemes) {
                key = "_" + scheme + "_";
                if (internalMeasurementName.Contains(key)) {
                    codingScheme = scheme;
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
