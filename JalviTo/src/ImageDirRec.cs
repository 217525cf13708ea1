/*
 * Managed record for one image entry of a DicomDirectory, built by passing an unmanaged TImageDoc
 * pointer to UpdateFields. Identity strings are cached. SetImageNumber and GetDiskSpaceInKBytes
 * instead look the unmanaged image up again in the directory by instance UID on every call, so
 * they depend on the directory still holding that image. The IsSame methods compare cached UIDs,
 * or patient name plus ID, with string equality.
 */
using System;
using ManagedUtilities;
namespace JalviTo
{
public partial class ImageDirRec
{
	private DicomDirectory fDicomDirectory;
	private string fInstanceUID;
	private string fClassUID;
	private string fSeriesUID;
	private string fStudyUID;
	private string fPatientName;
	private string fPatientID;
	private int fImageNumber;
	private string fImagePath;
	private ImageDirRec()
	{
	}

	public unsafe ImageDirRec(TImageDoc* umImage, DicomDirectory dicomDirectory)
	{
		this.Initialize();
		// A null directory leaves fDicomDirectory null, which makes SetImageNumber return false
		// without any lookup.
		if (dicomDirectory != null)
		{
			this.fDicomDirectory = dicomDirectory;
		}
		this.UpdateFields(umImage);
	}

	public string GetInstanceUID()
	{
		return this.fInstanceUID;
	}

	public string GetClassUID()
	{
		return this.fClassUID;
	}

	public int GetImageNumber()
	{
		return this.fImageNumber;
	}

	public unsafe bool SetImageNumber(int imageNumber)
	{
		TImageDoc* ptr = null;
		bool result = false;
		if (this.fDicomDirectory != null)
		{
			ptr = this.fDicomDirectory.GetUmImage(this.fInstanceUID);
			// The cached number changes only after the unmanaged image has been updated, which
			// keeps the two in step. A failed lookup traces a warning and returns false.
			if (ptr != null)
			{
				Module1.Image_setImageNumber(ptr, imageNumber);
				this.fImageNumber = imageNumber;
				result = true;
			}
			else
			{
				ShowCaseTrace.WriteWarning(ShowCaseTrace.DicomdirSwitch.TraceWarning, "Failed to find unmanaged Image Object, new Image Number not set.");
			}
		}
		return result;
	}

	public string GetImagePath()
	{
		return this.fImagePath;
	}

	public DicomDirectory GetDicomDirectory()
	{
		return this.fDicomDirectory;
	}

	public unsafe int GetDiskSpaceInKBytes()
	{
		TImageDoc* ptr = null;
		int result = 0;
		ptr = this.fDicomDirectory.GetUmImage(this.fInstanceUID);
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

	public bool IsSameSeries(ImageDirRec imageDirRec)
	{
		bool result = false;
		// String == compares by value, so two null series UIDs also count as the same series.
		if (this.fSeriesUID == imageDirRec.GetSeriesUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSameStudy(ImageDirRec imageDirRec)
	{
		bool result = false;
		if (this.fStudyUID == imageDirRec.GetStudyUID())
		{
			result = true;
		}
		return result;
	}

	public bool IsSamePatient(ImageDirRec imageDirRec)
	{
		bool result = false;
		if (this.fPatientName == imageDirRec.GetPatientName() && this.fPatientID == imageDirRec.GetPatientID())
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
