/*
 * Builds a series record from a series document. Series attributes come from the document itself,
 * study fields from its parent, and patient fields from two levels up. The children are then
 * counted: all of them as DICOM objects, and the SR documents separately.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class SeriesDirRec
{
	public unsafe SeriesDirRec(TSeriesDoc* umSeries, DicomDirectory dicomDirectory)
	{
		TDicomDoc series = Module1.Get<TDicomDoc>(umSeries);
		TDicomDoc study = series.fParent;
		// Initialize runs before the assignments, so the values set below are the ones kept.
		this.Initialize();
		this.fDicomDirectory = dicomDirectory;
		this.fSeriesUID = series.GetString(0x0020, 0x000E);
		this.fModality = series.GetString(0x0008, 0x0060);
		this.fSeriesNumber = series.GetString(0x0020, 0x0011);
		this.fSeriesDescription = series.GetString(0x0008, 0x103E);
		this.fManufacturerOrgID = series.GetString(0x0008, 0x0070);
		this.fPatientName = new PatientName(study.fParent.GetString(0x0010, 0x0010));
		this.fPatientNumber = study.fParent.GetString(0x0010, 0x0020);
		this.fReferringPhysician = new PatientName(study.GetString(0x0008, 0x0090));
		this.fStudyDescription = study.GetString(0x0008, 0x1030);
		this.fStudyDate = study.GetString(0x0008, 0x0020);
		this.fStudyTime = study.GetString(0x0008, 0x0030);
		this.fSRfilepath = "";
		// Every child counts here, whatever its type, and the SRs are included.
		this.fNumberDicomObjects = series.fChildren.Count;
		foreach (TDicomDoc instance in series.fChildren)
		{
			if (instance is TSR_Doc)
			{
				this.fNumberSRs++;
				// Only the first SR in child order gives the path; with no SR the path stays
				// empty.
				if (this.fSRfilepath.Length == 0)
				{
					this.fSRfilepath = instance.GetFilePath();
				}
			}
		}
	}
}
}
