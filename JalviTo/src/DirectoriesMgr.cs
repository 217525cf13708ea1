/*
 * Tracks the DICOM directories the program can read from or write to, and keeps some of them
 * across sessions in a per-user registry key. Entries are held in two lists: fDirList for entries
 * added by AddToDirList or as volume directories, and fFolderDirList for folder entries. Every
 * lookup searches fDirList first, then fFolderDirList, and returns the first match. Drive
 * availability is cached in fAvailableDrivesList, which UpdateAvailableDriveList refreshes and
 * which AddToDirList and UpdateFolderDirList depend on. The constructor registers the instance
 * with DicomDirectoriesSingleton and loads remembered folders unless in viewer mode, and Dispose
 * writes them back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ManagedUtilities;

namespace JalviTo
{
    public partial class DirectoriesMgr : IDisposable
    {
        /// <summary>
        /// Searched before fFolderDirList by every lookup and by CreateOrReplaceDirectory.
        /// </summary>
        private List<DicomDirectory> fDirList;
        /// <summary>
        /// Folder entries. This is the only list UpdateFolderDirList prunes and the one
        /// UpdateFromRegistry fills.
        /// </summary>
        private List<DicomDirectory> fFolderDirList;
        /// <summary>
        /// Cache of ready drives, built up by UpdateAvailableDriveList; FindAvailableDrive only
        /// sees what the cache holds at the time of the call.
        /// </summary>
        private List<AvailableDrive> fAvailableDrivesList;
        private WritableCdDvd fWritableCd;
        /// <summary>
        /// The current read and write directories; UpdateFolderDirList sets them to null when it
        /// drops the folder entry they refer to.
        /// </summary>
        private DicomDirectory fCurrentReadDirectory;
        private DicomDirectory fCurrentWriteDirectory;
        private DicomDirectory fNetworkImagesDirectory;
        private DicomDirectory fStagingDirectory;

        private bool fIsViewer;
        private bool fSkipFloppy;
        /// <summary>
        /// Compared with DriveInfo.Name in viewer mode so that only this one drive is listed, so it
        /// must have that form, for example "D:\".
        /// </summary>
        private string fViewerVolume;
        private string fRegistryKeyString;
        /// <summary>
        /// Saved as StagingPath and NetFolderPath. Each becomes null when UpdateFromRegistry finds
        /// the value missing, and WriteFoldersToRegistry then skips writing it.
        /// </summary>
        private string fStagingFolderPath;
        private string fNetworkFolderPath;
        /// <summary>
        /// True only while UpdateFromRegistry runs. WriteFoldersToRegistry does nothing while it is
        /// set, so a write during loading cannot replace the stored list with a partly loaded one.
        /// </summary>
        private bool fReadingRegistry;

        public DirectoriesMgr([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool skipFloppy,
                              [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isViewer,
                              string viewerVolume,
                              [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool canWriteCDs)
        {
            DicomDirectoriesSingleton.SetDirectoriesMgr(this);
            fSkipFloppy = skipFloppy;
            fIsViewer = isViewer;
            fViewerVolume = viewerVolume;
            fStagingFolderPath = "";
            fNetworkFolderPath = "";

            fDirList = new List<DicomDirectory>();
            fFolderDirList = new List<DicomDirectory>();
            fAvailableDrivesList = new List<AvailableDrive>();

            UpdateDirList();
            // Must be set before UpdateFromRegistry opens the key.
            fRegistryKeyString = @"Software\IxteVik\ShowCase\DIR_INFO";
            fReadingRegistry = false;

            if (!fIsViewer)
            {
                 UpdateFromRegistry();
            }
           
            if (canWriteCDs)
            {
            // The burner's write folder is found or added as a folder entry and marked not to
            // remember, so it is never saved among the FolderDirPath values.
            fWritableCd = new WritableCdDvd();
                if (fWritableCd != null)
                {
                    if (fWritableCd.CanBurnCDs())
                    {
                    DicomDirectory folderDir = FindOrCreateFolderDirectory(fWritableCd.GetWriteFolderPath(), 0);
                    if (null != folderDir)
                        folderDir.SetMarkedToRemember(false);
                    }
                }
            }            
        }

        public List<DicomDirectory> GetDirList()
        {
            // Refreshes through UpdateDirList and then returns the live list itself, so callers
            // share any later changes.
            UpdateDirList();
            return fDirList;
        }

        public List<DicomDirectory> GetFolderDirList()
        {
            // Prunes folder entries whose drive or path has gone, then returns the live list; in
            // viewer mode nothing is pruned.
            UpdateFolderDirList();
            return fFolderDirList;
        }

        /// <summary>
        /// Example: "E:\scans" has root "E:\". If that root is cached as Removable, the entry is
        /// removable and writable. A CDRom drive is removable and not writable, Fixed or Network is
        /// writable and not removable, and Unknown is neither. The drive flags stay unset when the
        /// root has no cached drive, because the cache is not refreshed here.
        /// </summary>
        public DicomDirectory AddToDirList(String directoryFullPath)
        {
            DicomDirectory folderDir = null;
            string strTrace = "";
            DriveType eDriveType;
            bool bIsWritable;
            bool bIsRemovable;
            string strDrive;
            AvailableDrive availableDrive = null;

            strTrace = "Constructing directory object " + directoryFullPath + " - start";
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
            folderDir = new DicomDirectory(directoryFullPath, this, "", false, true);
            strTrace = "Constructing directory object - end";
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);            

            if (null != folderDir)
            {
                // Appended without a duplicate check and marked not to remember.
                fDirList.Add(folderDir);
                folderDir.SetMarkedToRemember(false);

                strDrive = Path.GetPathRoot(directoryFullPath);
                availableDrive = FindAvailableDrive(strDrive);

                if (null != availableDrive)
                {
                    folderDir.SetDriveInfo (availableDrive.GetDriveInfo());

                    eDriveType = availableDrive.GetDriveInfo().DriveType;
                    bIsRemovable = false;

                    if ((eDriveType == DriveType.Removable) || (eDriveType == DriveType.CDRom))
                        bIsRemovable = true;

                    folderDir.SetRemovable(bIsRemovable);

                    bIsWritable = true;
                    if ((eDriveType == DriveType.CDRom) || (eDriveType == DriveType.Unknown))
                        bIsWritable = false;

                    folderDir.SetWritable(bIsWritable);
                }
            }

            return folderDir;
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same path;
        /// FindOrCreateFolderDirectory is the variant that looks first. rememberflag decides
        /// whether WriteFoldersToRegistry saves the entry.
        /// </summary>
        public DicomDirectory AddToFolderDirList(String directoryFullPath, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool rememberflag)
        {
            
            string strTrace = "";
            DicomDirectory folderDir = null;

            strTrace = "Constructing directory object " + directoryFullPath + " - start";
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
            folderDir = new DicomDirectory(directoryFullPath, this, "", false, false);
            strTrace = "Constructing directory object - end";
            ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
            

            if (null != folderDir)
            {
                fFolderDirList.Add(folderDir);
                folderDir.SetMarkedToRemember(rememberflag);
            }

            return folderDir;

        }


        /// <summary>
        /// Removes the entry from fDirList, or from fFolderDirList only if it was not in fDirList.
        /// The remember flag is read before removal, and only a remembered entry causes the
        /// registry to be rewritten without it. inDir must not be null.
        /// </summary>
        public void DeleteDirectory(DicomDirectory inDir)
        {
           
            bool rememberFlag = inDir.IsMarkedToRemember();

            if (!(fDirList.Remove(inDir)))
                fFolderDirList.Remove(inDir);

            if (rememberFlag)
                WriteFoldersToRegistry();
        }

        public List<AvailableDrive> GetAvailableDriveList()
        {
            // Refreshes the drive cache first, then returns the live cached list.
            UpdateAvailableDriveList();
            return fAvailableDrivesList;
        }

        public WritableCdDvd GetWritableCd()
        {
            return fWritableCd;
        }

        public DicomDirectory GetReadDir()
        {
            return fCurrentReadDirectory;
        }

        public DicomDirectory GetWriteDir()
        {
            return fCurrentWriteDirectory;
        }


        public DicomDirectory GetStagingDir()
        {
            return fStagingDirectory;
        }

        /// <summary>
        /// Stores GetFolderPath, whereas SetNetworkDir stores GetRootPath; these strings are what
        /// WriteFoldersToRegistry saves. aDir must not be null.
        /// </summary>
        public void SetStagingDir(DicomDirectory aDir)
        {
            fStagingDirectory = aDir;
            fStagingFolderPath = aDir.GetFolderPath();
        }

        public DicomDirectory GetNetworkDir()
        {
            return fNetworkImagesDirectory;
        }

        public void SetNetworkDir(DicomDirectory aDir)
        {
            fNetworkImagesDirectory = aDir;
            fNetworkFolderPath = aDir.GetRootPath();
        }

        /// <summary>
        /// Compares full paths, not references, and returns false when either directory is null.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsStagingFolder(DicomDirectory aDir)
        {
            bool result = false;
            if ((fStagingDirectory != null) && (aDir != null) && (fStagingDirectory.GetFullPath () == aDir.GetFullPath ()))
            {
                result = true;
            }
            return result;
        }

        public void SetReadDir(DicomDirectory readDir)
        {
            fCurrentReadDirectory =  readDir; 
        }

        public void SetWriteDir(DicomDirectory writeDir)
        {
            fCurrentWriteDirectory = writeDir;
        }

        /// <summary>
        /// Matches on GetRootPath, whereas FindManagedDirectory matches on GetFullPath. If nothing
        /// matches, a new folder entry not marked to remember is added. Each loop stops at the
        /// first match, and the second loop is skipped once the first finds one.
        /// </summary>
        public DicomDirectory FindOrCreateFolderDirectory(string directoryFullPath, int type)
        {
 
            DicomDirectory existingFolderDir = null;
            DicomDirectory folderDir = null;

            existingFolderDir = null;
            bool found;
            int i;

            found = false;
            i = 0;
            while (i < fDirList.Count && !(found))
            {
                if (fDirList[i].GetRootPath() == directoryFullPath)
                {
                    existingFolderDir = fDirList[i];
                    found = true;
                }

                i = i + 1;
            }

            i = 0;
            while (i < fFolderDirList.Count && !(found))
            {
                if (fFolderDirList[i].GetRootPath() == directoryFullPath)
                {
                    existingFolderDir = fFolderDirList[i];
                    found = true;
                }

                i = i + 1;
            }


            if (null == existingFolderDir)
            {
                folderDir = this.AddToFolderDirList(directoryFullPath, false);
            }
            else
            {
                folderDir = existingFolderDir;
            }

            return folderDir;
        }

        public void SetSkipFloppy([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool inVal)
        {
            fSkipFloppy = inVal;
        }

        public void SetIsViewer([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool inVal)
        {
            fIsViewer = inVal;
        }

        /// <summary>
        /// Returns the first entry whose full path equals path under ordinal, case-sensitive string
        /// comparison, so "C:\A" and "c:\a" do not match; returns null when none does.
        /// </summary>
        public DicomDirectory FindManagedDirectory(string path)
        {
            DicomDirectory existingFolderDir = null;
            int i;
            bool found;

            existingFolderDir = null;
            found = false;

            i = 0;
            while (i < fDirList.Count && !(found))
            {
                if (fDirList[i].GetFullPath() == path)
                {
                    existingFolderDir = fDirList[i];
                    found = true;
                }

                i = i + 1;
            }

            i = 0;
            while (i < fFolderDirList.Count && !(found))
            {
                if (fFolderDirList[i].GetFullPath() == path)
                {
                    existingFolderDir = fFolderDirList[i];
                    found = true;
                }

                i = i + 1;
            }
            return existingFolderDir;
        }

        /// <summary>
        /// Matches by pointer identity against each entry's unmanaged directory, and returns null
        /// when no entry holds that pointer.
        /// </summary>
        public unsafe DicomDirectory FindManagedDirectory(TDicomDirectory* umDicomDirectory)
        {
            DicomDirectory existingFolderDir = null;   
            int i;
            bool found;

         
            found = false;
            i = 0;
            while (i < fDirList.Count && !(found))
            {
                if (fDirList[i].GetUmDirectory() == umDicomDirectory)
                {
                    existingFolderDir = fDirList[i];
                    found = true;
                }

                i = i + 1;
            }

            i = 0;
            while (i < fFolderDirList.Count && !(found))
            {
                if (fFolderDirList[i].GetUmDirectory() == umDicomDirectory)
                {
                    existingFolderDir = fFolderDirList[i];
                     found = true;
                }

                    i = i + 1;
            }

            return existingFolderDir;
        }

        public void WriteToRegistry()
        {
            // Viewer mode never touches the registry; WriteFoldersToRegistry checks this as well.
            if (!fIsViewer)
            {
                WriteFoldersToRegistry();
            }
        }

        /// <summary>
        /// Saves at most 15 entries that are both folders and marked to remember, as FolderDirPath1
        /// onward, numbered without gaps in list order with fDirList first. Example: with 3 such
        /// entries, FolderDirPath1 to FolderDirPath3 receive their root paths and FolderDirPath4 to
        /// FolderDirPath15 are set to empty strings.
        /// </summary>
        public void WriteFoldersToRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;
            List<DicomDirectory> dirList = null;
            int count;
            int i;
            int foldersWritten;
            string folderDirPath;
            string valueString;
            string pathValue;
            DicomDirectory curDicomDirectory = null;

            if (!fReadingRegistry && !fIsViewer)
            {
                // Opened for writing, and created if absent.
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(fRegistryKeyString, true);
                if (null == key)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fRegistryKeyString);
                }
                
                if (null != key)
                {
                    folderDirPath = "FolderDirPath";
                    foldersWritten = 0;

                    dirList = new List<DicomDirectory>();
                    dirList.AddRange(fDirList);
                    dirList.AddRange(fFolderDirList);

                    if (null != dirList)
                    {
                        count = dirList.Count;
                        i = 1;
                        while (i <= count)
                        {
                            // Once 15 have been written, the loop keeps running but writes nothing
                            // more.
                            if (foldersWritten < 15)
                            {
                                curDicomDirectory = dirList[i - 1];
                                if (curDicomDirectory.IsFolder() && curDicomDirectory.IsMarkedToRemember())
                                {
                                    foldersWritten = foldersWritten + 1;
                                    valueString = folderDirPath + foldersWritten.ToString();
                                    pathValue = dirList[i - 1].GetRootPath();
                                    key.SetValue(valueString, pathValue);
                                }
                            }
                            i = i + 1;
                        }
                    }

                    // Clears the leftover slots so that folders saved from an earlier, longer list
                    // do not return on the next UpdateFromRegistry.
                    i = foldersWritten + 1;
                    while (i <= 15)
                    {
                        valueString = folderDirPath + i.ToString();
                        pathValue = "";
                        key.SetValue(valueString, pathValue);
                        i = i + 1;
                    }

                    // An empty string is still written; only null, meaning the value was missing
                    // at load, skips it.
                    if (fStagingFolderPath != null)
                    {
                        valueString = "StagingPath"; 
                        key.SetValue(valueString, fStagingFolderPath);
                    }

                    if (fNetworkFolderPath != null)
                    {
                        valueString = "NetFolderPath";
                        key.SetValue(valueString, fNetworkFolderPath);
                    }

                    key.Close();
                }
            }
        }

        /// <summary>
        /// Drops the first entry whose full path matches, searching fDirList and then
        /// fFolderDirList only if nothing was found, and builds a fresh entry. A volume directory
        /// goes into fDirList with its title. Otherwise a folder entry not marked to remember gets
        /// a new DICOMDIR, then its name, then an "imagesdc" image folder, in that order.
        /// </summary>
        public DicomDirectory CreateOrReplaceDirectory( String directoryFullPath, String strDirTitle, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsVolumeDir)
        {
            DicomDirectory existingFolderDir = null;
            DicomDirectory folderDir = null;
            int i;
            bool found;

            string strTrace;
            folderDir = null;
            strTrace = null;
            existingFolderDir = null;
            found = false;

            i = 0;
            while (i < fDirList.Count && !(found))
            {
                if (fDirList[i].GetFullPath() == directoryFullPath)
                {
                    existingFolderDir  = fDirList[i];
                    // Setting found ends the loop right after removal, so the shifted indexes do
                    // not matter.
                    fDirList.RemoveAt(i);
                    found = true;
                }

                i = i + 1;
            }

            if (!found)
            {
                i = 0;
                while (i < fFolderDirList.Count && !(found))
                {
                    if (fFolderDirList[i].GetFullPath() == directoryFullPath)
                    {
                        existingFolderDir = fFolderDirList[i];
                        fFolderDirList.RemoveAt(i);
                        found = true;
                    }

                    i = i + 1;
                }
            }


            folderDir = null;

            if (bIsVolumeDir)
            {
                strTrace = "Constructing directory object " + directoryFullPath + " - start";
                ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                folderDir = new DicomDirectory(directoryFullPath, this, strDirTitle, true, true);
                strTrace = "Constructing directory object - end";
                ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                fDirList.Add(folderDir);
            }
            else
            {
                folderDir = AddToFolderDirList(directoryFullPath,false);

                if (folderDir != null)
                {
                    folderDir.CreateDICOMDIR();
                    folderDir.SetDirName(strDirTitle);
                    folderDir.CreateImageFolder("imagesdc");
                }
            }

            return folderDir;
        }

        /// <summary>
        /// Adds newly seen drives and drops cached ones that are no longer reported. A new drive is
        /// skipped when it is "A:\" and fSkipFloppy is set, when viewer mode is on and its name
        /// differs from fViewerVolume, or when it is not ready. These filters apply only when
        /// adding, so a cached drive stays as long as it still matches one from
        /// DriveInfo.GetDrives.
        /// </summary>
        public void UpdateAvailableDriveList()
        {
            int i;
            DriveInfo[] driveInfoArray = null;
            int j;
            AvailableDrive availableDrive=null;
            bool availableFlag;
            DriveInfo curDriveInfo = null;
            
            driveInfoArray = DriveInfo.GetDrives();

            i = 0;
            while (i < driveInfoArray.Length)
            {
                // Matching uses DriveInfo.Equals, both here and in the removal pass below.
                availableDrive = FindAvailableDrive(driveInfoArray[i]);
                if (null == availableDrive)
                {
                    availableFlag = true;
 
                    if (fSkipFloppy && (driveInfoArray[i].Name == "A:\\"))
                        availableFlag = false;

                    if (fIsViewer && (driveInfoArray[i].Name != fViewerVolume))
                        availableFlag = false;

                    if (driveInfoArray[i].IsReady == false)
                        availableFlag = false;

                    if (availableFlag)
                    {
                        availableDrive = new AvailableDrive(driveInfoArray[i]);
                        if (null != availableDrive)
                        fAvailableDrivesList.Add(availableDrive);
                    }
                }


                i = i + 1;
            }

            j = 0;
            // j advances only when nothing is removed, because RemoveAt moves the next drive into
            // slot j.
            while (j < fAvailableDrivesList.Count)
            {
                curDriveInfo = fAvailableDrivesList[j].GetDriveInfo();
                if (Array.IndexOf(driveInfoArray, curDriveInfo) == -1)
                {
                    fAvailableDrivesList.RemoveAt(j);
                } else
                {
                    j = j + 1;
                }
            }
        }

        /// <summary>
        /// Does nothing in viewer mode. Otherwise it refreshes the drive cache and drops each
        /// folder entry whose drive is not cached or whose root path exists neither as a directory
        /// nor as a file. An entry whose drive is the two-backslash prefix "\\" skips the drive
        /// check but still gets the path check. Only fFolderDirList is pruned.
        /// </summary>
        public void UpdateFolderDirList()
        {
            string strTrace = null;
            int i;
            bool needToRemove;
            string drive;
            string folderDirPath = null;
            AvailableDrive availableDrive=null;

            folderDirPath = null;

            if (!fIsViewer)
            {
                strTrace = "Update drive list - start";
                ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose , strTrace);
                UpdateAvailableDriveList();
                strTrace = "Update drive list - end";
                ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);

                i = 0;
                needToRemove = false;

                while (i < fFolderDirList.Count)
                {
                    strTrace = "Checking folder directory " + fFolderDirList[i].GetRootPath() + " - start";
                    ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                    needToRemove = false;
                    drive = fFolderDirList[i].GetDrive();

                    availableDrive = FindAvailableDrive(drive);

                    if ((availableDrive != null) || (drive == @"\\"))
                    {
                        folderDirPath = fFolderDirList[i].GetRootPath();
                        if ((!System.IO.Directory.Exists(folderDirPath)) && (!System.IO.File.Exists(folderDirPath)))
                        {
                            needToRemove = true;
                        }
                    }
                    else
                    {
                        needToRemove = true;
                    }

                    if (needToRemove)
                    {
                        // Clearing these keeps the current read or write directory from pointing
                        // at an entry that is no longer in the list.
                        if (fCurrentReadDirectory != null)
                        {
                            if (fCurrentReadDirectory.Equals(fFolderDirList[i]))
                            {
                                fCurrentReadDirectory = null;
                            }
                        }

                        if (fCurrentWriteDirectory != null)
                        {
                            if (fCurrentWriteDirectory.Equals(fFolderDirList[i]))
                            {
                                fCurrentWriteDirectory = null;
                            }
                        }
                                
                        // i is not advanced after removal, because RemoveAt shifts the next entry
                        // into slot i.
                        fFolderDirList.RemoveAt(i);
                        strTrace = "Folder directory removed from list";
                        ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                    }
                    else
                    {
                        i = i + 1;
                        strTrace = "Folder directory added/retained in list";
                        ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                    }

                    strTrace = "Checking folder directory - end";
                    ShowCaseTrace.WriteVerbose(ShowCaseTrace.DicomdirSwitch.TraceVerbose, strTrace);
                }
            }
        }

        /// <summary>
        /// Returns the first cached drive whose GetDriveLetter equals the string exactly, or null;
        /// the cache is not refreshed.
        /// </summary>
        public AvailableDrive FindAvailableDrive(string driveLetter)
        {
            int i;
            AvailableDrive result = null;

            i = 0;
            while (i < fAvailableDrivesList.Count && (null == result))
            {
                if (driveLetter == fAvailableDrivesList[i].GetDriveLetter())
                {
                    result = fAvailableDrivesList[i];
                }
                
                i = i + 1;
            }
            return result;
        }

        public AvailableDrive FindAvailableDrive(DriveInfo thisDrive)
        {
            int i;
            AvailableDrive result = null;

            i = 0;
            while (i < fAvailableDrivesList.Count && (null == result))
            {
                if (thisDrive.Equals(fAvailableDrivesList[i].GetDriveInfo()))
                    result = fAvailableDrivesList[i];

                i = i + 1;
            }
            return result;
        }

        /// <summary>
        /// Does nothing in viewer mode. Reads FolderDirPath1 to FolderDirPath15 and adds each
        /// existing directory as a remembered folder entry, without a duplicate check. A missing
        /// value reads as null and is skipped, because Directory.Exists(null) is false. The staging
        /// and network paths are looked up or added and then marked not to remember, so if the
        /// lookup returns an entry loaded just above, that entry loses its remember mark.
        /// </summary>
        public void UpdateFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;
            int i;
            string folderDirPath;
            string valueString;
            valueString = null;
            folderDirPath = null;

            if (!fIsViewer)
            {
                fReadingRegistry = true;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(fRegistryKeyString);
                if (key != null)
                {
                    i = 1;
                    while (i <= 15)
                    {
                        folderDirPath = "FolderDirPath";
                        valueString = folderDirPath + i.ToString();
                        folderDirPath = (string)key.GetValue(valueString);

                        if ((folderDirPath != "") && (System.IO.Directory.Exists(folderDirPath)))
                        {
                            AddToFolderDirList(folderDirPath, true);
                        }

                        i = i + 1;
                    }

                    fStagingFolderPath = (string)key.GetValue("StagingPath");
                    fNetworkFolderPath = (string)key.GetValue("NetFolderPath");

                    if ((fStagingFolderPath != "") && (System.IO.Directory.Exists(fStagingFolderPath)))
                    {
                        fStagingDirectory = FindOrCreateFolderDirectory(fStagingFolderPath, 0);
                        if (null != fStagingDirectory)
                            fStagingDirectory.SetMarkedToRemember(false);
                    }

                    if ((fNetworkFolderPath != "") && (System.IO.Directory.Exists(fNetworkFolderPath)))
                    {
                        fNetworkImagesDirectory = FindOrCreateFolderDirectory(fNetworkFolderPath, 0);
                        if (null != fNetworkImagesDirectory)
                            fNetworkImagesDirectory.SetMarkedToRemember(false);
                    }

                    key.Close();
                }
                // Reset after the read whether or not the key existed.
                fReadingRegistry = false;
            }
        }

        /// <summary>
        /// The registry is saved on disposal, through WriteToRegistry; a call with disposing false
        /// saves nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                WriteToRegistry();
            }

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
