/*
 * Carries the settings for a save-as operation: the destination directory, replacement patient,
 * study and series identifiers, and flags for a new study, anonymization and erasing physician
 * names. Callers fill it through setters and read it back through getters. No method checks or
 * transforms a value, so nulls and empty strings pass through as given.
 */
namespace JalviTo
{
	public class SaveAsInfo
	{
		private DicomDirectory fDestinationDicomDirectory;
		private ManagedUtilities.PatientName fPatientName;
		private string fPatientNumber = "";
		private string fAccessionNumber = "";
		private string fStudyID;
		private string fStudyDescription = "";
		private string fSeriesNumber = "";
		private string fSeriesDescription = "";
		private bool fNewStudy;
		private bool fMakeAnonymous;
		private bool fErasePhysicianNames;

		/// <summary>
		/// Every text field except the study ID starts empty, and the patient name starts as one
		/// built from an empty string. Both the anonymize flag and the erase-physician-names flag
		/// start false by default.
		/// </summary>
		public SaveAsInfo()
		{
			fPatientName = new ManagedUtilities.PatientName("");
			fPatientNumber = "";
			fAccessionNumber = "";
			fStudyDescription = "";
			fSeriesNumber = "";
			fSeriesDescription = "";
			fNewStudy = false;
		}

		public void SetDestinationDirectory(DicomDirectory inDestinationDirectory)
		{

			fDestinationDicomDirectory = inDestinationDirectory;
		}

		public DicomDirectory GetDestinationDirectory()
		{

			DicomDirectory result = fDestinationDicomDirectory;
			return result;
		}

		/// <summary>
		/// Replaces the name built in the constructor; passing null makes GetPatientName return
		/// null.
		/// </summary>
		public void SetPatientName(ManagedUtilities.PatientName inPatientName)
		{
			fPatientName = inPatientName;
		}

		public ManagedUtilities.PatientName GetPatientName()
		{
			ManagedUtilities.PatientName result = fPatientName;
			return result;
		}

		public void SetPatientNumber(string inPatientNumber)
		{
			fPatientNumber = inPatientNumber;
		}

		public string GetPatientNumber()
		{
			string result = fPatientNumber;
			return result;
		}

		public void SetAccessionNumber(string inAccessionNumber)
		{
			fAccessionNumber = inAccessionNumber;
		}

		public string GetAccessionNumber()
		{
			string result = fAccessionNumber;
			return result;
		}

		/// <summary>
		/// Until this is called, GetStudyID returns null, unlike the other text getters, which
		/// return empty strings.
		/// </summary>
		public void SetStudyID(string inStudyID)
		{
			fStudyID = inStudyID;
		}

		public string GetStudyID()
		{
			string result = fStudyID;
			return result;
		}

		public void SetStudyDescription(string inStudyDescription)
		{
			fStudyDescription = inStudyDescription;
		}

		public string GetStudyDescription()
		{
			string result = fStudyDescription;
			return result;
		}

		public void SetSeriesNumber(string inSeriesNumber)
		{
			fSeriesNumber = inSeriesNumber;
		}

		public string GetSeriesNumber()
		{
			string result = fSeriesNumber;
			return result;
		}

		public void SetSeriesDescription(string inSeriesDescription)
		{
			fSeriesDescription = inSeriesDescription;
		}

		public string GetSeriesDescription()
		{
			string result = fSeriesDescription;
			return result;
		}

		/// <summary>
		/// The flag is only stored here; nothing in this class links it to the study ID or the
		/// study description.
		/// </summary>
		public void SetNewStudyFlag(bool newStudy)
		{
			fNewStudy = newStudy;
		}

		public bool GetNewStudyFlag()
		{
			bool result = fNewStudy;
			return result;
		}

		public void SetMakeAnonymousFlag(bool makeAnonymous)
		{
			fMakeAnonymous = makeAnonymous;
		}

		public bool GetMakeAnonymousFlag()
		{
			bool result = fMakeAnonymous;
			return result;
		}

		public void SetErasePhysicianNamesFlag(bool erasePhysicianNames)
		{
			fErasePhysicianNames = erasePhysicianNames;
		}

		public bool GetErasePhysicianNamesFlag()
		{
			bool result = fErasePhysicianNames;
			return result;
		}
	}
}
