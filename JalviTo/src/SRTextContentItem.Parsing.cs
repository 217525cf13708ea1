/*
 * Parses a TEXT item; its value comes from Text Value (0040,A160).
 */
namespace JalviTo
{
	public partial class SRTextContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0xA160);
		}
	}
}
