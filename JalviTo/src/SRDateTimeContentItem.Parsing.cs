/*
 * Parses a DATETIME item; its value comes from DateTime (0040,A120).
 */
namespace JalviTo
{
	public partial class SRDateTimeContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0xA120);
		}
	}
}
