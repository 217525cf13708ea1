/*
 * Holds one structured-report measurement for display and CSV export: its abbreviated and full
 * labels, value, units, a tooltip and a set of modifier values. The constructor fixes the labels,
 * value, units and the first tooltip, and sets every other field to an empty string.
 * CheckForModifiers or CheckForWallScoreModifiers is then called with child content items. Each
 * recognised concept code stores its value in a matching field and usually adds it to the
 * comma-separated fModifiers display text. The three export line methods emit comma-free values in
 * the same column order as their matching header methods.
 */
namespace EvlatorControlLibrary {
    using JalviTo;

    public class SRInfoItem {

        /// <summary>
        /// Decides whether AddModifierForDisplay puts a new value before or after the existing
        /// modifier text.
        /// </summary>
        enum ModifierPosition { beginning, end };

        //for cardiac only display in full text format
        private string fAbbreviatedLabel;
        private string fFullLabel;
        /// <summary>
        /// Comma-separated display text of modifiers, built only through AddModifierForDisplay;
        /// stays empty until the first recognised modifier arrives.
        /// </summary>
        private string fModifiers;
        /// <summary>
        /// Starts as the full label, value and units joined by spaces; SetToolTips replaces it
        /// wholesale.
        /// </summary>
        private string fToolTips;
        private string fValue;
        private string fUnits;
        /// <summary>
        /// Filled from a DCM 121401 content item in CheckForModifiers and exported as the fourth
        /// column in every export format.
        /// </summary>
        private string fDerivation;
        //for cardiac measurements export output in spreadsheet
        private string fImageMode;
        /// <summary>
        /// Stored and exported but, unlike most modifiers, never added to the display text.
        /// </summary>
        private string fMeasurementMethod;
        /// <summary>
        /// Holds the raw value; the display text shows it with an "Index: " prefix.
        /// </summary>
        private string fIndex;
        private string fFlowDirection;
        private string fFindingSite;
        private string fCardiacCyclePoint;
        private string fImageView;
        /// <summary>
        /// Holds the raw value only; the display text shows it as "Disk: " followed by the value.
        /// </summary>
        private string fSimpsonsDiskNumber;
        //for Wall Scores only
        private string fAssessmentScale;
        private string fCardiacWallMotion;
        private string fAssociatedMorphology;

        /// <summary>
        /// The tooltip is derived once here, e.g. full label "LV Length", value "7.1" and units
        /// "cm" give "LV Length 7.1 cm".
        /// </summary>
        public SRInfoItem(string inAbbreviatedLabel, string inFullLabel, string inValue, string inUnits) {
            fAbbreviatedLabel = inAbbreviatedLabel;
            fFullLabel = inFullLabel;
            fValue = inValue;
            fUnits = inUnits;
            fToolTips = fFullLabel + " " + fValue + " " + fUnits;
            //some fields not set on construction
            fDerivation = "";
            fModifiers = "";

            // These empty defaults let the export methods call Replace on every modifier field and
            // let AddModifierForDisplay test Length on fModifiers.
            fImageMode = "";
            fMeasurementMethod = "";
            fIndex = "";
            fFlowDirection = "";
            fFindingSite = "";
            fCardiacCyclePoint = "";
            fImageView = "";
            fSimpsonsDiskNumber = "";

            fAssessmentScale = "";
            fCardiacWallMotion = "";
            fAssociatedMorphology = "";
        }

