/*
 * Reads identifying header values from one DICOM file, such as UIDs, dates, times, names and
 * numbers, through unmanaged objects held as raw pointers. The public constructor stores the path,
 * clears the SR and image flags and the three file pointers, and then calls OpenFile, so every
 * getter relies on the file having been opened at construction. Each getter casts a TagGroup group
 * and element to int and passes them to GetString, GetDate, GetTime or GetInt, returning the
 * result unchanged. Dispose(true) runs Uninitialize and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace JalviTo
{
    public partial class DicomFileInfo : IDisposable
    {
        private string fFilePath;
        /// <summary>
        /// Unmanaged pointer that the garbage collector does not track, like the three file
        /// pointers below.
        /// </summary>
        private unsafe TDicomDataSet* fDicomDataSet;
        /// <summary>
        /// Int32 flags rather than bool; the constructor starts both at 0 and IsSR and IsImage
        /// return them as they are.
        /// </summary>
        private Int32 fIsSR;
        private Int32 fIsImage;
        private unsafe TDicomFile* fDicomFile;
        private unsafe TImageFile* fImageFile;
        private unsafe TSRFile* fSRFile;

        private DicomFileInfo()
        {
            // Only runs Initialize, so the pointers and flags keep their default values of null
            // and 0.
            Initialize();
        }

        public unsafe DicomFileInfo(String dicomFile)
        {
            fFilePath = dicomFile;
            fIsSR = 0;
            fIsImage = 0;
            fDicomFile = null;
            fImageFile =  null;
            fSRFile = null;
            OpenFile();
        }

        public string GetUID()
        {
            // The third argument depends on the field: 64 for UIDs, descriptions and names, and 16
            // for study ID, accession number and modality.
            string strResult = GetString((int)(TagGroup.dgInstance), (int)(TagGroup.dtUID), 64);
            return strResult;
        }

        public ValueType GetContentDate()
        {
            // GetDate returns a boxed value or null. When the content date is missing, the study
            // date is returned instead, so a caller cannot tell which of the two it received.
            ValueType dtResult = GetDate((int)(TagGroup.dgImage), (int)(TagGroup.dtContentDate));
            if (null == dtResult)
            {
                dtResult = GetDate((int)(TagGroup.dgImage), (int)(TagGroup.dtStudyDate));
            }
            return dtResult;
        }

        public ValueType GetContentTime()
        {
            // Uses the same fallback as GetContentDate: content time first, then study time, each
            // passed with its own TagGroup length member.
            ValueType dtResult = GetTime((int)(TagGroup.dgImage), (int)(TagGroup.dtContentTime), (int)(TagGroup.dtContentTimeLen));
            if (dtResult == null)
                dtResult = GetTime((int)(TagGroup.dgImage), (int)(TagGroup.dtStudyTime), (int)(TagGroup.dtStudyTimeLen));
            return dtResult;
        }

        public string GetSeriesUID()
        {
            string strResult = GetString((int)(TagGroup.dgSeries), (int)(TagGroup.dtSeriesUID), 64);
            return strResult;
        }

        public string GetSeriesDescription()
        {
            string strResult = GetString((int)(TagGroup.dgImage), (int)(TagGroup.dtSeriesDescription), 64);
            return strResult;
        }

        public Int32 GetSeriesNumber()
        {
            Int32 intResult = GetInt((int)(TagGroup.dgSeries), (int)(TagGroup.dtSeriesNumber));
            return intResult;
        }

        public string GetStudyID()
        {
            string strResult = GetString((int)(TagGroup.dgStudy), (int)(TagGroup.dtStudyID), 16);
            return strResult;
        }

        public string GetStudyUID()
        {
            string strResult = GetString((int)(TagGroup.dgStudy), (int)(TagGroup.dtStudyUID), 64);
            return strResult;
        }

        public string GetStudyDescription()
        {
            string strResult = GetString((int)(TagGroup.dgImage), (int)(TagGroup.dtStudyDescription), 64);
            return strResult;
        }

        public ValueType GetStudyTime()
        {
            // Has no fallback and returns whatever GetTime gives, which may be null.
            ValueType dtResult = GetTime((int)(TagGroup.dgImage), (int)(TagGroup.dtStudyTime), (int)(TagGroup.dtStudyTimeLen));
            return dtResult;
        }

        public ValueType GetStudyDate()
        {
            ValueType dtResult = GetDate((int)(TagGroup.dgImage), (int)(TagGroup.dtStudyDate));
            return dtResult;
        }

         public ValueType GetPatientBirthDate()
        {
            ValueType dtResult = GetDate((int)(TagGroup.dgPatient), (int)(TagGroup.dtBirthDate));
            return dtResult;
        }

        public string GetAccessionNumber()
        {
            string strResult = GetString((int)(TagGroup.dgImage), (int)(TagGroup.dtAccessionNumber), 16);
            return strResult;
        }

        public string GetReferringPhysician()
        {
            string strResult = GetString((int)(TagGroup.dgImage), (int)(TagGroup.dtReferringPhysician), 64);
            return strResult;
        }

        public string GetModality()
        {
            string strResult = GetString((int)(TagGroup.dgImage), (int)(TagGroup.dtModality), 16);
            return strResult;
        }

        public Int32 GetImageNumber()
        {
            // Returns the instance number element from the series group.
            Int32 intResult = GetInt((int)(TagGroup.dgSeries), (int)(TagGroup.dtInstanceNumber));
            return intResult;
        }

        public Int32 GetNumberOfFrames()
        {
            Int32 intResult = GetInt((int)(TagGroup.dgPresentation), (int)(TagGroup.dtNumberOfFrames));
            return intResult;
        }

        public string GetPatientName()
        {
            string strResult = GetString((int)(TagGroup.dgPatient), (int)(TagGroup.dtPatientName), 64);
            return strResult;
        }

        public string GetPatientId()
        {
            string strResult = GetString((int)(TagGroup.dgPatient), (int)(TagGroup.dtPatientId), 64);
            return strResult;
        }

        public Int32 IsSR()
        {
            Int32 intReturn = fIsSR;
            return intReturn;
        }

        public Int32 IsImage()
        {
            Int32 intReturn = fIsImage;
            return intReturn;
        }

        void Initialize()
        {
           
         }

        /// <summary>
        /// Cleanup happens only when disposing is true; a call with false releases nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Uninitialize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
