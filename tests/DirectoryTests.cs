/*
 * Exercises the DICOM directory layer on sample data. The tests open a folder with a DICOMDIR into
 * patient, study and series records and write a new DICOMDIR for a folder. They remember folders
 * in the current user's registry, walk records up to their study and patient, and measure disk
 * use. They also check a directory's status flags, the drive lists, and the recorder and licence
 * checks. Tests that write work on a temporary copy from TestData.CopyWithoutDicomdir and delete
 * it in finally, so the shared sample folder is left unchanged.
 */
using System.Collections.Generic;
using System.IO;
using JalviTo;
using Microsoft.Win32;
using Xunit;

namespace ShowCase.Tests
{
    public class DirectoryTests
    {
        private const string kRegistryKey = @"Software\IxteVik\ShowCase\DIR_INFO";

        /// <summary>
        /// Each call builds a fresh manager; the drive test shows that this configuration lists
        /// only the "/" drive.
        /// </summary>
        private static DirectoriesMgr NewViewerMgr()
        {
            return new DirectoriesMgr(false, true, "/", false);
        }

        [Fact]
        public void AFolderWithADicomdirOpensIntoPatientStudyAndSeriesLists()
        {
            DicomDirectory directory = NewViewerMgr().AddToFolderDirList(TestData.Studies, false);

            List<PatientDirRec> patients = directory.GetPatientList();
            // The sample has two patients; the first has one study holding two series and two
            // images.
            Assert.Equal(2, patients.Count);
            Assert.Equal("DOE, JOHN", patients[0].GetPatientName());
            Assert.Equal("1001", patients[0].GetPatientNumber());
            Assert.Equal(1, patients[0].GetStudyCount());
            Assert.Equal(2, patients[0].GetSeriesCount());
            Assert.Equal(2, patients[0].GetImageCount());

            StudyDirRec study = directory.GetStudyList()[0];
            Assert.Equal("20240115", study.GetStudyDate());
            Assert.Equal("101500", study.GetStudyTime());
            Assert.Equal("ACC1001", study.GetAccessionNumber());
            Assert.Equal("S1", study.GetStudyID());
            // This study's series have modalities US and SR, each joined once with a backslash by
            // the StudyDirRec constructor.
            Assert.Equal("US\\SR", study.GetModalities());
            Assert.Equal(2, study.GetImageCount());
            Assert.Equal(1, study.GetSRCount());
            // The study's one SR is not a report that SR_GetSRType marks, so this count stays 0.
            Assert.Equal(0, study.GetKinetDxReportCount());

            List<SeriesDirRec> series = directory.GetSeriesList();
            // The series list spans both patients.
            Assert.Equal(4, series.Count);
            Assert.Equal("US", series[0].GetModality());
            Assert.Equal("1", series[0].GetSeriesNumber());
            // GetNumberDicomObjects counts every child of the series, whatever its type.
            Assert.Equal(2, series[0].GetNumberDicomObjects());
            Assert.Equal("DOE, JOHN", series[1].GetPatientName());
            Assert.Equal("Echo Adult", series[1].GetStudyDescription());
            Assert.Equal(1, series[1].GetNumberSRs());
            // The SR path is that of the first SR child in the series.
            Assert.Equal(TestData.File("ECHOSR"), series[1].GetSRfilePath());

            Assert.Equal("SAMPLE", directory.GetDirName());
            // The display name is "/" followed by the name; the folder without a DICOMDIR further
            // down shows the same pattern with its folder name.
            Assert.Equal("/SAMPLE", directory.GetDisplayName());
            Assert.Equal(TestData.Studies, directory.GetRootPath());
            Assert.True(directory.IsFolder());
            Assert.True(directory.HasDICOMDIR());
            Assert.True(directory.IsCurrent());
            Assert.False(directory.IsDownloadFolder());
        }

