/*
 * Parses a CONTAINER item and adds Continuity Of Content (0040,A050), which is empty when absent.
 */
namespace JalviTo
{
    public partial class SRContainerContentItem
    {
        private unsafe void ParseContentItem(TDicomDataSet* contentSequenceDataSet)
        {
            ParseContentItem(contentSequenceDataSet, 0);
            fContinuityOfContent = Module1.Get<TDicomDataSet>(contentSequenceDataSet).GetString(0x0040, 0xA050) ?? "";
        }
    }
}
