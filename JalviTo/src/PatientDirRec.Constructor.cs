/*
 * Builds a patient entry from a native patient-record pointer: it takes the name and Patient ID,
 * then counts the studies, their series and, within each series, only the TImageDoc instances.
 */
using ManagedUtilities;
namespace JalviTo
{
public partial class PatientDirRec
{
	public unsafe PatientDirRec(TPatientDoc* umPatient, DicomDirectory dicomDirectory)
	{
		TDicomDoc patient = Module1.Get<TDicomDoc>(umPatient);
		this.Initialize();
		this.fDicomDirectory = dicomDirectory;
		this.fPatientName = new PatientName(patient.GetString(0x0010, 0x0010));
		this.fPatientNumber = patient.GetString(0x0010, 0x0020);
		foreach (TDicomDoc study in patient.fChildren)
		{
			this.fStudyCount++;
			foreach (TDicomDoc series in study.fChildren)
			{
				this.fSeriesCount++;
				this.fImageCount += series.fChildren.FindAll(instance => instance is TImageDoc).Count;
			}
		}
	}
}
}
