/*
 * Parses a CODE item: the base parse runs with no value element, then the first Concept Code
 * Sequence (0040,A168) item gives the code fields.
 */
namespace JalviTo
{
    public partial class SRCodedContentItem
    {
        private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
        {
            ParseContentItem(inDataSet, 0);
            TDicomDataSet conceptCode = Module1.Get<TDicomDataSet>(inDataSet).GetFirstItem(0x0040, 0xA168);
            // With no such item, the code fields and the value keep whatever they held before.
            if (conceptCode != null)
            {
                fCodeValue = conceptCode.GetString(0x0008, 0x0100) ?? "";
                fCodingSchemeDesignator = conceptCode.GetString(0x0008, 0x0102) ?? "";
                fCodingSchemeVersion = conceptCode.GetString(0x0008, 0x0103) ?? "";
                fCodeMeaning = conceptCode.GetString(0x0008, 0x0104) ?? "";
                // The code meaning also serves as the item's displayed value.
                fContentItemValue = fCodeMeaning;
            }
        }
    }
}
