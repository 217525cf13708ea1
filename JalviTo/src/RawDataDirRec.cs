/*
 * Managed record for one raw-data entry of a DicomDirectory, built by passing an unmanaged
 * TRawDataDoc pointer to UpdateFields. It keeps cached UIDs, patient name and ID, and the raw data
 * path. Records are compared by series UID, by study UID, or by patient name plus ID. The
 * disk-space query does not use a cached value; it goes back to the directory.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class RawDataDirRec
{
	private DicomDirectory fDicomDirectory;
	private string fInstanceUID;
	private string fClassUID;
	private string fSeriesUID;
	private string fStudyUID;
	private string fPatientName;
	private string fPatientID;
	private string fRawDataPath;
	private RawDataDirRec()
	{
	}

	public unsafe RawDataDirRec(TRawDataDoc* umRawData, DicomDirectory dicomDirectory)
	{
		this.Initialize();
		if (dicomDirectory != null)
		{
			this.fDicomDirectory = dicomDirectory;
		}
		this.UpdateFields(umRawData);
	}

	public string GetInstanceUID()
	{
		return this.fInstanceUID;
	}

	public string GetClassUID()
	{
		return this.fClassUID;
	}

	public string GetRawDataPath()
	{
		return this.fRawDataPath;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	public unsafe int GetDiskSpaceInKBytes()
	{
		TRawDataDoc* ptr = null;
		int result = 0;
		// The unmanaged raw data is looked up again by instance UID on each call. A failed lookup
		// yields 0 KB rather than an error, and the found pointer is read as a TDicomDoc for the
		// size query.
		ptr = this.fDicomDirectory.GetUmRawData(this.fInstanceUID);
		if (ptr != null)
		{
			result = Module1.Dicom_getItemSizeKBytes((TDicomDoc*)ptr);
		}
		return result;
	}

	public string GetSeriesUID()
	{
		return this.fSeriesUID;
	}

	public string GetStudyUID()
	{
		return this.fStudyUID;
	}

	public string GetPatientName()
	{
		return this.fPatientName;
	}

	public string GetPatientID()
	{
		return this.fPatientID;
	}

	public bool IsSameSeries(RawDataDirRec rawDataDirRec)
	{
		bool result = false;
		// Two records with null series UIDs compare equal, since string == tests value.
		if (this.fSeriesUID == rawDataDirRec.GetSeriesUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSameStudy(RawDataDirRec rawDataDirRec)
	{
		bool result = false;
		if (this.fStudyUID == rawDataDirRec.GetStudyUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSamePatient(RawDataDirRec rawDataDirRec)
	{
		bool result = false;
		// Name and ID must both match; matching names alone are not enough.
		if (this.fPatientName == rawDataDirRec.GetPatientName() && this.fPatientID == rawDataDirRec.GetPatientID())
		{
			result = true;
		}
		return result;
	}

	private void Initialize()
	{
	}
}
}
