using ManagedUtilities;

namespace JalviTo
{
    /// <summary>
    /// This class represents an SR Content Item of value type CODE
    /// </summary>
    public partial class SRCodedContentItem : SRContentItem
    {
        private string fCodeValue;
        private string fCodingSchemeDesignator;
        private string fCodingSchemeVersion;
        private string fCodeMeaning;

        private SRCodedContentItem()
        {
        }

        public unsafe SRCodedContentItem(TDicomDataSet* inDataSet, string inNodeNumber)
        {
            string trMessage = null;
            // Must run before parsing, or it would wipe the base fields that parsing fills.
            Initialize();
            // Set before parsing because child node numbers are built from it.
            fNodeNumber = inNodeNumber;
            trMessage = "Entering constructor for CODE Content Item for node number " + inNodeNumber;
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, trMessage);
            ParseContentItem(inDataSet);
        }

        /// <summary>
        /// Returns the SRCodedEntry which is used to code the Content Item Value
        /// </summary>
        /// <returns>Coded Entry which contains the codevalue, codingschemedesignator, codingschemeversion, 
        /// and codemeaning for the Content Item Value</returns>
        public SRCodedEntry GetValueCodedEntry()
        {
            // A new entry is made on each call, so changes to it do not reach this item.
            SRCodedEntry result = new SRCodedEntry(fCodeValue, fCodingSchemeDesignator, fCodingSchemeVersion, fCodeMeaning);
            return result;
        }
        protected void Initialize()
        {
            InitializeBase();
        }
    }
}
