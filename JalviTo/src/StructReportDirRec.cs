/*
 * Managed record for one structured report in a DicomDirectory, built by passing an unmanaged
 * TSR_Doc pointer to UpdateFields. It exposes cached UIDs and the report path.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class StructReportDirRec
{
	private DicomDirectory fDicomDirectory;
	private string fInstanceUID;
	private string fClassUID;
	private string fSRPath;
	private StructReportDirRec()
	{
	}

	public unsafe StructReportDirRec(TSR_Doc* umSR, DicomDirectory dicomDirectory)
	{
		this.Initialize();
		if (dicomDirectory != null)
		{
			this.fDicomDirectory = dicomDirectory;
		}
		this.UpdateFields(umSR);
	}

	public string GetInstanceUID()
	{
		return this.fInstanceUID;
	}

	public string GetClassUID()
	{
		return this.fClassUID;
	}

	public string GetSRPath()
	{
		return this.fSRPath;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	public unsafe bool IsKinetDxReport()
	{
		TSR_Doc* ptr = null;
		bool result = false;
		if (this.fDicomDirectory != null)
		{
			ptr = this.fDicomDirectory.GetUmSR(this.fInstanceUID);
			// Any nonzero SR type counts as a KinetDx report. A null directory or a failed lookup
			// by instance UID gives false.
			if (ptr != null && Module1.SR_GetSRType(ptr) != 0)
			{
				result = true;
			}
		}
		return result;
	}

	private void Initialize()
	{
	}
}
}
