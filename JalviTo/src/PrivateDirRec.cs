/*
 * Managed record for one private-document entry of a DicomDirectory, built by passing an unmanaged
 * TPrivateDoc pointer to UpdateFields. It exposes cached UIDs, patient name and ID, and the DICOM
 * file path. Records are compared by series UID, by study UID, or by patient name plus ID.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class PrivateDirRec
{
	private DicomDirectory fDicomDirectory;
	private string fInstanceUID;
	private string fClassUID;
	private string fSeriesUID;
	private string fStudyUID;
	private string fPatientName;
	private string fPatientID;
	private string fDicomFilePath;
	private PrivateDirRec()
	{
	}

	public unsafe PrivateDirRec(TPrivateDoc* umPrivateDoc, DicomDirectory dicomDirectory)
	{
		this.Initialize();
		// Only a non-null directory is stored, so fDicomDirectory otherwise stays null.
		if (dicomDirectory != null)
		{
			this.fDicomDirectory = dicomDirectory;
		}
		this.UpdateFields(umPrivateDoc);
	}

	public string GetInstanceUID()
	{
		return this.fInstanceUID;
	}

	public string GetClassUID()
	{
		return this.fClassUID;
	}

	public string GetDicomFile()
	{
		return this.fDicomFilePath;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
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

	public bool IsSameSeries(PrivateDirRec privateDirRec)
	{
		bool result = false;
		if (this.fSeriesUID == privateDirRec.GetSeriesUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSameStudy(PrivateDirRec privateDirRec)
	{
		bool result = false;
		if (this.fStudyUID == privateDirRec.GetStudyUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSamePatient(PrivateDirRec privateDirRec)
	{
		bool result = false;
		// Both name and ID must match, so equal names with different IDs give false. String ==
		// compares by value, so two nulls match.
		if (this.fPatientName == privateDirRec.GetPatientName() && this.fPatientID == privateDirRec.GetPatientID())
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
