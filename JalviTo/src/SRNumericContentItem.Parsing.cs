/*
 * Parses a NUM item. The value is the Numeric Value of the first Measured Value Sequence item. The
 * units are the code meaning of that item's first units item. Absent parts leave their fields
 * unchanged.
 */
namespace JalviTo
{
	public partial class SRNumericContentItem
	{
		private unsafe void ParseContentItem(TDicomDataSet* inDataSet)
		{
			ParseContentItem(inDataSet, 0);
			TDicomDataSet measuredValue = Module1.Get<TDicomDataSet>(inDataSet).GetFirstItem(0x0040, 0xA300);
			if (measuredValue != null)
			{
				fContentItemValue = measuredValue.GetString(0x0040, 0xA30A) ?? "";
				TDicomDataSet units = measuredValue.GetFirstItem(0x0040, 0x08EA);
				if (units != null)
				{
					fUnits = units.GetString(0x0008, 0x0104) ?? "";
				}
			}
		}
	}
}
