/*
 * Managed summary of one patient in a DicomDirectory: a PatientName, a patient number, and study,
 * series and image counts. The private constructor zeroes the counts through Initialize.
 */
using ManagedUtilities;
using System.Resources;
using System.Windows.Forms;
namespace JalviTo
{
public partial class PatientDirRec
{
	private PatientName fPatientName;
	private string fPatientNumber;
	private int fStudyCount;
	private int fSeriesCount;
	private int fImageCount;
	private DicomDirectory fDicomDirectory;
	private PatientDirRec()
	{
		this.Initialize();
	}

	public string GetPatientName()
	{
		// Returns the displayable form of the name, not the raw DICOM form.
		return this.fPatientName.GetDisplayablePatientName();
	}

	public string GetPatientNumber()
	{
		return this.fPatientNumber;
	}

	public int GetStudyCount()
	{
		return this.fStudyCount;
	}

	public int GetSeriesCount()
	{
		return this.fSeriesCount;
	}

	public int GetImageCount()
	{
		return this.fImageCount;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	private void Initialize()
	{
		this.fStudyCount = 0;
		this.fSeriesCount = 0;
		this.fImageCount = 0;
	}
}
}
