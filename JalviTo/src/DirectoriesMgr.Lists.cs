using System.Collections.Generic;
using System.IO;

namespace JalviTo
{
    public partial class DirectoriesMgr
    {
        /// <summary>
        ///  Keeps a volume directory for each available drive whose root holds a DICOMDIR.
        /// </summary>
        public void UpdateDirList()
        {
            // Drives are refreshed first because both the pruning and the adding below look
            // entries up in the available drive list.
            UpdateAvailableDriveList();
            // A volume directory is dropped once its drive is gone or its root no longer holds a
            // DICOMDIR.
            fDirList.RemoveAll(directory => FindAvailableDrive(directory.GetDrive()) == null || !File.Exists(Path.Combine(directory.GetRootPath(), "DICOMDIR")));
            foreach (AvailableDrive availableDrive in fAvailableDrivesList)
            {
                string root = availableDrive.GetDriveLetter();
                // The managed-directory lookup keeps a drive root from being added twice when this
                // runs again.
                if (File.Exists(Path.Combine(root, "DICOMDIR")) && FindManagedDirectory(root) == null)
                {
                    AddToDirList(root);
                }
            }
        }

        /// <summary>
        ///  Closes a directory: it leaves the lists and its native directory is freed.
        /// </summary>
        public unsafe void DoCloseDirectory(TDicomDirectory* umDirectory, ref ShowCaseError error)
        {
            if (umDirectory != null)
            {
                // The wrapper is found by pointer and taken off the lists before the native object
                // is freed, so no entry is left pointing at freed memory.
                DicomDirectory directory = FindManagedDirectory(umDirectory);
                if (directory != null && !fDirList.Remove(directory))
                {
                    fFolderDirList.Remove(directory);
                }
                Module1.delete(umDirectory);
            }
            else
            {
                // The error is set only on this path; otherwise it keeps the value the caller
                // passed in.
                error = new ShowCaseError(ShowCaseError.ErrorSeverity.Warning, ShowCaseError.ErrorNumber.MissingDirectoryObject);
            }
        }
    }
}
