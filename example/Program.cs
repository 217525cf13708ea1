/*
 * Reads a folder path and the flags --csv and --show from the command line, then opens the
 * folder's DICOMDIR or creates one. It prints the patient, study and series records to the
 * console. For each series that has an SR file path, it builds a header and a measurement tree,
 * prints their export and adds a tab to the tab control. The form holding these tabs is shown only
 * with --show, so a plain run only writes text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EvlatorControlLibrary;
using JalviTo;

namespace ShowCaseExample
{
    /// <summary>
    ///  Plays the main program's part: opens a folder of DICOM files, prints its records,
    ///  and shows the measurements of each Structured Report in it.
    ///  Usage: ShowCaseExample FOLDER [--csv] [--show]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Exit code: 0 after a normal run, 1 when the folder argument is missing or no such
            // directory exists.
            int result = 0;
            List<string> options = new List<string>(args);
            // The first argument not starting with "--" is the folder; any later ones are ignored,
            // and so are unknown "--" options. With no such argument, Find returns null and the
            // usage branch runs.
            string folder = options.Find(arg => !arg.StartsWith("--"));
            bool csv = options.Contains("--csv");
            bool show = options.Contains("--show");

            if (folder == null || !Directory.Exists(folder))
            {
                Console.Error.WriteLine("Usage: ShowCaseExample FOLDER [--csv] [--show]");
                result = 1;
            }
            else
            {
                // Trimming the trailing separator lets Path.GetFileName return the folder's own
                // name, e.g. "C:\data\scan\" becomes "C:\data\scan", giving "scan"; with the
                // separator left on it would return "".
                folder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
                DirectoriesMgr directoriesMgr = new DirectoriesMgr(false, true, "", false);
                DicomDirectory directory = null;
                if (File.Exists(Path.Combine(folder, "DICOMDIR")))
                {
                    directory = directoriesMgr.AddToFolderDirList(folder, false);
                }
                else
                {
                    directory = directoriesMgr.CreateOrReplaceDirectory(folder, Path.GetFileName(folder), false);
                    // Only the branch that creates a new directory calls this, and it does so
                    // before PrintRecords and the series loop read the lists.
                    directory.UpdateManagedLists();
                    Console.WriteLine("Created " + Path.Combine(folder, "DICOMDIR"));
                }

                PrintRecords(directory);

                // The tabs are built even without --show, because ShowReport also prints each
                // report's export.
                TabControl tabs = new EvlatorTabControl();
                tabs.Dock = DockStyle.Fill;
                foreach (SeriesDirRec series in directory.GetSeriesList())
                {
                    // Series whose SR path is empty get no tab and no export.
                    if (series.GetSRfilePath().Length > 0)
                    {
                        tabs.TabPages.Add(ShowReport(series, csv));
                    }
                }

                if (show)
                {
                    Form form = new Form();
                    form.Text = "ShowCase - " + directory.GetDisplayName();
                    form.Size = new System.Drawing.Size(900, 700);
                    form.Controls.Add(tabs);
                    // Run blocks until the form closes. It needs the STAThread attribute on Main,
                    // as Windows Forms does.
                    Application.Run(form);
                }
            }
            return result;
        }

        private static void PrintRecords(DicomDirectory directory)
        {
            Console.WriteLine("Directory: " + directory.GetDisplayName() + " (" + directory.GetRootPath() + ")");
            foreach (PatientDirRec patient in directory.GetPatientList())
            {
                Console.WriteLine("Patient: " + patient.GetPatientName() + ", ID " + patient.GetPatientNumber() + ", "
                                  + patient.GetStudyCount() + " studies, " + patient.GetSeriesCount() + " series, " + patient.GetImageCount() + " images");
                // Studies belong to a patient when their patient numbers match, and series belong
                // to a study when their study UIDs match. Every study and series list is scanned
                // again for each parent.
                foreach (StudyDirRec study in directory.GetStudyList())
                {
                    if (study.GetPatientNumber() == patient.GetPatientNumber())
                    {
                        Console.WriteLine("  Study: " + study.GetStudyDescription() + ", " + study.GetStudyDate() + " " + study.GetStudyTime()
                                          + ", accession " + study.GetAccessionNumber() + ", modalities " + study.GetModalities()
                                          + ", " + study.GetSRCount() + " SRs");
                        foreach (SeriesDirRec series in directory.GetSeriesList())
                        {
                            if (series.GetStudyDirRec().GetStudyUID() == study.GetStudyUID())
                            {
                                Console.WriteLine("    Series " + series.GetSeriesNumber() + ": " + series.GetModality() + ", "
                                                  + series.GetSeriesDescription() + ", " + series.GetNumberDicomObjects() + " objects, "
                                                  + series.GetDiskSpace() + " KB");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Loads the series' SR into a header and the tree that fits its type, prints their export,
        ///  and hands back a tab that shows them.
        /// </summary>
        private static TabPage ShowReport(SeriesDirRec series, bool csv)
        {
            StructuredReport sr = new StructuredReport(series.GetSRfilePath());
            Enum srType = sr.GetSRType();
            MeasurementHeader header = new MeasurementHeader();
            MeasurementTree tree = null;
            // The header always exports as CSV or text. Only the tree format can change below.
            MeasurementControl.ExportFormat headerFormat = csv ? MeasurementControl.ExportFormat.Format_CSV : MeasurementControl.ExportFormat.Format_Text;
            MeasurementControl.ExportFormat format = headerFormat;

            // Only the adult cardiac and vascular SR types are marked fully supported. Every other
            // type falls to the generic tree.
            header.SetFullySupported(srType.Equals(StructuredReport.SRType.USAdultCardiacSR) || srType.Equals(StructuredReport.SRType.USVascularSR));
            header.SetDataSources(sr, series);
            if (srType.Equals(StructuredReport.SRType.USAdultCardiacSR))
            {
                tree = new CardiacMeasurementTree();
                tree.SetSR(sr);
            }
            else if (srType.Equals(StructuredReport.SRType.USVascularSR))
            {
                tree = ShowVascularSections(sr);
                // For a vascular SR with --csv, the tree exports as Format_ETDRS while the header
                // stays CSV. Without --csv, both use text.
                format = csv ? MeasurementControl.ExportFormat.Format_ETDRS : format;
            }
            else
            {
                tree = new MeasurementTree();
                tree.SetSR(sr);
                SRContentItem item = null;
                // The loop stops at the first index for which GetContentItem returns false. An
                // invalid SR adds no items.
                for (int i = 0; sr.IsValid() && sr.GetIOD().GetContentItem(i, ref item); i++)
                {
                    tree.DisplayContents(item);
                }
            }

            Console.WriteLine();
            Console.WriteLine("== " + Path.GetFileName(series.GetSRfilePath()) + ": " + srType);
            // Disposing the writer flushes its buffer, so the export is written out before the
            // next report's Console.WriteLine lines.
            using (StreamWriter writer = new StreamWriter(Console.OpenStandardOutput()))
            {
                header.Export(writer, headerFormat);
                tree.Export(writer, format);
            }

            TabPage page = new TabPage(sr.GetSRDocumentTitle());
            tree.Dock = DockStyle.Fill;
            header.Dock = DockStyle.Top;
            // The tree is added before the header because docking is applied in reverse order of
            // the collection. The header therefore takes the top strip first, and the tree fills
            // the rest.
            page.Controls.Add(tree);
            page.Controls.Add(header);
            return page;
        }

        private static MeasurementTree ShowVascularSections(StructuredReport sr)
        {
            VascularMeasurementTree tree = new VascularMeasurementTree();
            SRContentItem item = null;
            tree.SetSR(sr);
            for (int i = 0; sr.GetIOD().GetContentItem(i, ref item); i++)
            {
                // These out values are declared fresh for each content item, so nothing found for
                // one item carries over to the next.
                string findSite = "", laterality = "", sectionName = "";
                List<SRContainerContentItem> groups = new List<SRContainerContentItem>();
                List<SRContentItem> measurements = new List<SRContentItem>();
                SRCodedEntry sectionEntry = null;
                // A vascular measurement section is tested first. Items that are neither vascular
                // nor user-defined sections are skipped.
                if (tree.IsVascularMeasurementSection(item, ref findSite, ref laterality, ref groups, ref measurements, ref sectionEntry))
                {
                    tree.DisplayVascularSection(groups, measurements, findSite, laterality, sectionEntry);
                }
                else if (tree.IsUserDefinedMeasurementSection(item, ref sectionName))
                {
                    tree.DisplayUserDefinedSection(item, sectionName);
                }
            }
            return tree;
        }
    }
}
