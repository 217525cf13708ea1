/*
 * Base control that holds the report and a template-support flag, with empty Export and
 * EditCopyText hooks for derived controls to override. It also has RTF helpers that escape
 * backslashes and braces before wrapping text in a bold or italic group or ending it with a
 * paragraph mark.
 */
using System.IO;
using System.Windows.Forms;
using JalviTo;

namespace EvlatorControlLibrary
{
    /// <summary>
    ///  The base of the controls that show a Structured Report's measurements and export them.
    /// </summary>
    public class MeasurementControl : UserControl
    {
        public enum ExportFormat { Format_CSV, Format_Text, Format_rtf, Format_ETDRS };

        protected StructuredReport fSR;
        protected bool fFullySupported;

        public virtual void SetSR(StructuredReport inSR)
        {
            fSR = inSR;
        }

        public void SetFullySupported(bool templateFullySupported)
        {
            fFullySupported = templateFullySupported;
        }

        /// <summary>
        /// By default nothing is written, for any format.
        /// </summary>
        public virtual void Export(StreamWriter streamWriter, ExportFormat format)
        {
        }

        public virtual void EditCopyText()
        {
        }

        protected void RtfBold(StreamWriter streamWriter, string text)
        {
            streamWriter.Write("{\\b " + RtfEscape(text) + "}");
        }

        protected void RtfItalic(StreamWriter streamWriter, string text)
        {
            streamWriter.Write("{\\i " + RtfEscape(text) + "}");
        }

        protected void RtfWriteLine(StreamWriter streamWriter, string text)
        {
            streamWriter.WriteLine(RtfEscape(text) + "\\par");
        }

        private static string RtfEscape(string text)
        {
            // Backslashes must be escaped first. Otherwise the backslashes added before braces
            // would be doubled: "a{b" gives "a\{b", but the reverse order gives "a\\{b".
            string result = text.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            return result;
        }
    }
}
