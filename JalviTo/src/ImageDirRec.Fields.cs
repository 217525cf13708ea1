/*
 * Copies an image record's keys into fields, reading the series, study and patient values from its
 * first, second and third ancestor records.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class ImageDirRec
{
	private unsafe void UpdateFields(TImageDoc* umImage)
	{
		TDicomDoc instance = Module1.Get<TDicomDoc>(umImage);
		this.fInstanceUID = instance.GetString(0x0004, 0x1511);
		this.fClassUID = instance.GetString(0x0004, 0x1510);
		this.fImagePath = instance.GetFilePath();
		this.fSeriesUID = instance.fParent.GetString(0x0020, 0x000E);
		this.fStudyUID = instance.fParent.fParent.GetString(0x0020, 0x000D);
		this.fPatientName = new PatientName(instance.fParent.fParent.fParent.GetString(0x0010, 0x0010)).GetDisplayablePatientName();
		this.fPatientID = instance.fParent.fParent.fParent.GetString(0x0010, 0x0020);
		// When the image number is missing or not numeric, fImageNumber becomes 0.
		int.TryParse(instance.GetString(0x0020, 0x0013), out this.fImageNumber);
	}
}
}
