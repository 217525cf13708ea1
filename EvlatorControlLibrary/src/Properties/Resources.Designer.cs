namespace EvlatorControlLibrary.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvlatorControlLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Find {
            get {
                object obj = ResourceManager.GetObject("Find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QueryRetrieve {
            get {
                object obj = ResourceManager.GetObject("QueryRetrieve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string sAdmittingDiagnosis {
            get {
                return ResourceManager.GetString("sAdmittingDiagnosis", resourceCulture);
            }
        }

        internal static string sByStage {
            get {
                return ResourceManager.GetString("sByStage", resourceCulture);
            }
        }

        internal static string sByView {
            get {
                return ResourceManager.GetString("sByView", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Search1 {
            get {
                object obj = ResourceManager.GetObject("Search1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string sImageDisplayFail {
            get {
                return ResourceManager.GetString("sImageDisplayFail", resourceCulture);
            }
        }

        internal static string sImageDisplayFailCaption {
            get {
                return ResourceManager.GetString("sImageDisplayFailCaption", resourceCulture);
            }
        }

        internal static string sInconsistentSeries {
            get {
                return ResourceManager.GetString("sInconsistentSeries", resourceCulture);
            }
        }

        internal static string sInconsistentSeriesCaption {
            get {
                return ResourceManager.GetString("sInconsistentSeriesCaption", resourceCulture);
            }
        }

        internal static string sInstitutionName {
            get {
                return ResourceManager.GetString("sInstitutionName", resourceCulture);
            }
        }

        internal static string sMultiplePatients {
            get {
                return ResourceManager.GetString("sMultiplePatients", resourceCulture);
            }
        }

        internal static string sMultipleSeries {
            get {
                return ResourceManager.GetString("sMultipleSeries", resourceCulture);
            }
        }

        internal static string sNewSeries {
            get {
                return ResourceManager.GetString("sNewSeries", resourceCulture);
            }
        }

        internal static string sNoUnits {
            get {
                return ResourceManager.GetString("sNoUnits", resourceCulture);
            }
        }

        internal static string sOccupation {
            get {
                return ResourceManager.GetString("sOccupation", resourceCulture);
            }
        }

        internal static string sPatientAge {
            get {
                return ResourceManager.GetString("sPatientAge", resourceCulture);
            }
        }

        internal static string sPatientBirthDate {
            get {
                return ResourceManager.GetString("sPatientBirthDate", resourceCulture);
            }
        }

        internal static string sPatientHeight {
            get {
                return ResourceManager.GetString("sPatientHeight", resourceCulture);
            }
        }

        internal static string sPatientSex {
            get {
                return ResourceManager.GetString("sPatientSex", resourceCulture);
            }
        }

        internal static string sPatientWeight {
            get {
                return ResourceManager.GetString("sPatientWeight", resourceCulture);
            }
        }

        internal static string sPlayAll {
            get {
                return ResourceManager.GetString("sPlayAll", resourceCulture);
            }
        }

        internal static string sSexFemale {
            get {
                return ResourceManager.GetString("sSexFemale", resourceCulture);
            }
        }

        internal static string sSexMale {
            get {
                return ResourceManager.GetString("sSexMale", resourceCulture);
            }
        }

        internal static string sSexOther {
            get {
                return ResourceManager.GetString("sSexOther", resourceCulture);
            }
        }

        internal static string sStopAll {
            get {
                return ResourceManager.GetString("sStopAll", resourceCulture);
            }
        }

        internal static string sStressStage {
            get {
                return ResourceManager.GetString("sStressStage", resourceCulture);
            }
        }

        internal static string sStressStageNumber {
            get {
                return ResourceManager.GetString("sStressStageNumber", resourceCulture);
            }
        }

        internal static string sStressView {
            get {
                return ResourceManager.GetString("sStressView", resourceCulture);
            }
        }

        internal static string sStressViewNumber {
            get {
                return ResourceManager.GetString("sStressViewNumber", resourceCulture);
            }
        }

        internal static string sStudyID {
            get {
                return ResourceManager.GetString("sStudyID", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap StressByStage {
            get {
                object obj = ResourceManager.GetObject("StressByStage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StressByView {
            get {
                object obj = ResourceManager.GetObject("StressByView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StressNext {
            get {
                object obj = ResourceManager.GetObject("StressNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StressPlayAll {
            get {
                object obj = ResourceManager.GetObject("StressPlayAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StressPrev {
            get {
                object obj = ResourceManager.GetObject("StressPrev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StressStopAll {
            get {
                object obj = ResourceManager.GetObject("StressStopAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StudyLabelBackground {
            get {
                object obj = ResourceManager.GetObject("StudyLabelBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap StudyLabelBkgnd {
            get {
                object obj = ResourceManager.GetObject("StudyLabelBkgnd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string sUnitsKilograms {
            get {
                return ResourceManager.GetString("sUnitsKilograms", resourceCulture);
            }
        }

        internal static string sUnitsMeters {
            get {
                return ResourceManager.GetString("sUnitsMeters", resourceCulture);
            }
        }

        internal static string sUnsupportedSrWarning {
            get {
                return ResourceManager.GetString("sUnsupportedSrWarning", resourceCulture);
            }
        }
    }
}
