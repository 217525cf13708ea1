/*
 * Shows the measurements of a structured report as a tree of sections and exports that tree as
 * CSV, plain text or RTF. The constructor loads a cardiac measurement dictionary from a text file
 * beside the assembly. SetSR walks the report's top-level content items. Items recognised as
 * measurement sections, and container items, are handed to DisplaySRSection. Every other item
 * becomes a plain top-level node. A final pass removes top-level nodes that ended up with no
 * children. Export writes each remaining top-level node as a heading followed by its children, and
 * ConstructSectionNodes is a separate way to fill the tree with a fixed list of empty sections for
 * a new report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using JalviTo;

namespace EvlatorControlLibrary
{
    public class CardiacMeasurementTree : MeasurementTree
    {
        #region Member variables

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        public CardiacMeasurementTree()
            : base()
        {
            // fTreeView must already exist from the base constructor, because InitializeComponent
            // resizes it.
            InitializeComponent();
          
            // The dictionary is looked up in the directory of the assembly that contains this
            // code, not in the process's working directory.
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The dictionary is loaded once, at construction, before any report can be passed to
            // SetSR.
            fMeasurementDictionary = new SRMeasurementCardiacDictionary();
            fMeasurementDictionary.LoadDictionaryFile(Path.Combine(strPath, "SRDictionary.txt"));
        }

        #endregion

        #region Public Methods

        public override void SetSR(StructuredReport inSR)
        {
            // The base class handles the report first; the nodes below are then added to whatever
            // the tree already holds.
            base.SetSR(inSR);
            StructuredReportIOD iod = inSR.GetIOD();

            // One variable is reused for every index and is refilled by reference on each
            // GetContentItem call.
            SRContentItem item = null;
            int count = iod.GetContentItemCount();
            for (int i = 0; i < count; ++i)
            {
                // If an index cannot be read, it is skipped without any message.
                bool success = iod.GetContentItem(i, ref item);
                if (success)
                {
                    SRCodedEntry MeasurementSectionEntry = null;
                    // When the item is a section, MeasurementSectionEntry receives its coded entry
                    // by reference and is passed on to DisplaySRSection.
                    bool bIsSection = IsMeasurementSection(item, ref MeasurementSectionEntry);
                    if (bIsSection)
                    {
                        //construct a node of the appropriate type here -- will be populated further as SR is read down the tree
                        DisplaySRSection(item, MeasurementSectionEntry);
                    }
                    else
                    {
                        // create a node for the item
                        string strName = item.GetConceptName();
                        string strValue = item.GetValue();
                        string strDisplay;

                        // For example, name "Heart Rate" with value "72" gives "Name = Heart Rate
                        // Value = 72", and an item with an empty value shows only its name.
                        if (strValue.Length > 0)
                        {
                            strDisplay = "Name = " + strName + " Value = " + strValue;
                        }
                        else
                        {
                            strDisplay = strName;
                        }
                        // The new node has no children of its own, so the pruning loop below
                        // removes it unless something adds children to it first.
                        fTreeView.Nodes.Add(strDisplay);
                      
                        // The exact type must match, so a subclass of SRContainerContentItem is
                        // not treated as a container here.
                        if(item.GetType() == typeof(SRContainerContentItem))
                            DisplaySRSection(item, item.GetConceptNameCodedEntry());
                    }
                }
            }

            // eliminate the sections that don't have any content items
            int index = 0;
            // The index moves on only when a node is kept, because RemoveAt shifts the later nodes
            // down by one. For nodes A (no children) and B (two children): A is removed at 0, B
            // moves to 0 and is kept, the index becomes 1, and the loop ends.
            while (index < fTreeView.Nodes.Count)
            {
                if (fTreeView.Nodes[index].Nodes.Count == 0)
                {
                    fTreeView.Nodes.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            fTreeView.ExpandAll();
        }
          
        /// <summary>
        /// Format values other than the three handled here write nothing.
        /// </summary>
        public override void Export(StreamWriter streamWriter, MeasurementControl.ExportFormat format)
        {
            if (format == MeasurementControl.ExportFormat.Format_CSV)
            {
                streamWriter.WriteLine(); // Blank line

                // put measurement headers first for csv files
                if (fTreeView.Nodes.Count > 0)
                {
                    // The column header is written only when there is at least one section.
                    string HeaderData = SRInfoItem.GetCardiacExportColumnHeaders();
                    streamWriter.WriteLine(HeaderData);
                }
                foreach (TreeNode node in fTreeView.Nodes)
                {
                    streamWriter.WriteLine();
                    // Commas are removed so that the section name stays a single CSV field.
                    string SectionName = node.Text.Replace(",", "");
                    streamWriter.WriteLine(SectionName);
                    ExportToCsvFile(streamWriter, node);
                }
            }
            else if (format == MeasurementControl.ExportFormat.Format_Text)
            {
                streamWriter.WriteLine(); // Blank line

                foreach (TreeNode node in fTreeView.Nodes)
                {
                    streamWriter.WriteLine();
                    streamWriter.WriteLine(node.Text);
                    // Five spaces are passed as the indent for the children of each section.
                    ExportToTextFile(streamWriter, node, "     ");
                }
            }
            else if (format == MeasurementControl.ExportFormat.Format_rtf)
            {
                // The RTF helpers come from the base class, and each section name is written in
                // bold between blank lines.
                RtfWriteLine(streamWriter, ""); // Blank line
                foreach (TreeNode node in fTreeView.Nodes)
                {
                    RtfWriteLine(streamWriter, ""); // Blank line
                    RtfBold(streamWriter, node.Text);
                    RtfWriteLine(streamWriter, ""); // Blank line
                    ExportToRtfFile(streamWriter, node, "     ");
                }
            }
        }

#endregion

        #region Section construction

        /// <summary>
        /// UI when a new SR is being created
        /// </summary>
        public void ConstructSectionNodes()
        {
            // Each node's text is the code meaning, and its Tag holds the SRCodedEntry. The
            // existing nodes are not cleared, so a second call adds all fifteen sections again.
            SRCodedEntry entry = null;

            entry = new SRCodedEntry("121118", "DCM", "", "Patient Characteristics");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-32600", "SRT", "", "Left Ventricle");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-32300", "SRT", "", "Left Atrium");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-32200", "SRT", "", "Right Atrium");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-32500", "SRT", "", "Right Ventricle");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-35400", "SRT", "", "Aortic Valve");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-35300", "SRT", "", "Mitral Valve");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-35100", "SRT", "", "Tricuspid Valve");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-35200", "SRT", "", "Pulmonic Valve");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-42000", "SRT", "", "Aorta");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-44000", "SRT", "", "Pulmonary");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-48600", "SRT", "", "Vena Cava");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("T-48581", "SRT", "", "Pulmonary Venous Structure");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("P5-30031", "SRT", "", "Cardiac Shunt Study");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

            entry = new SRCodedEntry("D4-30000", "SRT", "", "Congenital Anomaly of Cardiovascular System");
            fTreeView.Nodes.Add(entry.GetCodeMeaning()).Tag = entry;

        }

        #endregion

        #region Protected method

        /// <summary>
        /// Writes the subtree depth-first in pre-order, one line per node. Each node's line comes
        /// before its children's lines.
        /// </summary>
        protected override void ExportToCsvFile(StreamWriter streamWriter, TreeNode aNode)
        {
            foreach (TreeNode node in aNode.Nodes)
            {
                // The default line is the node text, trimmed and with its commas removed.
                string strData = node.Text.Trim().Replace(",","");
                if (node.Tag != null)
                {
                    // This is an exact type check. A tagged SRInfoItem replaces the node text with
                    // its own cardiac export line, and commas are not stripped from that line.
                    if (node.Tag.GetType() == typeof(SRInfoItem))
                    {
                        SRInfoItem item = (SRInfoItem)node.Tag;
                        strData = item.GetCardiacExportInfo();
                    }
                }

                // Nodes that produce an empty line write nothing, but their children are still
                // visited.
                if (strData.Length > 0)
                {
                    streamWriter.WriteLine(strData);
                }

                // GetNodeCount(true) counts all descendants, so recursion happens only when the
                // node has at least one child.
                if (node.GetNodeCount(true) > 0)
                {
                    ExportToCsvFile(streamWriter, node);
                }
            }
        }
        
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The tree view and the control are given the same 417 by 183 size, and layout is
        /// suspended while the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            fTreeView.Size = new System.Drawing.Size(417, 183);
            // 
            // CardiacMeasurementTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(38, 59, 90);
            this.Name = "CardiacMeasurementTree";
            this.Size = new System.Drawing.Size(417, 183);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
