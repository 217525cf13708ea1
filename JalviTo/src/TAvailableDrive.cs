/*
 * Holds a drive letter and type given at construction, plus volume details looked up once by the
 * constructor, and exposes them through plain getters; IsRemovable derives its answer from the
 * stored type alone.
 */
namespace JalviTo
{
	/// <summary>
	///  Describes one drive that is available on the machine.
	/// </summary>
	public partial class TAvailableDrive
	{
		private sbyte driveLetter;
		private string volumeName;
		private string fileSystemName;
		private uint driveType;
		private uint volumeSerialNumber;
		private bool isReady;

		public TAvailableDrive(sbyte driveLetter, uint driveType)
		{
			this.driveLetter = driveLetter;
			this.driveType = driveType;
			// Called after both fields are set; no method here queries the volume again.
			QueryVolumeInformation();
		}

		/// <summary>
		///  Removable (2) and CD-ROM (5) drives count as removable.
		/// </summary>
		public bool IsRemovable()
		{
			bool removable;
			// Every other type value yields false.
			if (driveType == 2 || driveType == 5)
			{
				removable = true;
			}
			else
			{
				removable = false;
			}
			return removable;
		}

		public bool IsReady()
		{
			return isReady;
		}

		public string GetVolumeName()
		{
			return volumeName;
		}

		public string GetFileSystemName()
		{
			return fileSystemName;
		}

		public sbyte GetDriveLetter()
		{
			return driveLetter;
		}

		public uint GetVolumeSerialNumber()
		{
			return volumeSerialNumber;
		}

		public uint GetDriveType()
		{
			return driveType;
		}
	}
}
