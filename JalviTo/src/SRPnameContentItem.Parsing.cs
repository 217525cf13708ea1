/*
 * Parses a PNAME item; its value comes from Person Name (0040,A123).
 */
namespace JalviTo
{
	public partial class SRPnameContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0xA123);
		}
	}
}
