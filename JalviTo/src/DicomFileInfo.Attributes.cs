using System;
using System.Globalization;

namespace JalviTo
{
    /// <summary>
    ///  DICOM groups (dg) and elements (dt) of the attributes that DicomFileInfo reads,
    ///  and the lengths of the times it reads (HHMMSS).
    /// </summary>
    public enum TagGroup
    {
        /// <summary>
        /// Several names share a value, such as dgInstance and dgImage at 0x0008, which an enum
        /// allows. Only the int casts are used.
        /// </summary>
        dgInstance = 0x0008, dgImage = 0x0008, dgPatient = 0x0010, dgSeries = 0x0020, dgStudy = 0x0020, dgPresentation = 0x0028,
        dtUID = 0x0018, dtStudyDate = 0x0020, dtContentDate = 0x0023, dtStudyTime = 0x0030, dtContentTime = 0x0033,
        dtAccessionNumber = 0x0050, dtModality = 0x0060, dtReferringPhysician = 0x0090, dtStudyDescription = 0x1030,
        dtSeriesDescription = 0x103E, dtPatientName = 0x0010, dtPatientId = 0x0020, dtBirthDate = 0x0030,
        dtStudyUID = 0x000D, dtSeriesUID = 0x000E, dtStudyID = 0x0010, dtSeriesNumber = 0x0011, dtInstanceNumber = 0x0013,
        /// <summary>
        /// dtContentTimeLen and dtStudyTimeLen are lengths, not tags. A length of 6 keeps the full
        /// HHMMSS.
        /// </summary>
        dtNumberOfFrames = 0x0008, dtContentTimeLen = 6, dtStudyTimeLen = 6
    }

    public partial class DicomFileInfo
    {
        private unsafe void OpenFile()
        {
            TDicomFile dicomFile = TDicomFile.Open(fFilePath);
            fDicomFile = (TDicomFile*)Module1.New(dicomFile);
            fDicomDataSet = dicomFile.GetDataSetPointer();
            if (dicomFile is TSRFile)
            {
                // fSRFile and fImageFile point at the same object as fDicomFile, so Uninitialize
                // deletes only fDicomFile.
                fSRFile = (TSRFile*)fDicomFile;
                fIsSR = 1;
            }
            if (dicomFile is TImageFile)
            {
                fImageFile = (TImageFile*)fDicomFile;
                fIsImage = 1;
            }
        }

        private unsafe void Uninitialize()
        {
            Module1.delete(fDicomFile);
            fDicomFile = null;
            fDicomDataSet = null;
            fSRFile = null;
            fImageFile = null;
        }

        /// <summary>
        ///  The attribute's text, at most maxLength characters; "" where it is absent.
        /// </summary>
        private unsafe string GetString(int group, int element, int maxLength)
        {
            // A null from the data set becomes "", so callers never see null.
            string result = Module1.Get<TDicomDataSet>(fDicomDataSet).GetString(group, element) ?? "";
            if (result.Length > maxLength)
            {
                result = result.Substring(0, maxLength);
            }
            return result;
        }

        private unsafe Int32 GetInt(int group, int element)
        {
            Int32 result = 0;
            // Trim removes DICOM space padding before parsing. An absent or non-numeric value
            // gives 0, because TryParse sets the out value to 0 on failure.
            Int32.TryParse(GetString(group, element, 16).Trim(), out result);
            return result;
        }

        /// <summary>
        ///  A DA attribute as a DateTime, or null where it is absent.
        /// </summary>
        private ValueType GetDate(int group, int element)
        {
            ValueType result = null;
            DateTime date;
            // Only exactly eight characters in yyyyMMdd form parse; any other text gives null.
            if (DateTime.TryParseExact(GetString(group, element, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                result = date;
            }
            return result;
        }

        /// <summary>
        ///  The first length characters of a TM attribute (HHMMSS) as a DateTime, or null where it is absent.
        /// </summary>
        private ValueType GetTime(int group, int element, int length)
        {
            ValueType result = null;
            DateTime time;
            string text = GetString(group, element, length);
            // The value is cut to length and must fill it. With length 6, "143005.25" reads as
            // 14:30:05, while "1430" gives null.
            if (text.Length == length && DateTime.TryParseExact(text, "HHmmss".Substring(0, length), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                // Only the time of day is kept, on the date of DateTime.MinValue.
                result = DateTime.MinValue.Add(time.TimeOfDay);
            }
            return result;
        }
    }
}
