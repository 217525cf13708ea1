/*
 * Parses a DATE item; its value comes from Date (0040,A121).
 */
namespace JalviTo
{
	public partial class SRDateContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0xA121);
		}
	}
}
