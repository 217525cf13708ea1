/*
 * Shows in a tree only those SR sections whose content holds wall scores, and exports them as CSV
 * under wall score column headers. SetSR walks the report's top-level items and keeps each one
 * that IsMeasurementSection accepts and whose subtree has a wall score. Each kept item goes to
 * DisplaySRSection, and the whole tree is expanded once all are added. CSV export writes one
 * titled block per top-level node. Every other format goes to the base class.
 */
using System.IO;
using System.Windows.Forms;
using JalviTo;

namespace EvlatorControlLibrary
{
    /// <summary>
    ///  The wall motion sections of a cardiac SR: wall scores with their assessment scale, wall motion and morphology.
    /// </summary>
    public class CardiacWallMotionMeasurementTree : MeasurementTree
    {
        #region Public Methods

        public override void SetSR(StructuredReport inSR)
        {
            // The base stores the report in fSR before any sections are displayed.
            base.SetSR(inSR);
            StructuredReportIOD iod = inSR.GetIOD();

            // One item variable is filled by reference on each pass, while sectionEntry starts as
            // null for every item.
            SRContentItem item = null;
            int count = iod.GetContentItemCount();
            for (int i = 0; i < count; ++i)
            {
                SRCodedEntry sectionEntry = null;
                // The && chain short-circuits, so the recursive HasWallScores walk runs only for
                // items already taken as measurement sections.
                if (iod.GetContentItem(i, ref item) && IsMeasurementSection(item, ref sectionEntry) && HasWallScores(item))
                {
                    DisplaySRSection(item, sectionEntry);
                }
            }
            fTreeView.ExpandAll();
        }

        public override void Export(StreamWriter streamWriter, MeasurementControl.ExportFormat format)
        {
            if (format == MeasurementControl.ExportFormat.Format_CSV)
            {
                // The blank line is always written, but the column header only when at least one
                // section node exists.
                streamWriter.WriteLine(); // Blank line
                if (fTreeView.Nodes.Count > 0)
                {
                    streamWriter.WriteLine(SRInfoItem.GetWallScoreExportColumnHeaders());
                }
                foreach (TreeNode node in fTreeView.Nodes)
                {
                    streamWriter.WriteLine();
                    // Commas are removed so the section title stays a single CSV field.
                    streamWriter.WriteLine(node.Text.Replace(",", ""));
                    ExportToCsvFile(streamWriter, node);
                }
            }
            else
            {
                base.Export(streamWriter, format);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///  True when an item below holds an Assessment Scale, as wall scores do.
        /// </summary>
        private static bool HasWallScores(SRContentItem contentItem)
        {
            bool result = false;
            SRContentItem child = null;
            // Stops at the first match, or when GetContentItem returns false because there is no
            // child at index i.
            for (int i = 0; !result && contentItem.GetContentItem(i, ref child); i++)
            {
                SRCodedEntry entry = child.GetConceptNameCodedEntry();
                // Depth-first: a child counts if its own concept name is G-E048 in the SRT scheme
                // or any of its descendants holds that code.
                result = (entry != null && entry.GetCodeValue() == "G-E048" && entry.GetCodingSchemeDesignator() == "SRT") || HasWallScores(child);
            }
            return result;
        }

        #endregion
    }
}
