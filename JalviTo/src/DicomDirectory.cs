/*
 * Wraps a native DICOM directory object, held as a raw pointer, and exposes its state through
 * interop calls on Memory. When the pointer is non-null, the constructor allocates the patient,
 * study and series lists and fills them through UpdateManagedLists before marking the wrapper
 * current. Many methods first check IsValid(fError) and otherwise return a default such as false
 * or 0. Path and name methods read a path string stored inside the native FileSpec. ForceRefresh,
 * a wrapper-side flag, can make IsCurrent report stale. Dispose asks the singleton directories
 * manager to close the native directory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace JalviTo
{
    public unsafe partial class DicomDirectory : IDisposable
    {
        /// <summary>
        /// Raised by DoCopySeriesProgressCheck, which passes the same fCopySeriesEventArgs instance
        /// on every call.
        /// </summary>
        public event EventHandler<CopySeriesEventArgs> eCopySeriesProgress;

        private List<PatientDirRec> fPatientList;
        private List<StudyDirRec> fStudyList;
        private List<SeriesDirRec> fSeriesList;
        private ShowCaseError fError;
        /// <summary>
        /// When this is null, the constructor leaves the lists, fError and fCopySeriesEventArgs
        /// null and fWrapperIsCurrent false, so the list getters return null.
        /// </summary>
        unsafe private TDicomDirectory* fUmDicomDirectory;
        private DirectoriesMgr fDirectoriesMgr;
        private CopySeriesEventArgs fCopySeriesEventArgs;
        /// <summary>
        /// Set true only by the constructor with a non-null pointer; once ForceRefresh clears it,
        /// IsCurrent returns false whatever the native flag says.
        /// </summary>
        private bool fWrapperIsCurrent;
        private bool fMarkedToRemember;
        private System.IO.DriveInfo fDriveInfo;

        unsafe public DicomDirectory(TDicomDirectory* umDirectory, DirectoriesMgr directoriesMgr)
        {
            fDirectoriesMgr = directoriesMgr;
            fUmDicomDirectory = umDirectory;

            // The lists and fError are created before UpdateManagedLists runs, and
            // fCopySeriesEventArgs afterwards.
            if (fUmDicomDirectory != null)
            {
                fPatientList = new List<PatientDirRec>();
                fStudyList = new List<StudyDirRec>();
                fSeriesList = new List<SeriesDirRec>();

                fError = new ShowCaseError();
                UpdateManagedLists();
                fCopySeriesEventArgs = new CopySeriesEventArgs();

                fWrapperIsCurrent = true;
            }
        }

        /// <summary>
        /// Equality is identity of the native object: two wrappers around the same pointer are
        /// equal, including two wrappers whose pointers are both null.
        /// </summary>
        public virtual bool Equals(DicomDirectory obj)
        {
            bool bReturn = false;
            if (obj != null && fUmDicomDirectory == obj.GetUmDirectory())
            {
                bReturn = true;
            }
            return bReturn;
        }

        public List<PatientDirRec> GetPatientList()
        {
            return fPatientList;
        }

        public List<StudyDirRec> GetStudyList()
        {
            return fStudyList;
        }

        public List<SeriesDirRec> GetSeriesList()
        {
            return fSeriesList;
        }

        public bool IsCurrent()
        {
            bool bReturn = false;

            // The directory pointer is passed as a TDicomFile* to the file-level currency check;
            // both that check and the wrapper flag below must pass.
            if (this.IsValid(fError) && Memory.TDicomFile_IsCurrent((TDicomFile*)fUmDicomDirectory) != 0)
                bReturn = true;

            if (fWrapperIsCurrent == false)
                bReturn = false;

            return bReturn;
        }

        public void SetWritable(Boolean inVal)
        {
            if (this.IsValid(fError))
            {
                // The native setter takes an sbyte, so true becomes 1 and false 0; the same
                // mapping is used in SetRemovable.
                Memory.TDicomDirectory_SetWritable(fUmDicomDirectory, inVal ? (sbyte)1 : (sbyte)0);
            }
        }

        public void SetDriveInfo(System.IO.DriveInfo inDriveInfo)
        {
            fDriveInfo = inDriveInfo;
        }

        public System.IO.DriveInfo GetDriveInfo()
        {
            return fDriveInfo;
        }

        public void SetRemovable(Boolean inVal)
        {
            if (this.IsValid(fError))
            {
                Memory.TDicomDirectory_SetRemovable(fUmDicomDirectory, inVal ? (sbyte)1 : (sbyte)0);
            }
        }

        public Boolean IsRemovable()
        {
            Boolean bReturn = false;

            if (this.IsValid(fError) && Memory.TDicomDirectory_IsRemovable(fUmDicomDirectory) != 0)
                bReturn = true;

            return bReturn;
        }

        public Boolean IsCDDVD()
        {
            Boolean bReturn = false;

            // Depends only on the DriveInfo given to SetDriveInfo, so it stays false until one is
            // set.
            if ((fDriveInfo != null) && (fDriveInfo.DriveType == System.IO.DriveType.CDRom))
                bReturn = true;

            return bReturn;
        }

        public Boolean IsMarkedToRemember()
        {
            return fMarkedToRemember;
        }

        public void SetMarkedToRemember(Boolean bChecked)
        {
            fMarkedToRemember = bChecked;
        }


        public Boolean OpenForUpdating()
        {
            Boolean bReturn = false;

            // Guards with a plain null check rather than IsValid, so fError is not consulted here.
            if ((fUmDicomDirectory != null) && Memory.TDicomDirectory_OpenForUpdate(fUmDicomDirectory) != 0)
                bReturn = true;

            return bReturn;
        }

        // gets the amount of file space the images are using
        unsafe public float GetFileSpaceUsed()
        {
            float bReturn = 0;
            if (this.IsValid(fError))
            {
                // Returns 0 when the wrapper is invalid, which a caller cannot tell apart from a
                // directory using no space.
                bReturn = Memory.TDicomDirectory_GetFileSpace(fUmDicomDirectory);
            }

            return bReturn;
        }

        // gets available hard drive space
        unsafe public double GetAvailableSpace()
        {
            double bReturn = 0;
            if (this.IsValid(fError))
            {
                bReturn = Memory.TDicomDirectory_GetAvailableSpace(fUmDicomDirectory);
            }

            return bReturn;
        }

        public TDicomDirectory* GetUmDirectory()
        {
            return fUmDicomDirectory;
        }


        public string GetDisplayName()
        {
            string sReturn = null;
            string[] sSplit = null;
            string sDrive = null;

            sReturn = GetDirName();

            if (fUmDicomDirectory != null)
            {
                // For a folder directory whose name is empty or mentions DICOMDIR, the name is
                // rebuilt from the native path: "C:\Scans\CT\DICOMDIR" loses its file part to
                // become "C:\Scans\CT", and the last segment "CT" is kept. For "C:\DICOMDIR" the
                // directory is "C:\", which splits into "C:" and "", giving an empty name.
                if ((Memory.TDicomDirectory_GetKind(fUmDicomDirectory) == DIRECTORY_KIND.dkFolderDirectory) &&
                    ((sReturn.Length == 0) || sReturn.Contains("DICOMDIR")))
                {
                    FileSpec* p = Memory.TDicomFile_GetFileSpecPtr((TDicomFile*)fUmDicomDirectory);
                    // Reads a null-terminated 8-bit string that starts 8 bytes into the FileSpec
                    // structure; GetRootPath reads the path the same way.
                    sReturn = new string((sbyte*)((byte*)p + 8));
                    if (sReturn.EndsWith("DICOMDIR", StringComparison.OrdinalIgnoreCase))
                    {
                        sReturn = System.IO.Path.GetDirectoryName(sReturn);
                    }

                    // separate out the innermost directory
                    sSplit = sReturn.Split(new char[] { System.IO.Path.DirectorySeparatorChar });
                    if (sSplit.Length == 1)
                    {
                        sReturn = sSplit[sSplit.Length - 1];
                    }
                    else if (sSplit.Length == 0)
                    {
                        sReturn = "";
                    }
                    else if (sSplit.Length > 1)
                    {
                        sReturn = sSplit[sSplit.Length - 1];
                    }
                }
                else if (sReturn.Length == 0)
                {
                    // A non-folder directory with no name gets this fixed label.
                    sReturn = "DICOM Directory";
                }
            }

            sDrive = GetDrive();
            // A bare drive root such as "D:\" becomes "D: ", so the example above displays as "C:
            // CT"; drive strings of any other length are prefixed unchanged.
            if (sDrive.Length == 3) // as in "D:\"
            {
                sDrive = sDrive.Replace("\\", " ");
            }

            return (sDrive + sReturn);
        }

        unsafe public string GetRootPath()
        {
            string sReturn = null;
            string sFilenameNonRoot = null;

            sReturn = GetDirName();

            if (fUmDicomDirectory != null)
            {
                // Folder directories yield the folder holding DICOMDIR, or the stored path itself,
                // falling back to GetFolderPath when that is empty; other kinds yield the
                // directory containing the stored file path. With a null pointer the result is
                // just GetDirName().
                if (Memory.TDicomDirectory_GetKind(fUmDicomDirectory) == DIRECTORY_KIND.dkFolderDirectory)
                {
                    FileSpec* p = Memory.TDicomFile_GetFileSpecPtr((TDicomFile*)fUmDicomDirectory);
                    sReturn = new string((sbyte*)((byte*)p + 8));
                    if (sReturn.EndsWith("DICOMDIR", StringComparison.OrdinalIgnoreCase))
                    {
                        sReturn = System.IO.Path.GetDirectoryName(sReturn);
                    }

                    if (sReturn.Length == 0)
                    {
                        sReturn = GetFolderPath();
                    }
                }
                else
                {
                    FileSpec* pp = Memory.TDicomFile_GetFileSpecPtr((TDicomFile*)fUmDicomDirectory);
                    sFilenameNonRoot = new string((sbyte*)((byte*)pp + 8));
                    sReturn = System.IO.Path.GetDirectoryName(sFilenameNonRoot);
                }
            }

            return sReturn;
        }


        public void CreateDICOMDIR()
        {
            if (this.IsValid(fError))
            {
                if (Memory.TDicomDirectory_GetKind(fUmDicomDirectory) == DIRECTORY_KIND.dkFolderDirectory)
                {
                    Memory.DoCreateDICOMDIRForFolder((TFolderDirectory*)fUmDicomDirectory);
                }
                else
                {
                    Memory.DoCreateDICOMDIR(fUmDicomDirectory);
                }

                // Runs after either creation path, on the path returned by GetFullPath.
                ManagedUtilities.FileSystemUtilities.SetFileAccess(GetFullPath());
            }
        }

        public void ForceRefresh()
        {
            if (this.IsValid(fError))
            {
                // Only marks the wrapper stale; the managed lists are not reloaded here.
                fWrapperIsCurrent = false;
            }
        }


        public Boolean HasDICOMDIR()
        {
            // Starts true, so an invalid wrapper reports true; a valid one reports true only for a
            // folder directory whose native DICOMDIR check returns nonzero.
            Boolean bReturn = true;
            if (this.IsValid(fError))
            {
                if ((Memory.TDicomDirectory_GetKind(fUmDicomDirectory) == DIRECTORY_KIND.dkFolderDirectory) &&
                    (Memory.TFolderDirectory_HasDICOMDIR((TFolderDirectory*)fUmDicomDirectory) != 0))
                    bReturn = true;
                else
                    bReturn = false;
            }

            return bReturn;
        }

        public Boolean IsFolder()
        {
            Boolean bReturn = false;

            if (this.IsValid(fError) && (Memory.TDicomDirectory_GetKind(fUmDicomDirectory) == DIRECTORY_KIND.dkFolderDirectory))
            {
                bReturn = true;
            }

            return bReturn;
        }

        public Boolean IsDownloadFolder()
        {
            Boolean bReturn;

            string sDownloadFolderDirectory = null;

            if (IsFolder())
            {
                // A folder counts as a download folder when an "IC_transfers" subfolder exists
                // under its root path, e.g. "C:\Scans\IC_transfers".
                sDownloadFolderDirectory = System.IO.Path.Combine(GetRootPath(),
                                                                "IC_transfers");
                bReturn = System.IO.Directory.Exists(sDownloadFolderDirectory);
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }


        public Boolean IsSeriesInDirectory(string inSeriesUID)
        {
            Boolean bReturn = false;

            // Presence means GetUmSeries found a native series for the UID.
            if (GetUmSeries(inSeriesUID) != null)
            {
                bReturn = true;
            }

            return bReturn;
        }

        unsafe public void CloseFile()
        {
            if (this.IsValid(fError))
            {
                Memory.TDicomDirectory_CloseFile((TDicomFile*)fUmDicomDirectory);
            }
        }

        unsafe public void ClearAllDirectoryRecords()
        {
            if (this.IsValid(fError))
            {
                Memory.TDicomDirectory_ClearAllDirectoryRecords(fUmDicomDirectory);
                // Rebuilt right after the native clear so the managed lists do not keep records
                // that no longer exist.
                UpdateManagedLists();
            }
        }

        #region private methods
        private void DoCopySeriesProgressCheck(int inImagesCopied, double inTotalBytesRead, uint inTotalTicks)
        {
            // The shared args object is overwritten in place, so a handler that keeps it will see
            // the next update's values.
            fCopySeriesEventArgs.UpdateEventValues(inImagesCopied, inTotalBytesRead, inTotalTicks);
            // Copying the delegate to a local means a handler that unsubscribes between the null
            // check and the call cannot cause a null invocation.
            EventHandler<CopySeriesEventArgs> handler = eCopySeriesProgress;
            if (handler != null)
                handler(this, fCopySeriesEventArgs);
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(Boolean disposing)
        {
            // Only the explicit Dispose path closes the native directory; with disposing false
            // nothing happens. The close uses the manager from DicomDirectoriesSingleton and a
            // fresh error record whose outcome is not read.
            if (disposing)
            {
                ShowCaseError err = new ShowCaseError();
                DicomDirectoriesSingleton.GetDirectoriesMgr().DoCloseDirectory(fUmDicomDirectory, ref err);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since the native directory
            // has already been closed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