        /// <summary>
        /// Four columns, matching the order written by GetExportInfo.
        /// </summary>
        public static string GetExportColumnHeaders() {
            string columnHeaders = "Label,Value,Units,Derivation";
            return columnHeaders;
        }
        /// <summary>
        /// Twelve columns; Flow Direction, Finding Site and Index come in that order to match
        /// GetCardiacExportInfo, not the order in which the fields are declared.
        /// </summary>
        public static string GetCardiacExportColumnHeaders() {
            string columnHeaders = "Label,Value,Units,Derivation,Image Mode,Measurement Method,"
                                    + "Flow Direction,Finding Site,Index,Cardiac Cycle Point,"
                                    + "Image View,Simpson\'s Disk Number";
            return columnHeaders;
        }
        /// <summary>
        /// Seven columns, matching the order written by GetWallScoreExportInfo.
        /// </summary>
        public static string GetWallScoreExportColumnHeaders() {
            string columnHeaders = "Label,Value,Units,Derivation,Assessment Scale,Cardiac Wall Motion,Associated Morphology";
            return columnHeaders;
        }
        public string GetExportInfo() {
            string exportLine = "";
            // Commas are removed from each value, so "1,200" becomes "1200" and cannot shift the
            // columns under the header line.
            exportLine = fAbbreviatedLabel.Replace(",", "") + "," + fValue.Replace(",", "") + "," + fUnits.Replace(",", "") + "," + fDerivation.Replace(",", "");
            return exportLine;
        }
        public string GetCardiacExportInfo() {
            string exportLine = "";
            // Uses the same comma stripping as GetExportInfo; this order must stay in step with
            // GetCardiacExportColumnHeaders.
            exportLine = fAbbreviatedLabel.Replace(",", "")
                        + "," + fValue.Replace(",", "")
                        + "," + fUnits.Replace(",", "")
                        + "," + fDerivation.Replace(",", "")
                        + "," + fImageMode.Replace(",", "")
                        + "," + fMeasurementMethod.Replace(",", "")
                        + "," + fFlowDirection.Replace(",", "")
                        + "," + fFindingSite.Replace(",", "")
                        + "," + fIndex.Replace(",", "")
                        + "," + fCardiacCyclePoint.Replace(",", "")
                        + "," + fImageView.Replace(",", "")
                        + "," + fSimpsonsDiskNumber.Replace(",", "");

            return exportLine;
        }
        public string GetWallScoreExportInfo() {
            string exportLine = "";
            // Uses the same comma stripping; this order must stay in step with
            // GetWallScoreExportColumnHeaders.
            exportLine = fAbbreviatedLabel.Replace(",", "")
                        + "," + fValue.Replace(",", "")
                        + "," + fUnits.Replace(",", "")
                        + "," + fDerivation.Replace(",", "")
                        + "," + fAssessmentScale.Replace(",", "")
                        + "," + fCardiacWallMotion.Replace(",", "")
                        + "," + fAssociatedMorphology.Replace(",", "");

            return exportLine;
        }

        public string GetPrintInfo() {
            string printLine = "";
            return printLine;
        }

        public string GetAbbreviatedLabel() {
            return fAbbreviatedLabel;
        }
        public string GetFullLabel() {
            return fFullLabel;
        }
        public string GetValueWithUnits() {
            string valueWithUnits;
            // A non-empty value gets a leading space, e.g. value "3.2" with units "cm" yields "
            // 3.2 cm". An empty value yields an empty string even when units are set.
            if (fValue.Length > 0) {
                valueWithUnits = " " + fValue + " " + fUnits;
            } else {
                valueWithUnits = "";
            }
            return valueWithUnits;
        }
        public string GetModifiers() {
            return fModifiers;
        }
        public string GetToolTips() {
            return fToolTips;
        }
        public void SetToolTips(string inToolTips) {
            fToolTips = inToolTips;
        }
        public string GetDerivation() {
            return fDerivation;
        }

