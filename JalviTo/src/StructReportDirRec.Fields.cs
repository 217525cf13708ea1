/*
 * Copies an SR record's referenced instance and SOP class UIDs and its file path from its
 * document.
 */
namespace JalviTo
{
public partial class StructReportDirRec
{
	private unsafe void UpdateFields(TSR_Doc* umSR)
	{
		TDicomDoc instance = Module1.Get<TDicomDoc>(umSR);
		this.fInstanceUID = instance.GetString(0x0004, 0x1511);
		this.fClassUID = instance.GetString(0x0004, 0x1510);
		this.fSRPath = instance.GetFilePath();
	}
}
}
