/*
 * Opens a DICOM file as a structured report. It keeps a handle to the file and a pointer to its
 * data set, which StructuredReportIOD parses. FreeSRFile later drops both together.
 */
namespace JalviTo
{
    public partial class StructuredReport
    {
        /// <summary>
        ///  Loads the Structured Report of a DICOM file.
        /// </summary>
        public unsafe StructuredReport(string path)
        {
            TDicomFile srFile = null;
            Initialize();
            f_strPath = path;
            srFile = TDicomFile.Open(path);
            f_umSrFile = (TSRFile*)Module1.New(srFile);
            f_umSrIod = srFile.GetDataSetPointer();
            fSrIod = new StructuredReportIOD(f_umSrIod);
        }

        private unsafe void FreeSRFile()
        {
            Module1.delete(f_umSrFile);
            f_umSrFile = null;
            // f_umSrIod was taken from the same file, so it is cleared along with the file handle.
            f_umSrIod = null;
        }
    }
}
