using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JalviTo
{
    /// <summary>
    ///  The native file specification: from offset 8 it holds the file's path as a NUL-terminated string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct FileSpec
    {
    }

    /// <summary>
    ///  A DICOM file and its data set.
    /// </summary>
    public unsafe class TDicomFile : IDisposable
    {
        protected string fPath;
        protected TDicomDataSet fDataSet;
        private FileSpec* fFileSpec;
        private TDicomDataSet* fDataSetPointer;
        private DateTime fReadTime;

        /// <summary>
        /// Reads at once, so a missing or non-DICOM file gives an object with an empty data set
        /// rather than an error.
        /// </summary>
        public TDicomFile(string path)
        {
            SetPath(path);
            Read();
        }

        /// <summary>
        /// Takes a data set that was already read, so the read time is taken here to match it.
        /// </summary>
        protected TDicomFile(string path, TDicomDataSet dataSet)
        {
            SetPath(path);
            fDataSet = dataSet;
            fReadTime = GetWriteTime();
        }

        /// <summary>
        ///  Opens a file as the kind its content names: an SR, an image or another DICOM file.
        /// </summary>
        public static TDicomFile Open(string path)
        {
            TDicomDataSet dataSet = File.Exists(path) ? TDicomDataSet.ReadFile(path) : null;
            TDicomFile result;
            // A missing or unreadable file still gives a plain TDicomFile, holding an empty data
            // set.
            if (dataSet == null)
            {
                result = new TDicomFile(path, new TDicomDataSet());
            }
            else if ((dataSet.GetString(0x0008, 0x0016) ?? "").StartsWith("1.2.840.10008.5.1.4.1.1.88."))
            {
                // A SOP Class UID (0008,0016) under this prefix marks a Structured Report. This
                // test runs before the pixel data test, so an SR that also holds (7FE0,0010) still
                // opens as TSRFile.
                result = new TSRFile(path, dataSet);
            }
            else if (dataSet.GetElement(0x7FE0, 0x0010) != null)
            {
                // Any other file that holds Pixel Data (7FE0,0010) opens as an image.
                result = new TImageFile(path, dataSet);
            }
            else
            {
                result = new TDicomFile(path, dataSet);
            }
            return result;
        }

        private void SetPath(string path)
        {
            // Layout: 8 zero bytes, then the path in the system default encoding, then one NUL. A
            // path of 10 bytes takes 8 + 10 + 1 = 19 bytes.
            byte[] bytes = Encoding.Default.GetBytes(path);
            fPath = path;
            fFileSpec = (FileSpec*)Marshal.AllocHGlobal(8 + bytes.Length + 1);
            for (int i = 0; i < 8; i++)
            {
                ((byte*)fFileSpec)[i] = 0;
            }
            Marshal.Copy(bytes, 0, (IntPtr)((byte*)fFileSpec + 8), bytes.Length);
            ((byte*)fFileSpec)[8 + bytes.Length] = 0;
        }

        private DateTime GetWriteTime()
        {
            // A missing file gives DateTime.MinValue, so IsCurrent stays true for as long as the
            // file stays missing.
            DateTime result = File.Exists(fPath) ? File.GetLastWriteTimeUtc(fPath) : DateTime.MinValue;
            return result;
        }

        /// <summary>
        ///  Reads the file again; a file that is missing or not DICOM gives an empty data set.
        /// </summary>
        public virtual void Read()
        {
            fDataSet = (File.Exists(fPath) ? TDicomDataSet.ReadFile(fPath) : null) ?? new TDicomDataSet();
            // A pointer handed out earlier is a GC handle. Retargeting it lets whoever holds that
            // pointer reach the new data set without getting a new pointer.
            if (fDataSetPointer != null)
            {
                GCHandle handle = GCHandle.FromIntPtr((IntPtr)fDataSetPointer);
                handle.Target = fDataSet;
            }
            fReadTime = GetWriteTime();
        }

        /// <summary>
        /// True while the last write time matches the one taken at the last Read or Close. Any
        /// write since then makes it false.
        /// </summary>
        public bool IsCurrent()
        {
            bool result = fReadTime == GetWriteTime();
            return result;
        }

        /// <summary>
        ///  The data set is read whole, so no file stays open: closing marks the file as read.
        /// </summary>
        public void Close()
        {
            fReadTime = GetWriteTime();
        }

        public FileSpec* GetFileSpecPtr()
        {
            return fFileSpec;
        }

        public TDicomDataSet* GetDataSetPointer()
        {
            if (fDataSetPointer == null)
            {
                // Made once only. Later Reads retarget it instead of replacing it.
                fDataSetPointer = (TDicomDataSet*)Module1.New(fDataSet);
            }
            return fDataSetPointer;
        }

        /// <summary>
        /// Both fields are set back to null, so calling Dispose a second time frees nothing again.
        /// </summary>
        public virtual void Dispose()
        {
            if (fDataSetPointer != null)
            {
                Module1.delete(fDataSetPointer);
                fDataSetPointer = null;
            }
            if (fFileSpec != null)
            {
                Marshal.FreeHGlobal((IntPtr)fFileSpec);
                fFileSpec = null;
            }
        }
    }

    /// <summary>
    ///  A DICOM file that holds a Structured Report.
    /// </summary>
    public class TSRFile : TDicomFile
    {
        public TSRFile(string path, TDicomDataSet dataSet) : base(path, dataSet)
        {
        }
    }

    /// <summary>
    ///  A DICOM file that holds an image.
    /// </summary>
    public class TImageFile : TDicomFile
    {
        public TImageFile(string path, TDicomDataSet dataSet) : base(path, dataSet)
        {
        }
    }
}
