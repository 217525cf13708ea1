using System;
using System.Collections.Generic;
using System.IO;

namespace JalviTo
{
    /// <summary>
    ///  One record of a DICOMDIR with the records below it.
    /// </summary>
    public unsafe class TDicomDoc
    {
        public TDicomDataSet fDataSet;
        public TDicomDoc fParent;
        public List<TDicomDoc> fChildren = new List<TDicomDoc>();
        public TDicomDirectory fDirectory;
        private void* fPointer;

        /// <summary>
        ///  The record of a type (0004,1430); a type that this program does not know gives null.
        /// </summary>
        public static TDicomDoc Create(string recordType, TDicomDataSet dataSet, TDicomDirectory directory, TDicomDoc parent)
        {
            // Each record type gets its own subclass so callers can test a record's kind with
            // "is", as the image count does.
            TDicomDoc result = null;
            switch (recordType)
            {
                case "PATIENT": result = new TPatientDoc(); break;
                case "STUDY": result = new TStudyDoc(); break;
                case "SERIES": result = new TSeriesDoc(); break;
                case "IMAGE": result = new TImageDoc(); break;
                case "SR DOCUMENT": result = new TSR_Doc(); break;
                case "RAW DATA": result = new TRawDataDoc(); break;
                case "PRIVATE": result = new TPrivateDoc(); break;
            }
            // An unknown type creates no object, so callers must skip a null result.
            if (result != null)
            {
                result.fDataSet = dataSet;
                result.fDirectory = directory;
                result.fParent = parent;
            }
            return result;
        }

        /// <summary>
        /// Made on first use and then reused, so every caller gets the same pointer until
        /// FreePointers clears it.
        /// </summary>
        public void* GetPointer()
        {
            if (fPointer == null)
            {
                fPointer = Module1.New(this);
            }
            return fPointer;
        }

        /// <summary>
        /// Children are freed before this record. The field is reset to null so a later GetPointer
        /// makes a new pointer.
        /// </summary>
        public void FreePointers()
        {
            foreach (TDicomDoc child in fChildren)
            {
                child.FreePointers();
            }
            Module1.delete(fPointer);
            fPointer = null;
        }

        /// <summary>
        ///  The path of the file that the record references (0004,1500), or "".
        /// </summary>
        public string GetFilePath()
        {
            string fileID = fDataSet.GetString(0x0004, 0x1500);
            string result = "";
            if (!string.IsNullOrEmpty(fileID))
            {
                // The file ID separates its parts with backslashes. They become this platform's
                // separator, and the path is taken relative to the DICOMDIR's folder. For example
                // "IMG\0001" becomes "IMG/0001" where the separator is a slash.
                result = Path.Combine(fDirectory.GetFolder(), fileID.Replace('\\', Path.DirectorySeparatorChar));
            }
            return result;
        }

        /// <summary>
        ///  The bytes of the referenced file, or of all the files below the record.
        /// </summary>
        public long GetItemSizeBytes()
        {
            long result = 0;
            string path = GetFilePath();
            // A missing file adds 0 instead of failing, so the total counts only files that exist.
            if (path.Length > 0 && File.Exists(path))
            {
                result = new FileInfo(path).Length;
            }
            foreach (TDicomDoc child in fChildren)
            {
                result += child.GetItemSizeBytes();
            }
            return result;
        }

        /// <summary>
        ///  A text attribute of the record, "" where it is absent.
        /// </summary>
        public string GetString(int group, int element)
        {
            string result = fDataSet.GetString(group, element) ?? "";
            return result;
        }

        /// <summary>
        ///  The record and all records below it, depth first.
        /// </summary>
        public IEnumerable<TDicomDoc> GetAllDocs()
        {
            // Preorder: the record comes before any of its children.
            yield return this;
            foreach (TDicomDoc child in fChildren)
            {
                foreach (TDicomDoc doc in child.GetAllDocs())
                {
                    yield return doc;
                }
            }
        }
    }

    public class TPatientDoc : TDicomDoc
    {
    }

    public class TStudyDoc : TDicomDoc
    {
    }

    public class TSeriesDoc : TDicomDoc
    {
    }

    public class TImageDoc : TDicomDoc
    {
    }

    public class TSR_Doc : TDicomDoc
    {
    }

    public class TRawDataDoc : TDicomDoc
    {
    }

    public class TPrivateDoc : TDicomDoc
    {
    }
}