        [Fact]
        public void CreateOrReplaceDirectoryWritesADicomdirForTheFolder()
        {
            // A temporary copy of the sample without its DICOMDIR, so writing a new one leaves the
            // shared data untouched.
            string folder = TestData.CopyWithoutDicomdir();
            try
            {
                DirectoriesMgr mgr = NewViewerMgr();
                // Writes a DICOMDIR named MYSTUDIES, and an imagesdc folder is expected inside the
                // folder.
                DicomDirectory created = mgr.CreateOrReplaceDirectory(folder, "MYSTUDIES", false);
                Assert.True(created.HasDICOMDIR());
                Assert.True(Directory.Exists(Path.Combine(folder, "imagesdc")));

                // A new manager reopens the folder, so the checks below read the written file; the
                // name given on creation comes back as the directory name.
                DicomDirectory reopened = NewViewerMgr().AddToFolderDirList(folder, false);
                Assert.Equal("MYSTUDIES", reopened.GetDirName());
                Assert.Equal(2, reopened.GetPatientList().Count);
                Assert.Equal("ROE, JANE", reopened.GetPatientList()[1].GetPatientName());
                Assert.Equal(2, reopened.GetStudyList()[1].GetSeriesCount());
                Assert.Equal(4, reopened.GetSeriesList().Count);
                Assert.Equal("Measurements", reopened.GetSeriesList()[0].GetSeriesDescription());
                // The referring physician comes from the study, which the SeriesDirRec constructor
                // reads from the series' parent.
                Assert.Equal("SMITH, ANNA", reopened.GetSeriesList()[0].GetReferringPhysician());
                Assert.Equal(Path.Combine(folder, "VASCSR"), reopened.GetSeriesList()[3].GetSRfilePath());

                // Reads the written DICOMDIR raw and, among the Directory Record Sequence
                // (0004,1220) items, takes the record whose Referenced File ID (0004,1500) is
                // TEXTSR.
                TDicomDataSet report = TDicomDataSet.ReadFile(Path.Combine(folder, "DICOMDIR")).GetItems(0x0004, 0x1220)
                    .Find(record => record.GetString(0x0004, 0x1500) == "TEXTSR");
                // That record must store Instance Number with VR IS and carry the report's Concept
                // Name Code Sequence with its code meaning.
                Assert.Equal("IS", report.GetElement(0x0020, 0x0013).fVR);
                Assert.Equal("Diagnostic Imaging Report", report.GetFirstItem(0x0040, 0xA043).GetString(0x0008, 0x0104));
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary copy is always removed.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RememberedFoldersComeBackFromTheRegistry()
        {
            string folder = TestData.CopyWithoutDicomdir();
            try
            {
                // Adds the folder with the second argument set to true, makes it both the staging
                // and the network directory, then saves everything to the registry.
                DirectoriesMgr mgr = new DirectoriesMgr(false, false, "", false);
                DicomDirectory directory = mgr.AddToFolderDirList(folder, true);
                mgr.SetStagingDir(directory);
                mgr.SetNetworkDir(directory);
                mgr.WriteFoldersToRegistry();

                // A second manager, given nothing else, finds the folder and both roles again, so
                // they can only come from what was written.
                DirectoriesMgr next = new DirectoriesMgr(false, false, "", false);
                Assert.Contains(next.GetFolderDirList(), dir => dir.GetRootPath() == folder);
                Assert.Equal(folder, next.GetStagingDir().GetRootPath());
                Assert.Equal(folder, next.GetNetworkDir().GetRootPath());

                // next was built before the folder was deleted, yet the test expects its list to
                // leave out folders that no longer exist on disk.
                Directory.Delete(folder, true);
                Assert.DoesNotContain(next.GetFolderDirList(), dir => dir.GetRootPath() == folder);
            }
            finally
            {
                // Removes the registry subtree the managers wrote under for the current user;
                // false means a missing key raises no error.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\IxteVik", false);
                // The folder may already be gone, because the test deleted it earlier.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public unsafe void RecordsLeadToTheirStudyPatientFilesAndSizes()
        {
            DicomDirectory directory = NewViewerMgr().AddToFolderDirList(TestData.Studies, false);
            SeriesDirRec series = directory.GetSeriesList()[0];

            StudyDirRec study = series.GetStudyDirRec();
            Assert.Equal("1.2.826.0.1.3680043.9.7001.1", study.GetStudyUID());
            PatientDirRec patient = null;
            // On a study, GetPatientDirRec reports success as a bool and hands the record back
            // through ref; on a series it returns the record directly.
            Assert.True(study.GetPatientDirRec(ref patient));
            Assert.Equal("1001", patient.GetPatientNumber());
            Assert.Equal("DOE, JOHN", series.GetPatientDirRec().GetPatientName());

            // Series disk space is in kilobytes rounded up: files of 1500 and 700 bytes make 2200,
            // and (2200 + 1023) / 1024 gives 3.
            long bytes = new FileInfo(TestData.File("IMG1")).Length + new FileInfo(TestData.File("IMG2")).Length;
            Assert.Equal((int)((bytes + 1023) / 1024), series.GetDiskSpace());

            // The record is built from the directory's pointer for the sample's second image,
            // which this instance UID names.
            ImageDirRec image = new ImageDirRec(directory.GetUmImage("1.2.826.0.1.3680043.9.7001.1.1.2"), directory);
            Assert.Equal(2, image.GetImageNumber());
            Assert.Equal(TestData.File("IMG2"), image.GetImagePath());
            Assert.Equal(1, image.GetDiskSpaceInKBytes());

            StructReportDirRec report = new StructReportDirRec(directory.GetUmSR("1.2.826.0.1.3680043.9.7001.1.2.1"), directory);
            Assert.Equal(TestData.File("ECHOSR"), report.GetSRPath());
            Assert.False(report.IsKinetDxReport());

            Assert.True(directory.IsSeriesInDirectory(series.GetSeriesUID()));
            // A series UID that is not in the directory is not found.
            Assert.False(directory.IsSeriesInDirectory("1.2.3"));
            Assert.True(directory.GetFileSpaceUsed() > 0);
            Assert.True(directory.GetAvailableSpace() > 0);

            string folder = TestData.CopyWithoutDicomdir();
            try
            {
                DicomDirectory created = NewViewerMgr().CreateOrReplaceDirectory(folder, "SCRATCH", false);
                // The image number is set on a scratch DICOMDIR. A fresh manager then reads the
                // folder again and sees 7, which shows the change reached the file.
                Assert.True(new ImageDirRec(created.GetUmImage(image.GetInstanceUID()), created).SetImageNumber(7));
                DicomDirectory reopened = NewViewerMgr().AddToFolderDirList(folder, false);
                Assert.Equal(7, new ImageDirRec(reopened.GetUmImage(image.GetInstanceUID()), reopened).GetImageNumber());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DirectoryStatusFollowsItsSettingsAndCloseAndDisposeReleaseIt()
        {
            string folder = TestData.CopyWithoutDicomdir();
            try
            {
                DirectoriesMgr mgr = NewViewerMgr();
                DicomDirectory directory = mgr.AddToFolderDirList(folder, false);
                // Without a DICOMDIR the directory still opens, but it has no records.
                Assert.False(directory.HasDICOMDIR());
                Assert.Empty(directory.GetPatientList());
                Assert.Equal("/" + Path.GetFileName(folder), directory.GetDisplayName());
                // The IC_transfers subfolder is created only after the directory was added, and
                // the test expects IsDownloadFolder to notice it.
                Directory.CreateDirectory(Path.Combine(folder, "IC_transfers"));
                Assert.True(directory.IsDownloadFolder());

                directory.SetRemovable(true);
                Assert.True(directory.IsRemovable());
                Assert.True(directory.OpenForUpdating());
                directory.SetWritable(false);
                // The directory opened for updating until it was made read-only; after
                // SetWritable(false) it no longer does.
                Assert.False(directory.OpenForUpdating());

                directory.CreateDICOMDIR();
                Assert.True(directory.IsCurrent());
                directory.ForceRefresh();
                // CreateDICOMDIR leaves the directory current, and ForceRefresh then marks it as
                // not current.
                Assert.False(directory.IsCurrent());
                directory.CloseFile();
                directory.ClearAllDirectoryRecords();
                Assert.Empty(directory.GetSeriesList());

                directory.Dispose();
                // Dispose also takes the directory off its manager's folder list.
                Assert.DoesNotContain(directory, mgr.GetFolderDirList());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DrivesListOnlyTheReadyAndAllowedOnes()
        {
            DirectoriesMgr mgr = new DirectoriesMgr(false, false, "", false);
            List<AvailableDrive> drives = mgr.GetAvailableDriveList();
            // The default manager lists the "/" drive and only drives whose DriveInfo is ready.
            Assert.Contains(drives, drive => drive.GetDriveLetter() == "/");
            Assert.All(drives, drive => Assert.True(drive.GetDriveInfo().IsReady));

            string folder = TestData.CopyWithoutDicomdir();
            try
            {
                File.Copy(TestData.File("DICOMDIR"), Path.Combine(folder, "DICOMDIR"));
                DicomDirectory volume = mgr.AddToDirList(folder);
                // With the sample DICOMDIR copied in, AddToDirList opens the folder as a volume on
                // the "/" drive; the volume can be updated and is not removable.
                Assert.Equal("/", volume.GetDriveInfo().Name);
                Assert.True(volume.OpenForUpdating());
                Assert.False(volume.IsRemovable());
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            List<AvailableDrive> viewerDrives = NewViewerMgr().GetAvailableDriveList();
            Assert.Single(viewerDrives);
            Assert.Equal("/", viewerDrives[0].GetDriveLetter());

            // No drive root is named Q:\ here, so QueryVolumeInformation finds no ready DriveInfo
            // for that root and leaves isReady false.
            TAvailableDrive noDrive = new TAvailableDrive((sbyte)'Q', 3);
            Assert.False(noDrive.IsReady());
            Assert.False(noDrive.IsRemovable());
        }

        [Fact]
        public void WithoutARecorderOrLicenceKeyNothingIsBurnedOrLicensed()
        {
            using (WritableCdDvd writableCd = new WritableCdDvd())
            {
                // CCDBurn.HasRecorder and the TUSBLicenseInfo read and write methods all return 0,
                // and every check here is expected to be false; the using blocks dispose both
                // wrappers.
                Assert.False(writableCd.CanBurnCDs());
            }
            using (USBLicenseInfo licenseInfo = new USBLicenseInfo())
            {
                Assert.False(licenseInfo.ReadLicenseInfoFromUSB());
                Assert.False(licenseInfo.WriteLicenseInfoToUSB());
            }
        }
    }
}
