/*
 * Drives the measurement controls with sample structured reports. It covers the header and its
 * support warning, and the cardiac, vascular, basic and wall motion trees with their nodes,
 * labels, values and modifiers. It also checks their text, CSV, RTF and ETDRS exports by
 * substring. The last test covers type-ahead row selection in EvlatorDataGridView. Export runs a
 * control's export into memory and returns the text, and Root fetches a top-level content item of
 * a report by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvlatorControlLibrary;
using JalviTo;
using Xunit;

namespace ShowCase.Tests
{
    public class MeasurementTests
    {
        private static string Export(MeasurementControl control, MeasurementControl.ExportFormat format)
        {
            // Disposing the StreamWriter flushes the export into the MemoryStream. ToArray still
            // works after the stream is closed, and UTF-8 decoding matches StreamWriter's default
            // encoding.
            MemoryStream stream = new MemoryStream();
            using (StreamWriter writer = new StreamWriter(stream))
            {
                control.Export(writer, format);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static SRContentItem Root(StructuredReport sr, int index)
        {
            // GetContentItem returns the item through ref and reports success, so a bad index
            // fails the test here instead of yielding null.
            SRContentItem item = null;
            Assert.True(sr.GetIOD().GetContentItem(index, ref item));
            return item;
        }

        [Fact]
        public void HeaderShowsTheSeriesAndReportAndWarnsWhenUnsupported()
        {
            // Series index 1 in the sample directory is the series holding the echo SR.
            DicomDirectory directory = new DirectoriesMgr(false, true, "/", false).AddToFolderDirList(TestData.Studies, false);
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            using (MeasurementHeader header = new MeasurementHeader())
            {
                header.SetDataSources(sr, directory.GetSeriesList()[1]);
                // Unless the header is marked fully supported, setting the data sources shows this
                // warning.
                Assert.Equal("This report type is not fully supported: some measurements may not be shown.", header.Controls.Find("fWarningTextBox", true)[0].Text);

                string text = Export(header, MeasurementControl.ExportFormat.Format_Text);
                Assert.Contains("Adult Echocardiography Procedure Report", text);
                Assert.Contains("Patient:       DOE, JOHN", text);
                Assert.Contains("Pt ID:            1001", text);
                Assert.Contains("Study:         Echo Adult", text);
                // The date line joins the study date and study time from the series record with a
                // single space.
                Assert.Contains("Date:          20240115 101500", text);

                string csv = Export(header, MeasurementControl.ExportFormat.Format_CSV);
                Assert.Contains("Institution Name,Adult Echocardiography Procedure Report", csv);
                // In CSV the patient name appears without its comma, so it stays one field.
                Assert.Contains("Patient,DOE JOHN", csv);
                // RTF export sets the label in bold with {\b ...} and ends the line with \par.
                Assert.Contains("{\\b Patient}       DOE, JOHN\\par", Export(header, MeasurementControl.ExportFormat.Format_rtf));

                // Marking the report fully supported and passing a null series clears the warning.
                header.SetFullySupported(true);
                header.SetDataSources(sr, null);
                Assert.Equal("", header.Controls.Find("fWarningTextBox", true)[0].Text);
            }
        }

        [Fact]
        public void CardiacTreeShowsSectionsWithDictionaryAbbreviationsAndModifiers()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            using (CardiacMeasurementTree tree = new CardiacMeasurementTree())
            {
                tree.SetSR(sr);
                TreeNodeCollection sections = tree.TreeViewControl.Nodes;
                Assert.Equal(new[] { "Left Ventricle", "Aortic Valve", "Left Ventricle Myocardium" }, new[] { sections[0].Text, sections[1].Text, sections[2].Text });

                TreeNode group = sections[0].Nodes[0];
                Assert.Equal("Measurement Group", group.Text);
                Assert.Equal(4, group.Nodes.Count);
                // Each measurement node carries its SRInfoItem in Tag, which supplies the label,
                // value, units and modifiers.
                SRInfoItem lvidd = (SRInfoItem)group.Nodes[1].Tag;
                Assert.Equal("LVIDd 2D", lvidd.GetAbbreviatedLabel());
                // The value string starts with a space, then the number and the units.
                Assert.Equal(" 4.8123 cm", lvidd.GetValueWithUnits());
                Assert.Equal("2D mode, Mean", lvidd.GetModifiers());
                Assert.Equal("LVIDs", ((SRInfoItem)group.Nodes[2].Tag).GetAbbreviatedLabel());
                Assert.Equal("Antegrade Flow", ((SRInfoItem)sections[1].Nodes[0].Nodes[0].Tag).GetModifiers());

                string csv = Export(tree, MeasurementControl.ExportFormat.Format_CSV);
                Assert.Contains(SRInfoItem.GetCardiacExportColumnHeaders(), csv);
                // A cardiac CSV row starts with label, value and units. Mean and 2D mode follow in
                // separate columns, in the reverse of the modifier string's order. As the AV Vmax
                // row shows, flow direction sits in the seventh column.
                Assert.Contains("LVIDd 2D,4.8123,cm,Mean,2D mode,,,,,,,", csv);
                Assert.Contains("AV Vmax,1.2,m/s,,,,Antegrade Flow,,,,,", csv);
                // Text export indents a measurement by five spaces and puts value, units and
                // modifiers after the label.
                Assert.Contains("     LVIDd 2D 4.8123 cm, 2D mode, Mean", Export(tree, MeasurementControl.ExportFormat.Format_Text));
            }

            // in the constructed sections, a pulmonary venous section (its group unnamed) comes before the shunt section
            using (StructuredReport sr = new StructuredReport(TestData.Report("ECHOSR2")))
            using (CardiacMeasurementTree tree = new CardiacMeasurementTree())
            {
                tree.ConstructSectionNodes();
                tree.SetSR(sr);
                TreeNodeCollection sections = tree.TreeViewControl.Nodes;
                Assert.Equal(new[] { "Pulmonary Venous Structure", "Cardiac Shunt Study" }, new[] { sections[0].Text, sections[1].Text });
            }
        }

        [Fact]
        public void VascularTreeShowsVascularAndUserDefinedSections()
        {
            string findSite = "", laterality = "", sectionName = "";
            List<SRContainerContentItem> groups = new List<SRContainerContentItem>();
            List<SRContentItem> measurements = new List<SRContentItem>();
            SRCodedEntry sectionEntry = null;
            using (StructuredReport sr = new StructuredReport(TestData.File("VASCSR")))
            using (VascularMeasurementTree tree = new VascularMeasurementTree())
            {
                tree.SetSR(sr);
                // Root item 0 is a vascular section. The call fills the finding site, laterality,
                // groups and measurements lists, and the section's coded entry through ref. The
                // test then passes all of them straight to DisplayVascularSection.
                Assert.True(tree.IsVascularMeasurementSection(Root(sr, 0), ref findSite, ref laterality, ref groups, ref measurements, ref sectionEntry));
                Assert.Equal("Common Carotid Artery", findSite);
                Assert.Equal("Right", laterality);
                tree.DisplayVascularSection(groups, measurements, findSite, laterality, sectionEntry);
                // Root item 1 is not vascular but is a user-defined section, whose name comes back
                // through sectionName.
                Assert.False(tree.IsVascularMeasurementSection(Root(sr, 1), ref findSite, ref laterality, ref groups, ref measurements, ref sectionEntry));
                Assert.True(tree.IsUserDefinedMeasurementSection(Root(sr, 1), ref sectionName));
                tree.DisplayUserDefinedSection(Root(sr, 1), sectionName);

                // ETDRS export heads a group with its name and laterality and lists each
                // measurement as label, value and units; the unitless RI shows "1" as its units.
                string etdrs = Export(tree, MeasurementControl.ExportFormat.Format_ETDRS);
                Assert.Contains("Measurement Group Right", etdrs);
                Assert.Contains("PSV,85.1235,cm/s,", etdrs);
                Assert.Contains("Common Carotid Artery Right", etdrs);
                Assert.Contains("RI,0.7,1,", etdrs);
                Assert.Contains("Plaque Length,1.5,cm,", etdrs);
                Assert.Contains("     EDV 25.5 cm/s", Export(tree, MeasurementControl.ExportFormat.Format_Text));
            }

            // unnamed containers, a group with a label and laterality before one without, a comment of three lines
            using (StructuredReport sr = new StructuredReport(TestData.Report("VASCSR2")))
            using (VascularMeasurementTree tree = new VascularMeasurementTree())
            {
                tree.SetSR(sr);
                // groups still holds the first report's groups and is passed by ref again, so it
                // is emptied first and Assert.Single counts only this report's groups.
                groups.Clear();
                Assert.True(tree.IsVascularMeasurementSection(Root(sr, 0), ref findSite, ref laterality, ref groups, ref measurements, ref sectionEntry));
                Assert.Single(groups);
                Assert.True(tree.IsUserDefinedMeasurementSection(Root(sr, 1), ref sectionName));
                tree.DisplayUserDefinedSection(Root(sr, 1), sectionName);
                TreeNodeCollection nodes = tree.TreeViewControl.Nodes;
                // A group node shows its name, then its label and laterality when present,
                // separated by commas; a group with neither keeps a trailing comma and space.
                Assert.Equal("Measurement Group, Plaque 1, Left", nodes[0].Text);
                Assert.Equal("Plaque Length", nodes[0].Nodes[0].Nodes[0].Text);
                Assert.Equal("Measurement Group, ", nodes[1].Text);
                // The three comment lines become separate child nodes, and the first and last of
                // them are checked.
                Assert.Equal(new[] { "Calcified.", "No ulceration." }, new[] { nodes[1].Nodes[1].Nodes[0].Text, nodes[1].Nodes[1].Nodes[nodes[1].Nodes[1].Nodes.Count - 1].Text });
            }
        }

        [Fact]
        public void MeasurementTreeShowsTheContentsOfABasicTextReport()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("TEXTSR")))
            using (MeasurementTree tree = new MeasurementTree())
            {
                tree.SetSR(sr);
                for (int i = 0; i < sr.GetIOD().GetContentItemCount(); i++)
                {
                    // Each top-level content item is displayed in turn before the nodes are
                    // inspected.
                    tree.DisplayContents(Root(sr, i));
                }
                TreeNode findings = tree.TreeViewControl.Nodes[0];
                Assert.Equal("Findings", findings.Text);
                Assert.Equal("Finding", findings.Nodes[0].Text);
                Assert.Equal("Normal carotid flow. No plaque seen.", findings.Nodes[0].Nodes[0].Text);
                Assert.Equal("Impression", tree.TreeViewControl.Nodes[1].Nodes[0].Text);

                string text = Export(tree, MeasurementControl.ExportFormat.Format_Text);
                // Text export indents by five spaces per level below the top, so the finding text
                // two levels down has ten spaces.
                Assert.Contains("          Normal carotid flow. No plaque seen.", text);
                Assert.Contains("     Person Observer Name ROE^RICHARD", text);
                // RTF keeps the same indent inside the bold group.
                Assert.Contains("{\\b      Finding}\\par", Export(tree, MeasurementControl.ExportFormat.Format_rtf));
            }
        }

        [Fact]
        public void WallMotionTreeShowsWallScoresWithTheirColumns()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            using (CardiacWallMotionMeasurementTree tree = new CardiacWallMotionMeasurementTree())
            {
                tree.SetSR(sr);
                // This tree shows only the wall motion section.
                Assert.Single(tree.TreeViewControl.Nodes);
                Assert.Equal("Left Ventricle Myocardium", tree.TreeViewControl.Nodes[0].Text);

                string csv = Export(tree, MeasurementControl.ExportFormat.Format_CSV);
                Assert.Contains(SRInfoItem.GetWallScoreExportColumnHeaders(), csv);
                // A wall score row holds the segment, the score, {score} as units, an empty
                // column, then the concept name and the meaning of the score.
                Assert.Contains("Basal Anterior Segment,1,{score},,Wall Motion Score,Normal,", csv);
                Assert.Contains("Basal Septal Segment,2,{score},,Wall Motion Score,Hypokinetic,", csv);
            }
        }

        [Fact]
        public void TypingALetterSelectsTheFirstRowOfTheSortedColumnStartingWithIt()
        {
            using (Form form = new Form())
            using (EvlatorDataGridView grid = new EvlatorDataGridView())
            {
                // The form is shown so that the grid is live when rows are selected.
                form.Controls.Add(grid);
                grid.Columns.Add("name", "Name");
                foreach (string name in new[] { "Mitral", "Aortic", "Tricuspid", "Pulmonic" })
                {
                    grid.Rows.Add(name);
                }
                // Turning this off leaves no empty new row at the end that could be matched or
                // selected.
                grid.AllowUserToAddRows = false;
                form.Show();
                // Sorted ascending, the rows read Aortic, Mitral, Pulmonic, Tricuspid, and the key
                // search runs on this sorted column.
                grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);

                // Both key handlers are non-public, so the test finds and calls them through
                // reflection.
                MethodInfo processDialogKey = typeof(EvlatorDataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo processDataGridViewKey = typeof(EvlatorDataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance);
                // Ctrl+T goes through ProcessDataGridViewKey before the letter key is sent.
                processDataGridViewKey.Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | Keys.T) });
                // P counts as handled, shown by the true result, and selects the first sorted row
                // that starts with P.
                Assert.True((bool)processDialogKey.Invoke(grid, new object[] { Keys.P }));
                Assert.Equal("Pulmonic", grid.SelectedRows[0].Cells[0].Value);
            }
        }
    }
}
