/*
 * Pairs a severity with an error number. The default constructor stands for success: severity
 * Success with NoError.
 */
namespace JalviTo
{
public class ShowCaseError
{
	/// <summary>
	/// Values run from 0 to 4. The explicit 3 and 4 equal what implicit numbering would give.
	/// </summary>
	public enum ErrorSeverity
	{
		InternalError,
		Fatal,
		Warning,
		Informational = 3,
		Success = 4
	}

	public enum ErrorNumber
	{
		NoError,
		StudyNotInDirectory,
		DirectoryInvalid,
		MissingDirectoryObject,
		DeleteFailedSeriesOpen,
		DeleteFailed,
		DirectoryReadOnly,
		CopySeriesFailure,
		CopySeriesVolumeFull,
		CopySeriesDirUpdateFailure,
		SaveGeneralFailure,
		SaveOpenForUpdateFailure,
		FileNamesAllUsed,
		DirectoryWriteError,
		RepairFailure,
		CopySeriesDestMissing,
		CopySeriesFAT32
	}

	private ShowCaseError.ErrorSeverity fSeverity;
	private ShowCaseError.ErrorNumber fErrorNumber;
	public ShowCaseError(ShowCaseError.ErrorSeverity severity, ShowCaseError.ErrorNumber message)
	{
		this.fSeverity = severity;
		this.fErrorNumber = message;
	}

	public ShowCaseError()
	{
		this.fSeverity = ShowCaseError.ErrorSeverity.Success;
		this.fErrorNumber = ShowCaseError.ErrorNumber.NoError;
	}

	public bool IsSuccess()
	{
		bool result = false;
		// Success needs both a non-failing severity and NoError. So Warning with NoError passes,
		// while Success paired with any other error number fails.
		if (this.fSeverity != ShowCaseError.ErrorSeverity.Fatal && this.fSeverity != ShowCaseError.ErrorSeverity.InternalError && this.fErrorNumber == ShowCaseError.ErrorNumber.NoError)
		{
			result = true;
		}
		return result;
	}

	public ShowCaseError.ErrorSeverity GetSeverityLevel()
	{
		return this.fSeverity;
	}

	public ShowCaseError.ErrorNumber GetErrorNumber()
	{
		return this.fErrorNumber;
	}
}
}
