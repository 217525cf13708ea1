namespace EvlatorControlLibrary {
    using JalviTo;

    /// <summary>
    /// A modifier that a dictionary measurement carries: a coded concept (such as Image Mode) with a coded value (such as 2D mode)
    /// </summary>
    public class SRMeasurementModifier {
        private string fConceptCodingScheme;
        private string fConceptCodeValue;
        private string fValueCodingScheme;
        private string fValueCodeValue;

        public SRMeasurementModifier(string inConceptCodingScheme, string inConceptCodeValue, string inValueCodingScheme, string inValueCodeValue) {
            fConceptCodingScheme = inConceptCodingScheme;
            fConceptCodeValue = inConceptCodeValue;
            fValueCodingScheme = inValueCodingScheme;
            fValueCodeValue = inValueCodeValue;
        }

        /// <summary>
        /// True when the content item is a coded item with this modifier's concept and value
        /// </summary>
        public bool Matches(SRContentItem contentItem) {
            bool matches = false;
            // The exact type test means a subclass of SRCodedContentItem never matches, and a null
            // item is simply no match.
            if (contentItem != null && contentItem.GetType() == typeof(SRCodedContentItem)) {
                SRCodedEntry concept = contentItem.GetConceptNameCodedEntry();
                SRCodedEntry value = ((SRCodedContentItem)contentItem).GetValueCodedEntry();
                // All four values must equal those from the dictionary line under ordinal,
                // case-sensitive comparison, so a matching concept alone, or a matching value
                // alone, is not enough.
                matches = concept != null && concept.GetCodingSchemeDesignator() == fConceptCodingScheme && concept.GetCodeValue() == fConceptCodeValue
                          && value.GetCodingSchemeDesignator() == fValueCodingScheme && value.GetCodeValue() == fValueCodeValue;
            }
            return matches;
        }
    }
}
