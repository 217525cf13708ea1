using ManagedUtilities;

namespace JalviTo
{
    /// <summary>
    /// This class represents an SR Content Item of value type CONTAINER
    /// </summary>
    public partial class SRContainerContentItem : SRContentItem
    {
        private string fContinuityOfContent;

        private SRContainerContentItem()
        {
        }

        public unsafe SRContainerContentItem(TDicomDataSet* contentSequenceDataSet, string inNodeNumber)
        {
            string trMessage = null;
            Initialize();
            // Set before parsing because children are numbered from it. Node "1.2" gives children
            // "1.2.1", "1.2.2" and so on.
            fNodeNumber = inNodeNumber;
            trMessage = "Entering constructor for CONTAINER Content Item for node number " + inNodeNumber;
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, trMessage);
            ParseContentItem(contentSequenceDataSet);
        }

        /// <summary>
        /// Returns the ContinuityOfContent which should be one of SEPARATE or CONTINUOUS for the
        /// SR Container Content Item
        /// </summary>
        /// <returns>Continuity of Content which is either SEPARATE or CONTINUOUS</returns>
        public string GetContinuityOfContent()
        {
            string result = fContinuityOfContent;
            return result;
        }

        protected void Initialize()
        {
            InitializeBase();
            // Starts as "" so the getter returns "" when the attribute is absent.
            fContinuityOfContent = "";
        }
    }
}
