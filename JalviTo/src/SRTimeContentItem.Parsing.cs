/*
 * Parses a TIME item; its value comes from Time (0040,A122).
 */
namespace JalviTo
{
	public partial class SRTimeContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0xA122);
		}
	}
}
