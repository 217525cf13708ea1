/*
 * Managed summary of one series in a DicomDirectory, holding cached series, study and patient
 * fields plus object and SR counts. Moving to the owning patient or study, and the disk-space
 * query, first find the unmanaged series again by series UID and then follow pointers from it.
 * These return null or 0 when any step finds nothing. Two records are equal when they share a
 * series UID and the same DicomDirectory. The hash uses only the series UID, so equal records hash
 * alike.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class SeriesDirRec
{
	private string fSeriesUID;
	private string fModality;
	private string fSeriesNumber;
	private string fSeriesDescription;
	private PatientName fPatientName;
	private PatientName fReferringPhysician;
	private string fPatientNumber;
	private string fStudyDescription;
	private string fStudyDate;
	private string fStudyTime;
	private string fSRfilepath;
	private string fManufacturerOrgID;
	private int fNumberDicomObjects;
	private int fNumberSRs;
	private DicomDirectory fDicomDirectory;
	private bool fSequoiaLoRes;
	private SeriesDirRec()
	{
		this.Initialize();
	}

	public string GetStudyDescription()
	{
		return this.fStudyDescription;
	}

	public string GetPatientName()
	{
		return this.fPatientName.GetDisplayablePatientName();
	}

	public string GetDicomPatientName()
	{
		return this.fPatientName.GetDicomPatientName();
	}

	public string GetPatientNumber()
	{
		return this.fPatientNumber;
	}

	public string GetStudyDate()
	{
		return this.fStudyDate;
	}

	public string GetStudyTime()
	{
		return this.fStudyTime;
	}

	public string GetReferringPhysician()
	{
		return this.fReferringPhysician.GetDisplayablePatientName();
	}

	public string GetSRfilePath()
	{
		return this.fSRfilepath;
	}

	public string GetManufacturerOrgID()
	{
		return this.fManufacturerOrgID;
	}

	public int GetNumberDicomObjects()
	{
		return this.fNumberDicomObjects;
	}

	public int GetNumberSRs()
	{
		return this.fNumberSRs;
	}

	public string GetSeriesUID()
	{
		return this.fSeriesUID;
	}

	public unsafe PatientDirRec GetPatientDirRec()
	{
		TPatientDoc* ptr = null;
		TSeriesDoc* series = null;
		PatientDirRec result = null;
		// Each call builds a new PatientDirRec, so repeated calls give distinct objects for the
		// same patient. Null means either the series or its patient was not found.
		series = this.fDicomDirectory.GetUmSeries(this.fSeriesUID);
		if (series != null)
		{
			ptr = Module1.Series_getPatient(series);
			if (ptr != null)
			{
				result = new PatientDirRec(ptr, this.fDicomDirectory);
			}
		}
		return result;
	}

	public unsafe StudyDirRec GetStudyDirRec()
	{
		TStudyDoc* ptr = null;
		TSeriesDoc* series = null;
		StudyDirRec result = null;
		series = this.fDicomDirectory.GetUmSeries(this.fSeriesUID);
		if (series != null)
		{
			ptr = Module1.Series_getStudy(series);
			if (ptr != null)
			{
				result = new StudyDirRec(ptr, this.fDicomDirectory);
			}
		}
		return result;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	public string GetModality()
	{
		return this.fModality;
	}

	public string GetSeriesNumber()
	{
		return this.fSeriesNumber;
	}

	public string GetSeriesDescription()
	{
		return this.fSeriesDescription;
	}

	public bool CheckSequoiaLoRes()
	{
		return this.fSequoiaLoRes;
	}

	public unsafe int GetDiskSpace()
	{
		TSeriesDoc* ptr = null;
		int result = 0;
		ptr = this.fDicomDirectory.GetUmSeries(this.fSeriesUID);
		if (ptr != null)
		{
			result = Module1.Dicom_getItemSizeKBytes((TDicomDoc*)ptr);
		}
		return result;
	}

	public override bool Equals(object objectA)
	{
		bool result;
		// The exact-type check stops a derived type from comparing equal. The directory must also
		// match, so the same series UID in two different directories gives false.
		if (objectA != null && objectA.GetType() == base.GetType() && ((SeriesDirRec)objectA).GetSeriesUID() == this.fSeriesUID && ((SeriesDirRec)objectA).GetDicomDirectory() == this.fDicomDirectory)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public override int GetHashCode()
	{
		// Uses only the series UID, which equal records always share, so the hash agrees with
		// Equals.
		return this.fSeriesUID.GetHashCode();
	}

	private void Initialize()
	{
		this.fNumberDicomObjects = 0;
		this.fSequoiaLoRes = false;
	}
}
}
