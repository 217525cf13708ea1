/*
 * Managed summary of one study in a DicomDirectory. It caches patient, study and physician fields,
 * the modalities, and image, series, SR and KinetDx report counts. GetPatientDirRec finds the
 * unmanaged study again by study UID, asks it for its patient, and wraps that patient in a new
 * PatientDirRec. Success is reported through the return value.
 */
using ManagedUtilities;
using System.Resources;
using System.Windows.Forms;
namespace JalviTo
{
public partial class StudyDirRec
{
	private PatientName fPatientName;
	private string fPatientNumber;
	private string fStudyDescription;
	private string fStudyDate;
	private string fStudyTime;
	private string fAccessionNumber;
	private PatientName fReferringPhysician;
	private string fModalities;
	private string fStudyUID;
	private string fStudyID;
	private int fImageCount;
	private int fSeriesCount;
	private int fStructuredReportCount;
	private int fKinetDxReportCount;
	private DicomDirectory fDicomDirectory;
	private StudyDirRec()
	{
		this.Initialize();
	}

	public string GetPatientName()
	{
		return this.fPatientName.GetDisplayablePatientName();
	}

	public string GetPatientNumber()
	{
		return this.fPatientNumber;
	}

	public string GetStudyDescription()
	{
		return this.fStudyDescription;
	}

	public string GetStudyDate()
	{
		return this.fStudyDate;
	}

	public string GetStudyTime()
	{
		return this.fStudyTime;
	}

	public string GetAccessionNumber()
	{
		return this.fAccessionNumber;
	}

	public string GetReferringPhysician()
	{
		return this.fReferringPhysician.GetDisplayablePatientName();
	}

	/// <summary>
	/// Leaves thePatient unchanged and returns false when there is no directory, when the study UID
	/// is not found, or when the study has no patient.
	/// </summary>
	public unsafe bool GetPatientDirRec(ref PatientDirRec thePatient)
	{
		TPatientDoc* ptr = null;
		TStudyDoc* study = null;
		bool result = false;
		if (this.fDicomDirectory != null)
		{
			study = this.fDicomDirectory.GetUmStudy(this.fStudyUID);
			if (study != null)
			{
				// The study pointer is passed as a TDicomDoc and the result is cast back to
				// TPatientDoc.
				ptr = (TPatientDoc*)Module1.Study_getPatient((TDicomDoc*)study);
				if (ptr != null)
				{
					thePatient = new PatientDirRec(ptr, this.fDicomDirectory);
					if (thePatient != null)
					{
						result = true;
					}
				}
			}
		}
		return result;
	}

	public string GetModalities()
	{
		return this.fModalities;
	}

	public string GetStudyUID()
	{
		return this.fStudyUID;
	}

	public string GetStudyID()
	{
		return this.fStudyID;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	public int GetImageCount()
	{
		return this.fImageCount;
	}

	public int GetSeriesCount()
	{
		return this.fSeriesCount;
	}

	public int GetSRCount()
	{
		return this.fStructuredReportCount;
	}

	public int GetKinetDxReportCount()
	{
		return this.fKinetDxReportCount;
	}

	private void Initialize()
	{
		// fSeriesCount is not set here and keeps its default of zero.
		this.fImageCount = 0;
		this.fStructuredReportCount = 0;
		this.fKinetDxReportCount = 0;
	}
}
}