        /// <summary>
        /// Reads one child content item. If its concept name code and scheme match a known
        /// modifier, it stores the value in the matching field and usually adds it to the display
        /// text. Null items and items without a coded concept name are ignored. Calling twice with
        /// the same code overwrites the field but adds the text to fModifiers again.
        /// </summary>
        public void CheckForModifiers(SRContentItem srContent){
            if (srContent != null) {
                SRCodedEntry codedEntry = srContent.GetConceptNameCodedEntry();
                if (codedEntry != null) {
                    // The derivation check does not return, so control falls through to the later
                    // checks; their codes differ, so none of them matches the same item.
                    if (codedEntry.GetCodeValue() == "121401" && codedEntry.GetCodingSchemeDesignator() == "DCM") {
                        fDerivation = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                    }
                    // Prepended modifiers stack in reverse call order: image mode "2D" followed by
                    // flow direction "Antegrade" gives "Antegrade, 2D".
                    if (codedEntry.GetCodeValue() == "G-0373" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // image mode
                        fImageMode = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "G-C036" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // measurement method
                        fMeasurementMethod = srContent.GetValue();
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "121425" && codedEntry.GetCodingSchemeDesignator() == "DCM") { // Index
                        fIndex = srContent.GetValue();
                        string indexString = "Index: " + srContent.GetValue();
                        AddModifierForDisplay(indexString, ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "G-C048" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // flow direction
                        fFlowDirection = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    // Finding site is appended, so with existing text "Antegrade, 2D" a site
                    // "Mitral Valve" gives "Antegrade, 2D, Mitral Valve".
                    if (codedEntry.GetCodeValue() == "G-C0E3" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // Finding Site
                        fFindingSite = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.end);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "R-4089A" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // cardiac cycle point
                        fCardiacCyclePoint = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    // Matched on a product-specific coding scheme designator; the display text
                    // carries a "Disk: " prefix.
                    if (codedEntry.GetCodeValue() == "T5203-01" && codedEntry.GetCodingSchemeDesignator() == "99PMSBLUS") { // Simpson's Disk
                        fSimpsonsDiskNumber = srContent.GetValue();
                        AddModifierForDisplay("Disk: " + srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    // Assessment scale is also handled by CheckForWallScoreModifiers, which
                    // additionally requires an empty coding scheme version.
                    if (codedEntry.GetCodeValue() == "G-E048" && codedEntry.GetCodingSchemeDesignator() == "SRT") { // Assessment scale
                        fAssessmentScale = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "111031" && codedEntry.GetCodingSchemeDesignator() == "DCM") { // Image view
                        fImageView = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.end);
                        return;
                    }
                    // These last two codes store no field and only append the value to the display
                    // text, so they never appear in any export.
                    if (codedEntry.GetCodeValue() == "121420" && codedEntry.GetCodingSchemeDesignator() == "DCM") {
                        // REFERENCED_SOP_INSTANCE_UID
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.end);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "121424" && codedEntry.GetCodingSchemeDesignator() == "DCM") {
                        // IMAGE_REGION 
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.end);
                        return;
                    }
                }
            }//srContent is not null
        }

        /// <summary>
        /// The item's runtime type must be exactly SRCodedContentItem, so a subclass fails the
        /// GetType comparison. Each code also requires an empty coding scheme version, so a
        /// versioned code is ignored.
        /// </summary>
        public void CheckForWallScoreModifiers(SRContentItem srContent){
            if (srContent != null && srContent.GetType() == typeof(SRCodedContentItem)) {
                SRCodedContentItem srCodedContentItem = (SRCodedContentItem)srContent;
                SRCodedEntry codedEntry = srCodedContentItem.GetConceptNameCodedEntry();
                if (codedEntry != null) {
                    if (codedEntry.GetCodeValue() == "G-E048" && codedEntry.GetCodingSchemeDesignator() == "SRT" && codedEntry.GetCodingSchemeVersion() == "") { // Assessment scale
                        fAssessmentScale = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "F-32050" && codedEntry.GetCodingSchemeDesignator() == "SRT" && codedEntry.GetCodingSchemeVersion() == "") { // Cardiac wall motion
                        fCardiacWallMotion = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                    if (codedEntry.GetCodeValue() == "G-C504" && codedEntry.GetCodingSchemeDesignator() == "SRT" && codedEntry.GetCodingSchemeVersion() == "") { // Associated morphology
                        fAssociatedMorphology = srContent.GetValue();
                        AddModifierForDisplay(srContent.GetValue(), ref fModifiers, ModifierPosition.beginning);
                        return;
                    }
                }
            }//srContent is not null
        }

        /// <summary>
        /// Joins values with ", ". When the text is empty the value is used alone, whatever the
        /// position; otherwise beginning prepends and end appends. Values are used as passed, so
        /// callers add any prefix first.
        /// </summary>
        private void AddModifierForDisplay(string modifierValue, ref string modifiers, ModifierPosition addPosition){
            // this method assumes that the resulting modifierValue is already in it's display value name
            if (modifiers.Length == 0) {
                modifiers = modifierValue;
                return;
            }
            if (addPosition == ModifierPosition.beginning) {
                modifiers = modifierValue + ", " + modifiers;
                return;
            } 
            modifiers = modifiers + ", " + modifierValue;
        }
    }
}
