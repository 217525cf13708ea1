/*
 * Builds, reads and rewrites a DICOMDIR, keeping its records as a tree of TDicomDoc objects under
 * fPatients. Reading keys the (0004,1220) items by file offset and follows the first-record,
 * next-record and lower-level offsets down from the header. Creating scans the folder, groups the
 * DICOM files into patient, study, series and instance records, and passes them to WriteDICOMDIR.
 * That method writes once to place the records, fills in the links, writes again and then reads
 * the file back, so the tree always comes from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JalviTo
{
    public enum DIRECTORY_KIND { dkVolumeDirectory, dkFolderDirectory };

    /// <summary>
    ///  A DICOMDIR: its patient, study, series and instance records, linked by their byte offsets.
    /// </summary>
    public unsafe class TDicomDirectory : TDicomFile
    {
        private const string kDirectoryStorage = "1.2.840.10008.1.3.10";
        private List<TDicomDoc> fPatients = new List<TDicomDoc>();
        private string fTitle;
        public bool fWritable;
        public bool fRemovable;

        public TDicomDirectory(string dicomdirPath, string title, bool create) : base(dicomdirPath)
        {
            // Set before CreateDICOMDIR runs, because that method writes fTitle as the File-set ID
            // (0004,1130); a null title becomes "".
            fTitle = title ?? "";
            fWritable = true;
            if (create)
            {
                CreateDICOMDIR();
            }
            else
            {
                // The base constructor has already read the file into fDataSet, so only the record
                // tree is built here.
                ReadRecords();
                if (fTitle.Length == 0)
                {
                    // An empty or null title falls back to the File-set ID stored in the file, or
                    // "" where it is absent.
                    fTitle = fDataSet.GetString(0x0004, 0x1130) ?? "";
                }
            }
        }

        public virtual DIRECTORY_KIND GetKind()
        {
            return DIRECTORY_KIND.dkVolumeDirectory;
        }

        public string GetFolder()
        {
            return Path.GetDirectoryName(fPath);
        }

        public string GetTitle()
        {
            return fTitle;
        }

        /// <summary>
        ///  Sets the File-set ID; a DICOMDIR already on disk is written again with it.
        /// </summary>
        public void SetTitle(string title)
        {
            fTitle = title ?? "";
            // Without a file on disk the title is only kept in memory; CreateDICOMDIR writes it
            // later.
            if (File.Exists(fPath))
            {
                fDataSet.SetString(0x0004, 0x1130, "CS", fTitle);
                RewriteDICOMDIR();
            }
        }

        /// <summary>
        ///  Sets the Instance Number of an image record; a DICOMDIR already on disk is written again with it.
        /// </summary>
        public void SetImageNumber(TDicomDoc image, int imageNumber)
        {
            // The number is stored as decimal text, so 7 becomes "7", in the record's own data
            // set, which RewriteDICOMDIR then writes out.
            image.fDataSet.SetString(0x0020, 0x0013, "IS", imageNumber.ToString());
            if (File.Exists(fPath))
            {
                RewriteDICOMDIR();
            }
        }

        public List<TDicomDoc> GetPatients()
        {
            return fPatients;
        }

        public IEnumerable<TDicomDoc> GetAllDocs()
        {
            foreach (TDicomDoc patient in fPatients)
            {
                foreach (TDicomDoc doc in patient.GetAllDocs())
                {
                    yield return doc;
                }
            }
        }

        /// <summary>
        ///  The record of a kind whose attribute holds the UID, or null.
        /// </summary>
        public TDicomDoc FindDoc(Type kind, int group, int element, string uid)
        {
            TDicomDoc result = null;
            foreach (TDicomDoc doc in GetAllDocs())
            {
                // Only the first match is kept, and the type must equal kind exactly. Because
                // GetString turns an absent attribute into "", a uid of "" matches records that
                // lack it.
                if (result == null && doc.GetType() == kind && doc.GetString(group, element) == uid)
                {
                    result = doc;
                }
            }
            return result;
        }

        public void ClearAllDirectoryRecords()
        {
            foreach (TDicomDoc patient in fPatients)
            {
                patient.FreePointers();
            }
            fPatients = new List<TDicomDoc>();
        }

        public bool OpenForUpdate()
        {
            bool result = fWritable && Directory.Exists(GetFolder());
            return result;
        }

        /// <summary>
        ///  Megabytes of the files that the records reference.
        /// </summary>
        public float GetFileSpace()
        {
            long bytes = 0;
            foreach (TDicomDoc patient in fPatients)
            {
                bytes += patient.GetItemSizeBytes();
            }
            // Example: 3,145,728 bytes gives 3.0; an empty directory gives 0.
            float result = bytes / (1024f * 1024f);
            return result;
        }

        /// <summary>
        ///  Megabytes free on the drive of the directory.
        /// </summary>
        public double GetAvailableSpace()
        {
            double result = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(GetFolder()))).AvailableFreeSpace / (1024.0 * 1024.0);
            return result;
        }

        public override void Dispose()
        {
            ClearAllDirectoryRecords();
            base.Dispose();
        }

        #region reading

        private void ReadRecords()
        {
            // Maps each record's byte offset to its data set, so that the offsets in the links can
            // be looked up.
            Dictionary<long, TDicomDataSet> records = new Dictionary<long, TDicomDataSet>();
            ClearAllDirectoryRecords();
            foreach (TDicomDataSet record in fDataSet.GetItems(0x0004, 0x1220))
            {
                records[record.fOffset] = record;
            }
            // (0004,1200) holds the offset of the first patient record; a value of 0 gives an
            // empty list.
            fPatients = ReadRecordChain(fDataSet.GetUInt(0x0004, 0x1200), null, records);
        }

        private List<TDicomDoc> ReadRecordChain(uint offset, TDicomDoc parent, Dictionary<long, TDicomDataSet> records)
        {
            List<TDicomDoc> result = new List<TDicomDoc>();
            TDicomDataSet record;
            // The chain stops at offset 0 or at an offset that matches no unread record.
            while (offset != 0 && records.TryGetValue(offset, out record))
            {
                // Removing the record first means a link back to an earlier record ends the chain
                // instead of looping forever.
                records.Remove(offset);
                TDicomDoc doc = TDicomDoc.Create(record.GetString(0x0004, 0x1430), record, this, parent);
                // A record of unknown type, or one whose in-use flag (0004,1410) is 0, is dropped
                // with everything below it, but its next-record link is still followed.
                if (doc != null && record.GetUInt(0x0004, 0x1410) != 0)
                {
                    doc.fChildren = ReadRecordChain(record.GetUInt(0x0004, 0x1420), doc, records);
                    result.Add(doc);
                }
                offset = record.GetUInt(0x0004, 0x1400);
            }
            return result;
        }

        #endregion

        #region writing

        /// <summary>
        ///  Writes a DICOMDIR for the DICOM files found under the directory's folder, then reads it back.
        /// </summary>
        public void CreateDICOMDIR()
        {
            string folder = GetFolder();
            List<TDicomDataSet> patients = new List<TDicomDataSet>();
            Dictionary<TDicomDataSet, List<TDicomDataSet>> children = new Dictionary<TDicomDataSet, List<TDicomDataSet>>();
            string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            // Sorting ordinally fixes the order in which records are created, and so the order of
            // siblings in the file.
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                TDicomDataSet dataSet = null;
                // Any file named DICOMDIR, in any letter case, is skipped.
                if (!string.Equals(Path.GetFileName(file), "DICOMDIR", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        dataSet = TDicomDataSet.ReadFile(file);
                    }
                    catch (Exception)
                    {
                        dataSet = null;
                    }
                }
                // Only files that have a SOP Instance UID (0008,0018) get records.
                if (dataSet != null && dataSet.GetString(0x0008, 0x0018) != null)
                {
                    // Records are matched by Patient ID, Study, Series and SOP Instance UID in
                    // turn; files that lack a key share one record, since an absent key compares
                    // as "".
                    TDicomDataSet patient = FindOrAddRecord(patients, children, "PATIENT", dataSet, 0x0010, 0x0020, new int[] { 0x00100010, 0x00100020 });
                    TDicomDataSet study = FindOrAddRecord(children[patient], children, "STUDY", dataSet, 0x0020, 0x000D,
                        new int[] { 0x00080020, 0x00080030, 0x00080050, 0x00080090, 0x00081030, 0x0020000D, 0x00200010 });
                    TDicomDataSet series = FindOrAddRecord(children[study], children, "SERIES", dataSet, 0x0020, 0x000E,
                        new int[] { 0x00080060, 0x00080070, 0x0008103E, 0x0020000E, 0x00200011 });
                    // A second file with the same SOP Instance UID reuses the existing record, and
                    // the settings below overwrite its file references with those of the later
                    // file.
                    TDicomDataSet instance = FindOrAddRecord(children[series], children, GetRecordType(dataSet), dataSet, 0x0008, 0x0018,
                        new int[] { 0x00080023, 0x00080033, 0x00200013, 0x00280008, 0x0040A043, 0x0040A491, 0x0040A493 });
                    // The Referenced File ID is the path below the folder with backslash
                    // separators, so folder /data and file /data/A/B/IM1 give A\B\IM1.
                    instance.SetString(0x0004, 0x1500, "CS", file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\'));
                    instance.SetString(0x0004, 0x1510, "UI", dataSet.GetString(0x0008, 0x0016));
                    instance.SetString(0x0004, 0x1511, "UI", dataSet.GetString(0x0008, 0x0018));
                    instance.SetString(0x0004, 0x1512, "UI", dataSet.fTransferSyntaxUID);
                }
            }

            List<TDicomDataSet> records = new List<TDicomDataSet>();
            // Flattens the tree into its stored order: each record is followed by all the records
            // below it.
            AddRecords(patients, children, records);
            TDicomDataSet dicomdir = new TDicomDataSet();
            dicomdir.SetString(0x0004, 0x1130, "CS", fTitle);
            // Zero placeholders make the link elements exist before the first write places the
            // records; LinkRecords then fills in the first and last patient offsets.
            dicomdir.SetUInt(0x0004, 0x1200, "UL", 0);
            dicomdir.SetUInt(0x0004, 0x1202, "UL", 0);
            dicomdir.SetUInt(0x0004, 0x1212, "US", 0);
            dicomdir.SetItems(0x0004, 0x1220, records);
            WriteDICOMDIR(dicomdir, patients, children);
        }

        /// <summary>
        ///  Writes the DICOMDIR once to place its records, links them by their offsets, writes it again and reads it back.
        /// </summary>
        private void WriteDICOMDIR(TDicomDataSet dicomdir, List<TDicomDataSet> patients, Dictionary<TDicomDataSet, List<TDicomDataSet>> children)
        {
            string instanceUID = NewUID();
            dicomdir.WriteFile(fPath, kDirectoryStorage, instanceUID);
            // The links are taken from the fOffset values set by the first write, so they hold
            // only if the second write keeps each record at the same offset.
            LinkRecords(dicomdir, patients, children);
            dicomdir.WriteFile(fPath, kDirectoryStorage, instanceUID);
            // Reloading the file and rebuilding the tree replaces every TDicomDoc, so any
            // references to the old records no longer belong to fPatients.
            Read();
            ReadRecords();
        }

        /// <summary>
        ///  Writes the records as they are in memory to the DICOMDIR again.
        /// </summary>
        private void RewriteDICOMDIR()
        {
            Dictionary<TDicomDataSet, List<TDicomDataSet>> children = new Dictionary<TDicomDataSet, List<TDicomDataSet>>();
            foreach (TDicomDoc doc in GetAllDocs())
            {
                // Rebuilds the parent-to-children map from the tree, so records that were dropped
                // while reading get no links.
                children[doc.fDataSet] = doc.fChildren.ConvertAll(child => child.fDataSet);
            }
            WriteDICOMDIR(fDataSet, fPatients.ConvertAll(patient => patient.fDataSet), children);
        }

        private static string GetRecordType(TDicomDataSet dataSet)
        {
            string sopClass = dataSet.GetString(0x0008, 0x0016) ?? "";
            string result = "IMAGE";
            // Structured-report SOP classes share this UID prefix and become SR DOCUMENT records.
            if (sopClass.StartsWith("1.2.840.10008.5.1.4.1.1.88."))
            {
                result = "SR DOCUMENT";
            }
            else if (sopClass == "1.2.840.10008.5.1.4.1.1.66")
            {
                result = "RAW DATA";
            }
            else if (!sopClass.StartsWith("1.2.840.10008."))
            {
                result = "PRIVATE";
            }
            return result;
        }

        private static TDicomDataSet FindOrAddRecord(List<TDicomDataSet> records, Dictionary<TDicomDataSet, List<TDicomDataSet>> children,
                                                     string recordType, TDicomDataSet dataSet, int group, int element, int[] keys)
        {
            string key = dataSet.GetString(group, element) ?? "";
            // Only the given sibling list is searched, so the same study UID under two patients
            // gives two study records.
            TDicomDataSet result = records.Find(record => (record.GetString(group, element) ?? "") == key);
            if (result == null)
            {
                result = new TDicomDataSet();
                result.SetUInt(0x0004, 0x1400, "UL", 0);
                // ReadRecordChain drops records whose in-use flag is 0, so new records get 0xFFFF.
                result.SetUInt(0x0004, 0x1410, "US", 0xFFFF);
                result.SetUInt(0x0004, 0x1420, "UL", 0);
                result.SetString(0x0004, 0x1430, "CS", recordType);
                result.CopyElement(dataSet, group, element);
                foreach (int tag in keys)
                {
                    // The high 16 bits are the group and the low 16 bits the element: 0x00080020
                    // gives (0008,0020).
                    result.CopyElement(dataSet, tag >> 16, tag & 0xFFFF);
                }
                records.Add(result);
                children[result] = new List<TDicomDataSet>();
            }
            return result;
        }

        private static void AddRecords(List<TDicomDataSet> siblings, Dictionary<TDicomDataSet, List<TDicomDataSet>> children, List<TDicomDataSet> records)
        {
            foreach (TDicomDataSet record in siblings)
            {
                records.Add(record);
                // Recursing right after each record gives pre-order: patient P, its study S, the
                // series of S and their instances, then the next study of P.
                AddRecords(children[record], children, records);
            }
        }

        private static void LinkRecords(TDicomDataSet dicomdir, List<TDicomDataSet> patients, Dictionary<TDicomDataSet, List<TDicomDataSet>> children)
        {
            if (patients.Count > 0)
            {
                // The first and last patient offsets go into (0004,1200) and (0004,1202); with no
                // patients both stay 0.
                dicomdir.SetUInt(0x0004, 0x1200, "UL", (uint)patients[0].fOffset);
                dicomdir.SetUInt(0x0004, 0x1202, "UL", (uint)patients[patients.Count - 1].fOffset);
            }
            LinkSiblings(patients, children);
        }

        private static void LinkSiblings(List<TDicomDataSet> siblings, Dictionary<TDicomDataSet, List<TDicomDataSet>> children)
        {
            for (int i = 0; i < siblings.Count; i++)
            {
                List<TDicomDataSet> lower = children[siblings[i]];
                // The last sibling gets a next offset of 0, which ends the chain in
                // ReadRecordChain.
                siblings[i].SetUInt(0x0004, 0x1400, "UL", i + 1 < siblings.Count ? (uint)siblings[i + 1].fOffset : 0);
                siblings[i].SetUInt(0x0004, 0x1420, "UL", lower.Count > 0 ? (uint)lower[0].fOffset : 0);
                LinkSiblings(lower, children);
            }
        }

        private static string NewUID()
        {
            // Forms a 2.25. UID from the first eight bytes of a new GUID, read as an unsigned
            // 64-bit number in decimal.
            string result = "2.25." + BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0).ToString();
            return result;
        }

        #endregion
    }

    /// <summary>
    ///  A folder of DICOM files, with or without a DICOMDIR in it.
    /// </summary>
    public class TFolderDirectory : TDicomDirectory
    {
        public TFolderDirectory(string folder, string title, bool create) : base(Path.Combine(folder, "DICOMDIR"), title, create)
        {
        }

        public override DIRECTORY_KIND GetKind()
        {
            return DIRECTORY_KIND.dkFolderDirectory;
        }

        public bool HasDICOMDIR()
        {
            bool result = File.Exists(fPath);
            return result;
        }
    }
}
