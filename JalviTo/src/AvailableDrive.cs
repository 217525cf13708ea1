/*
 * Wraps a DriveInfo. GetDriveLetter returns its Name, or an empty string when the wrapper was
 * built with null.
 */
using System.IO;
namespace JalviTo
{
public class AvailableDrive
{
	private DriveInfo fDriveInfo;
	public AvailableDrive(DriveInfo theDriveInfo)
	{
		this.fDriveInfo = theDriveInfo;
	}

	public string GetDriveLetter()
	{
		string text = "";
		if (this.fDriveInfo != null)
		{
			text = this.fDriveInfo.Name;
		}
		return text;
	}

	public DriveInfo GetDriveInfo()
	{
		return this.fDriveInfo;
	}
}
}
