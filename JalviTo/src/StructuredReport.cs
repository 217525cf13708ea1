/*
 * Wraps a structured report read through native pointers and exposes its document attributes
 * through a managed StructuredReportIOD. Each accessor first checks IsValid, which needs a
 * non-null IOD that reports itself valid. When that check fails, the accessor returns a fixed
 * default: Unknown type, empty strings, DateTime.MinValue, or true for IsEmpty. Dispose(true)
 * releases the native PDF buffer and then calls FreeSRFile.
 */
using System;
using System.Runtime.InteropServices;
using ManagedUtilities;
using ManagedUtilities.Ex;
namespace JalviTo
{
    public partial class StructuredReport : IDisposable
    {
        public enum SRType { BasicTextSR = 7, CardiacCathSR = 6, USOBGynSR = 5, USVascularSR = 4, USPediatricCardiacSR = 3, USAdultCardiacSR = 2, NoTemplateSR = 1, Unknown = 0 };
        private string f_strPath;
        private int fPdfReportSize;
        private unsafe TDicomDirectory* f_umSrcDir;
        private unsafe sbyte* fPdfBuffer;
        private int fPdfBufLen;
        private unsafe TSRFile* f_umSrFile;
        private unsafe TDicomDataSet* f_umSrIod;
        private StructuredReportIOD fSrIod;

        /// <summary>
        /// Frees through Module1.free and then nulls the pointer, so a second call, or a Dispose
        /// after an earlier free, does nothing.
        /// </summary>
        private unsafe void FreePdfBuffer()
        {
            if (fPdfBuffer != null)
            {
                Module1.free(fPdfBuffer);
                fPdfBuffer = null;
            }
        }

        public int GetPdfKinetDxReportSize()
        {
            int result = fPdfReportSize;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValid()
        {
            bool result = false;
            if (fSrIod != null)
            {
                result = fSrIod.IsValid();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// An invalid report counts as empty, so callers that test only IsEmpty skip invalid
        /// reports as well.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            bool result = false;
            if (IsValid())
            {
                result = fSrIod.IsEmpty();
            }
            else
            {
                result = true;
            }
            return result;
        }

        public StructuredReportIOD GetIOD()
        {
            StructuredReportIOD result = null;
            if (IsValid())
            {
                result = fSrIod;
            }
            else
            {
                result = null;
            }
            return result;
        }

        public Enum GetSRType()
        {
            Enum result = null;
            if (IsValid())
            {
                result = fSrIod.GetSRType();
            }
            else
            {
                result = SRType.Unknown;
            }
            return result;
        }

        public string GetSRDocumentTitle()
        {
            string result = null;
            if (IsValid())
            {
                result = fSrIod.GetSRDocumentTitle();
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Returns ValueType, so on the invalid path the caller gets a boxed DateTime.MinValue
        /// rather than null.
        /// </summary>
        public ValueType GetSRDateTime()
        {
            ValueType result = null;
            if (IsValid())
            {
                result = fSrIod.GetSRDateTime();
            }
            else
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        /// Each of these attribute getters passes a group number, an element number and a length
        /// argument to StructuredReportIOD.GetAttribute, with an empty default. Each returns an
        /// empty string when the report is not valid.
        /// </summary>
        public string GetCompletionFlag()
        {
            string result = "";
            if (IsValid())
            {
                result = fSrIod.GetAttribute(0x40, 0xa491, 32, "");
            }
            return result;
        }

        public string GetVerificationFlag()
        {
            string result = "";
            if (IsValid())
            {
                result = fSrIod.GetAttribute(0x40, 0xa493, 32, "");
            }
            return result;
        }

        public string GetSRInstanceNumber()
        {
            string result = "";
            if (IsValid())
            {
                result = fSrIod.GetAttribute(0x20, 0x13, 32, "");
            }
            return result;
        }

        public string GetStudyUID()
        {
            string result = "";
            if (IsValid())
            {
                result = fSrIod.GetAttribute(0x20, 0xd, 65, "");
            }
            return result;
        }

        public string GetSeriesUID()
        {
            string result = "";
            if (IsValid())
            {
                result = fSrIod.GetAttribute(0x20, 0xe, 65, "");
            }
            return result;
        }

        /// <summary>
        /// Checks only that the IOD exists, not IsValid, so the instance UID is read even from a
        /// report whose IOD reports itself invalid.
        /// </summary>
        public string GetSRUID()
        {
            string result = "";
            if (fSrIod != null)
            {
                result = fSrIod.GetAttribute(0x8, 0x18, 65, "");
            }
            return result;
        }

        /// <summary>
        /// Clears the path, the size and the native pointers so that disposal code sees null for
        /// anything not yet loaded; fPdfBuffer and fPdfBufLen are not touched here.
        /// </summary>
        private unsafe void Initialize()
        {
            f_strPath = "";
            fPdfReportSize = 0;
            f_umSrcDir = null;
            f_umSrFile = null;
            f_umSrIod = null;
            fSrIod = null;
        }

        /// <summary>
        /// Native memory is released only when disposing is true; with false, nothing is freed
        /// here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                FreePdfBuffer();
                FreeSRFile();
            }
        }

        /// <summary>
        /// Runs the releasing path and tells the garbage collector that no finalization is needed
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
