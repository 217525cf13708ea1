/*
 * Manages a DICOM directory by reaching its native object through fUmDicomDirectory, a pointer
 * made by Module1.New. Each accessor first checks IsValid, which depends only on that pointer
 * being non-null, and otherwise returns an empty string or a null pointer. UpdateManagedLists
 * walks the patient, study and series tree and rebuilds three flat lists in depth-first order. The
 * GetUm methods search the same directory for a record by UID, all through GetUmDoc.
 */
using System;
using System.IO;

namespace JalviTo
{
    public unsafe partial class DicomDirectory
    {
        /// <summary>
        ///  Opens the DICOM directory of a folder (isVolume false) or of a volume's root folder;
        ///  with create, writes its DICOMDIR first.
        /// </summary>
        public DicomDirectory(string directoryFullPath, DirectoriesMgr directoriesMgr, string dirTitle, bool create, bool isVolume)
            : this(isVolume ? (TDicomDirectory*)Module1.New(new TDicomDirectory(Path.Combine(directoryFullPath, "DICOMDIR"), dirTitle, create))
                            : (TDicomDirectory*)Module1.New(new TFolderDirectory(directoryFullPath, dirTitle, create)), directoriesMgr)
        {
        }

        public bool IsValid(ShowCaseError error)
        {
            bool result = fUmDicomDirectory != null;
            return result;
        }

        /// <summary>
        ///  Fills the patient, study and series lists from the directory's records.
        /// </summary>
        public void UpdateManagedLists()
        {
            // Clearing first means a repeated call replaces the lists instead of appending
            // duplicate records.
            fPatientList.Clear();
            fStudyList.Clear();
            fSeriesList.Clear();
            foreach (TDicomDoc patient in Module1.Get<TDicomDirectory>(fUmDicomDirectory).GetPatients())
            {
                // Each wrapper receives the record's native pointer and this directory.
                fPatientList.Add(new PatientDirRec((TPatientDoc*)patient.GetPointer(), this));
                foreach (TDicomDoc study in patient.fChildren)
                {
                    // Studies of every patient go into one list, and series of every study into
                    // another; only their order shows which parent they came from.
                    fStudyList.Add(new StudyDirRec((TStudyDoc*)study.GetPointer(), this));
                    foreach (TDicomDoc series in study.fChildren)
                    {
                        fSeriesList.Add(new SeriesDirRec((TSeriesDoc*)series.GetPointer(), this));
                    }
                }
            }
        }

        public string GetDirName()
        {
            string result = "";
            if (IsValid(fError))
            {
                result = Module1.Get<TDicomDirectory>(fUmDicomDirectory).GetTitle();
            }
            return result;
        }

        public void SetDirName(string dirName)
        {
            if (IsValid(fError))
            {
                Module1.Get<TDicomDirectory>(fUmDicomDirectory).SetTitle(dirName);
            }
        }

        /// <summary>
        ///  The root of the drive that holds the directory ("D:\", or "/" here).
        /// </summary>
        public string GetDrive()
        {
            // GetPathRoot of "C:\Images\Dir" gives "C:\"; a null root becomes "".
            string result = Path.GetPathRoot(GetFolderPath()) ?? "";
            return result;
        }

        public string GetFolderPath()
        {
            string result = "";
            if (IsValid(fError))
            {
                result = Module1.Get<TDicomDirectory>(fUmDicomDirectory).GetFolder();
            }
            return result;
        }

        /// <summary>
        /// Gives the same value as GetFolderPath.
        /// </summary>
        public string GetFullPath()
        {
            string result = GetFolderPath();
            return result;
        }

        public void CreateImageFolder(string folderName)
        {
            // CreateDirectory also makes any missing parent folders and does nothing when the
            // folder already exists.
            Directory.CreateDirectory(Path.Combine(GetRootPath(), folderName));
        }

        public TSeriesDoc* GetUmSeries(string seriesUID)
        {
            // (0020,000E) is the Series Instance UID, the element the TagGroup enum calls
            // dtSeriesUID.
            TSeriesDoc* result = (TSeriesDoc*)GetUmDoc(typeof(TSeriesDoc), 0x0020, 0x000E, seriesUID);
            return result;
        }

        public TStudyDoc* GetUmStudy(string studyUID)
        {
            // (0020,000D) is the Study Instance UID.
            TStudyDoc* result = (TStudyDoc*)GetUmDoc(typeof(TStudyDoc), 0x0020, 0x000D, studyUID);
            return result;
        }

        public TImageDoc* GetUmImage(string instanceUID)
        {
            // Image, raw data and SR records are all found by (0004,1511), the referenced SOP
            // instance UID of a directory record; they differ only in the kind passed to FindDoc.
            TImageDoc* result = (TImageDoc*)GetUmDoc(typeof(TImageDoc), 0x0004, 0x1511, instanceUID);
            return result;
        }

        public TRawDataDoc* GetUmRawData(string instanceUID)
        {
            TRawDataDoc* result = (TRawDataDoc*)GetUmDoc(typeof(TRawDataDoc), 0x0004, 0x1511, instanceUID);
            return result;
        }

        public TSR_Doc* GetUmSR(string instanceUID)
        {
            TSR_Doc* result = (TSR_Doc*)GetUmDoc(typeof(TSR_Doc), 0x0004, 0x1511, instanceUID);
            return result;
        }

        /// <summary>
        /// Returns the matching record's native pointer, or null when the directory is invalid or
        /// no record of that kind has that value at the tag.
        /// </summary>
        private void* GetUmDoc(Type kind, int group, int element, string uid)
        {
            void* result = null;
            if (IsValid(fError))
            {
                TDicomDoc doc = Module1.Get<TDicomDirectory>(fUmDicomDirectory).FindDoc(kind, group, element, uid);
                if (doc != null)
                {
                    result = doc.GetPointer();
                }
            }
            return result;
        }
    }
}
