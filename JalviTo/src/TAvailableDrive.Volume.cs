using System.IO;

namespace JalviTo
{
	public partial class TAvailableDrive
	{
		/// <summary>
		///  Reads the volume of the drive letter's root; a letter with no drive is not ready.
		/// </summary>
		private void QueryVolumeInformation()
		{
			// driveLetter holds a character code, e.g. 'Q' gives "Q:\". This must equal
			// DriveInfo.Name exactly to match.
			string root = ((char)driveLetter).ToString() + ":\\";
			volumeName = "";
			fileSystemName = "";
			// DriveInfo gives no serial number, so this always stays 0.
			volumeSerialNumber = 0;
			isReady = false;
			foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
			{
				if (driveInfo.Name == root && driveInfo.IsReady)
				{
					volumeName = driveInfo.VolumeLabel;
					fileSystemName = driveInfo.DriveFormat;
					isReady = true;
				}
			}
		}
	}
}
