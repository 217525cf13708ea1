using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace JalviTo
{
    public partial class StructuredReportIOD
    {
        /// <summary>
        ///  Parses the SR document of a data set; a data set of another SOP class is not a valid SR.
        /// </summary>
        public unsafe StructuredReportIOD(TDicomDataSet* dicomDataSet)
        {
            // Initialize clears the data set pointer, so it must run before the assignment.
            Initialize();
            umDicomDataSet = dicomDataSet;
            // Any other SOP class skips parsing and leaves the report invalid.
            if (GetAttribute(0x0008, 0x0016, 65, "").StartsWith("1.2.840.10008.5.1.4.1.1.88."))
            {
                fIsValidSR = ParseSR();
            }
        }

        /// <summary>
        ///  The attribute's text, at most maxLength characters, or defaultValue where it is absent.
        /// </summary>
        public unsafe string GetAttribute(int group, int element, int maxLength, string defaultValue)
        {
            // defaultValue must not be null when the attribute may be absent, since its length is
            // read.
            string result = Module1.Get<TDicomDataSet>(umDicomDataSet).GetString(group, element) ?? defaultValue;
            if (result.Length > maxLength)
            {
                result = result.Substring(0, maxLength);
            }
            return result;
        }

        /// <summary>
        ///  The Content Date and Time; DateTime.MinValue where the date is absent.
        /// </summary>
        public ValueType GetSRDateTime()
        {
            DateTime result = DateTime.MinValue;
            // The time is padded to HHmmss and fractions are cut: "0930" becomes "093000", and
            // "123045.5" becomes "123045".
            string time = GetAttribute(0x0008, 0x0033, 6, "").PadRight(6, '0');
            // A failed parse leaves result at default(DateTime), which equals DateTime.MinValue.
            DateTime.TryParseExact(GetAttribute(0x0008, 0x0023, 8, "") + time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            return result;
        }

        /// <summary>
        ///  The document title from the Concept Name Code Sequence, and the template type from its code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ParseConceptNameCodeSequence()
        {
            bool result = false;
            TDicomDataSet conceptName = Module1.Get<TDicomDataSet>(umDicomDataSet).GetFirstItem(0x0040, 0xA043);
            if (conceptName != null)
            {
                // The title is set first because SetSRTemplateType reads it for the CARDIAC CATH
                // check.
                fSRDocumentTitle = conceptName.GetString(0x0008, 0x0104) ?? "";
                SetSRTemplateType(conceptName.GetString(0x0008, 0x0100) ?? "", conceptName.GetString(0x0008, 0x0102) ?? "", GetAttribute(0x0008, 0x0016, 65, ""));
                result = true;
            }
            return result;
        }

        /// <summary>
        ///  The root CONTAINER content item and the tree below it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ParseContentTree()
        {
            bool result = false;
            if (GetAttribute(0x0040, 0xA040, 16, "") == "CONTAINER")
            {
                // The root item always gets node number "1".
                fRootContentItem = new SRContainerContentItem(umDicomDataSet, "1");
                result = true;
            }
            return result;
        }
    }
}
