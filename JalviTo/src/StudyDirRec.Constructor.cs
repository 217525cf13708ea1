/*
 * Builds a study record. Patient fields come from the parent document and study attributes from
 * the study itself. A walk over its series and their instances then collects the distinct
 * modalities and counts series, images, SRs, and the SRs for which SR_GetSRType is not 0.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class StudyDirRec
{
	public unsafe StudyDirRec(TStudyDoc* umStudy, DicomDirectory dicomDirectory)
	{
		TDicomDoc study = Module1.Get<TDicomDoc>(umStudy);
		this.Initialize();
		this.fDicomDirectory = dicomDirectory;
		this.fPatientName = new PatientName(study.fParent.GetString(0x0010, 0x0010));
		this.fPatientNumber = study.fParent.GetString(0x0010, 0x0020);
		this.fStudyDescription = study.GetString(0x0008, 0x1030);
		this.fStudyDate = study.GetString(0x0008, 0x0020);
		this.fStudyTime = study.GetString(0x0008, 0x0030);
		this.fAccessionNumber = study.GetString(0x0008, 0x0050);
		this.fReferringPhysician = new PatientName(study.GetString(0x0008, 0x0090));
		this.fStudyUID = study.GetString(0x0020, 0x000D);
		this.fStudyID = study.GetString(0x0020, 0x0010);
		this.fModalities = "";
		foreach (TDicomDoc series in study.fChildren)
		{
			string modality = series.GetString(0x0008, 0x0060);
			// Backslashes wrap both sides so that only whole entries match. With "US\SR" gathered
			// so far, "US" and "SR" are skipped but "S" would still be added. Empty modalities are
			// skipped.
			if (modality.Length > 0 && !("\\" + this.fModalities + "\\").Contains("\\" + modality + "\\"))
			{
				// A backslash goes between entries only, never before the first.
				this.fModalities = this.fModalities.Length > 0 ? this.fModalities + "\\" + modality : modality;
			}
			this.fSeriesCount++;
			foreach (TDicomDoc instance in series.fChildren)
			{
				if (instance is TImageDoc)
				{
					this.fImageCount++;
				}
				else if (instance is TSR_Doc)
				{
					this.fStructuredReportCount++;
					// The record's pointer is passed to SR_GetSRType; any non-zero type counts as
					// a second kind of report.
					if (Module1.SR_GetSRType((TSR_Doc*)instance.GetPointer()) != 0)
					{
						this.fKinetDxReportCount++;
					}
				}
			}
		}
	}
}
}
