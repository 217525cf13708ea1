/*
 * Shows and exports a header with patient, study and institution details for a structured report.
 * SetDataSources clears every field, hands the report to SetSR, keeps the series record, fills the
 * patient and study fields from that record, and builds the institution line from the report's
 * IOD. The unsupported-document warning depends on the flag at that moment, so SetFullySupported
 * must be called before SetDataSources to affect it. EditCopyText and Export read the displayed
 * text rather than the sources, so they reflect the last SetDataSources call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JalviTo;

namespace EvlatorControlLibrary
{
    public partial class MeasurementHeader : MeasurementControl
    {
        // ----------------------------------------
        // ---------- private data ----------------
        // ----------------------------------------
        private JalviTo.SeriesDirRec fSeriesDirRec; // NOTE: Don't Dispose this
        /// <summary>
        /// Set to false in the constructor, so every SetDataSources call shows the warning until
        /// SetFullySupported(true) is called.
        /// </summary>
        private bool fTemplateFullySupported;

        // ----------------------------------------
        // ---------- public methods -------------
        // ----------------------------------------
        public MeasurementHeader()
        {
            InitializeComponent();
            fTemplateFullySupported = false;
        }
        /// <summary>
        /// The 'new' modifier hides the base member of the same name, so only calls made through a
        /// MeasurementHeader reference reach this setter.
        /// </summary>
        new public void SetFullySupported(bool templateFullySupported)
        {
             fTemplateFullySupported = templateFullySupported;         
        }

        // Called when putting up a new SR
        public void SetDataSources(JalviTo.StructuredReport inSR, JalviTo.SeriesDirRec inSeriesDirRec)
        {
            // Clearing first means a field whose source is null shows empty instead of the
            // previous report's value.
            fNameTextBox.Text = "";
            fPtnumTextBox.Text = "";
            fCurStudyTextbox.Text = "";
            fStudyDateTextBox.Text = "";
            fStudyTimeTextBox.Text = "";
            fInstitutionTextbox.Text = "";       
            fWarningTextBox.Text = "";
            
            this.SetSR(inSR);            
            // Held as a reference only; per the note above, this control must not dispose it.
            fSeriesDirRec = inSeriesDirRec;         

            JalviTo.StructuredReportIOD SRiod = null;

            if(inSR !=  null)
            {    
                SRiod = inSR.GetIOD();
            }

            if(fSeriesDirRec != null)
            {            
                fNameTextBox.Text = fSeriesDirRec.GetPatientName();
                fPtnumTextBox.Text = fSeriesDirRec.GetPatientNumber();
                fCurStudyTextbox.Text = fSeriesDirRec.GetStudyDescription();
                fStudyDateTextBox.Text = fSeriesDirRec.GetStudyDate();
                fStudyTimeTextBox.Text = fSeriesDirRec.GetStudyTime();
            }
            if(SRiod != null )
            {
                
                // Reads DICOM tag (0008,0080), Institution Name, taking at most 256 characters and
                // defaulting to "" when the attribute is absent.
                String Institution              = SRiod.GetAttribute(0x0008,0x0080, 256, "");
                String SrDocTitle               = SRiod.GetSRDocumentTitle( );
                
                String InstitutionLine = "";
                
                // Title "T" with institution "I" gives "T,  I"; if only one is present it is used
                // alone; if both are empty the line stays "".
                if(SrDocTitle != "" && Institution != "")
                    InstitutionLine = SrDocTitle + ",  " + Institution;
                else if (SrDocTitle == "" && Institution != "")
                    InstitutionLine = Institution;
                else if (SrDocTitle != "" && Institution == "")
                    InstitutionLine = SrDocTitle;                
                
                fInstitutionTextbox.Text = InstitutionLine;      
              
            }

            // Put a warning in the header if the document is unsupported
            if(fTemplateFullySupported == false)
            {
                // Set only here and cleared only at the top of this method, so a later change to
                // the flag shows up only on the next SetDataSources call.
                fWarningTextBox.Text = Properties.Resources.sUnsupportedSrWarning;
            }

        }

        public override void EditCopyText()
        {
            // Checks children in Controls order and copies the text of the first one that contains
            // focus; if none has focus, the clipboard is left unchanged. Passing true keeps the
            // data on the clipboard after the application exits.
            for (int iLoop = 0; iLoop < this.Controls.Count; iLoop++)
            {
                if (this.Controls[iLoop].ContainsFocus == true)
                {
                    String textItem = this.Controls[iLoop].Text;
                    Clipboard.SetDataObject(textItem, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes nothing for a format other than the three handled. The patient name and ID lines
        /// are always written; the institution, study and date lines are written only when their
        /// text is non-empty, and the time is appended to the date.
        /// </summary>
        public override void Export( System.IO.StreamWriter streamWriter, ExportFormat format)
        {
            if (format == ExportFormat.Format_CSV)
            {
                // Commas are removed from the values so each CSV line has exactly two columns, for
                // example "Date,<date> <time>".
                if (fInstitutionTextbox.Text.Length > 0)
                    streamWriter.WriteLine(Properties.Resources.sInstitutionName.Replace(",", "") + "," + fInstitutionTextbox.Text.Replace(",", ""));
                streamWriter.WriteLine(fNameLabel.Text + "," + fNameTextBox.Text.Replace(",", ""));
                streamWriter.WriteLine(fIDlabel.Text + "," + fPtnumTextBox.Text.Replace(",", ""));
                if (fCurStudyTextbox.Text.Length > 0)
                    streamWriter.WriteLine(fStudyLabel.Text.Replace(",", "") + "," + fCurStudyTextbox.Text.Replace(",", ""));
                if (fStudyDateTextBox.Text.Length > 0)
                    streamWriter.WriteLine(fDateLabel.Text.Replace(",", "") + "," + fStudyDateTextBox.Text.Replace(",", "") + " " + fStudyTimeTextBox.Text.Replace(",", ""));
            }
            else if (format == ExportFormat.Format_Text)
            {
                if (fInstitutionTextbox.Text.Length > 0)
                    streamWriter.WriteLine(fInstitutionTextbox.Text);
                String patientName = fNameTextBox.Text;
                // The space runs after each label line up the values in a column of plain text.
                streamWriter.WriteLine(fNameLabel.Text + ":       " + patientName);
                streamWriter.WriteLine(fIDlabel.Text + ":            " + fPtnumTextBox.Text);
                if (fCurStudyTextbox.Text.Length > 0)
                    streamWriter.WriteLine(fStudyLabel.Text + ":         " + fCurStudyTextbox.Text);
                if (fStudyDateTextBox.Text.Length > 0)
                    streamWriter.WriteLine(fDateLabel.Text + ":          " + fStudyDateTextBox.Text + " " + fStudyTimeTextBox.Text);
            }
            else if (format == ExportFormat.Format_rtf)
            {
                if (fInstitutionTextbox.Text.Length > 0)
                {
                    // Each line is a bold label followed by its value through RtfWriteLine; the
                    // institution line is followed by two blank lines.
                    this.RtfBold(streamWriter, fInstitutionTextbox.Text);
                    this.RtfWriteLine(streamWriter, "  ");
                    this.RtfWriteLine(streamWriter, "  ");
                }
                this.RtfBold(streamWriter, fNameLabel.Text);
                this.RtfWriteLine(streamWriter, "       " + fNameTextBox.Text);
                this.RtfBold(streamWriter, fIDlabel.Text);
                this.RtfWriteLine(streamWriter, "             " + fPtnumTextBox.Text);
                if (fCurStudyTextbox.Text.Length > 0)
                {
                    this.RtfBold(streamWriter, fStudyLabel.Text);
                    this.RtfWriteLine(streamWriter, "         " + fCurStudyTextbox.Text);
                }
                if (fStudyDateTextBox.Text.Length > 0)
                {
                    this.RtfBold(streamWriter, fDateLabel.Text);
                    this.RtfWriteLine(streamWriter, "           " + fStudyDateTextBox.Text + " " + fStudyTimeTextBox.Text);
                }
            }
        }



    }//public partial class MeasurementHeader
}
