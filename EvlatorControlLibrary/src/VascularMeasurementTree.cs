/*
 * Shows structured-report measurement sections as a tree and exports that tree as text. The
 * constructor loads a measurement dictionary from a file beside the assembly. A caller first tests
 * a content item with IsVascularMeasurementSection or IsUserDefinedMeasurementSection; these fill
 * the ref outputs that the matching Display method then takes. The Display methods add top-level
 * nodes to the inherited fTreeView through the inherited AddMeasurementToTree and
 * DisplayContainerContents, and they reset the inherited fPreviousContentItem. Export later walks
 * the top-level nodes of that same tree and their direct children.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using JalviTo;

namespace EvlatorControlLibrary
{
    public class VascularMeasurementTree : MeasurementTree
    {
        private System.ComponentModel.IContainer components;

        #region Constructors and Destructors

        public VascularMeasurementTree()
        {
            InitializeComponent();

            string assemblyPath;
            string directory;

            assemblyPath = Assembly.GetExecutingAssembly().Location;
            directory = Path.GetDirectoryName(assemblyPath);

            // The dictionary path comes from the executing assembly's location, not the working
            // directory, so VascularSRDictionary.txt must sit in the same folder as this library.
            fMeasurementDictionary = new SRMeasurementBasicDictionary();
            fMeasurementDictionary.LoadDictionaryFile(Path.Combine(directory, "VascularSRDictionary.txt"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Functions
        /// <summary>
        /// Returns true only for a container whose concept code is 121070 in the DCM scheme and
        /// whose direct children include a finding site (G-C0E3, SRT) plus at least one group or
        /// measurement. Each child is classed in this order: finding site, laterality (G-C171,
        /// SRT), nested container (group list), anything else (measurement list). The lists are
        /// appended to and never cleared. findSite and laterality are reset to empty first, but
        /// sectionCodedEntry is written only when a finding site is found; if several are found,
        /// the last one wins.
        /// </summary>
        public bool IsVascularMeasurementSection(SRContentItem srContentItem, ref string findSite, ref string laterality, ref List<SRContainerContentItem> mmentGroupList, ref List<SRContentItem> mmentList, ref SRCodedEntry sectionCodedEntry)
        {
            bool vascSect = false;
            findSite = "";
            laterality = "";

            // GetType compares the exact type, so a subclass of SRContainerContentItem is rejected
            // here and in every similar test below.
            if (srContentItem.GetType() != typeof(SRContainerContentItem))
                return false;

            SRContainerContentItem contentItem = (SRContainerContentItem)srContentItem;
            SRCodedEntry codedEntry = contentItem.GetConceptNameCodedEntry();

            if (codedEntry == null || codedEntry.GetCodeValue().CompareTo("121070") != 0 || codedEntry.GetCodingSchemeDesignator().CompareTo("DCM") != 0)
                return false;

            bool foundFindSite = false;
            bool foundMmentGroup = false;
            bool foundMment = false;

            //try search nested item....
            SRContentItem innerContentItem = null;
            int childCount = contentItem.GetContentItemCount();

            if (childCount > 0)
            {
                for (int iChild = 0; iChild < childCount; iChild++)
                {
                    contentItem.GetContentItem(iChild, ref innerContentItem);
                    codedEntry = innerContentItem.GetConceptNameCodedEntry();

                    if (codedEntry != null && codedEntry.GetCodeValue().CompareTo("G-C0E3") == 0 && codedEntry.GetCodingSchemeDesignator().CompareTo("SRT") == 0)
                    {
                        foundFindSite = true;
                        findSite = innerContentItem.GetValue();
                        // The finding-site child is cast to SRCodedContentItem; a child of any
                        // other type throws InvalidCastException.
                        sectionCodedEntry = ((SRCodedContentItem)innerContentItem).GetValueCodedEntry();
                    }
                    else if (codedEntry != null && codedEntry.GetCodeValue().CompareTo("G-C171") == 0 && codedEntry.GetCodingSchemeDesignator().CompareTo("SRT") == 0)
                    {
                        laterality = innerContentItem.GetValue();
                    }
                    else if (innerContentItem.GetType() == typeof(SRContainerContentItem))
                    {
                        foundMmentGroup = true;
                        mmentGroupList.Add((SRContainerContentItem)innerContentItem);
                    }
                    else
                    {
                        foundMment = true;
                        mmentList.Add(innerContentItem);
                    }
                }

                if (foundFindSite)
                {
                    if (foundMmentGroup || foundMment)
                        vascSect = true;
                }
            }

            return vascSect;
        }

        /// <summary>
        /// Returns true when the item is exactly a container with a coded concept name and at least
        /// one direct child that is itself exactly a container; the loop stops at the first such
        /// child.
        /// </summary>
        public bool IsUserDefinedMeasurementSection(SRContentItem srContentItem, ref string sectionName)
        {
            if (srContentItem.GetType() != typeof(SRContainerContentItem))
                return false;

            bool userDefSect = false;

            SRContainerContentItem contentItem = (SRContainerContentItem)srContentItem;
            SRCodedEntry codedEntry = contentItem.GetConceptNameCodedEntry();
            // sectionName is assigned before the coded-entry check, so it is filled even when the
            // method then returns false.
            sectionName = contentItem.GetConceptName();

            if (codedEntry == null)
                return false;

            //try search nested item....
            SRContentItem innerContentItem = null;
            int childCount = contentItem.GetContentItemCount();

            if (childCount > 0)
            {
                for (int iChild = 0; iChild < childCount; iChild++)
                {
                    contentItem.GetContentItem(iChild, ref innerContentItem);

                    if (innerContentItem.GetType() == typeof(SRContainerContentItem))
                    {
                        userDefSect = true;
                        break;
                    }
                }
            }

            return userDefSect;
        }

        /// <summary>
        /// Displays a vascular measurement section which has a different tree structure format than
        /// other structured report measurements. 
        /// </summary>
        public void DisplayVascularSection(List<SRContainerContentItem> mmentGroupList, List<SRContentItem> mmentList, string findingSite, string laterality, SRCodedEntry sectionCodedEntry)
        {
            // Adds one top-level node per measurement group, titled with the group's concept name
            // plus ", laterality" when laterality is not empty. After the groups, one "Measurement
            // List" node is always added, titled with the finding site, even when mmentList is
            // empty.
            fTreeView.ShowNodeToolTips = true;
            fPreviousContentItem = null;

            TreeNode parentNode;
            TreeNode lastNode;

            foreach (SRContainerContentItem contentItem in mmentGroupList)
            {
                lastNode = new TreeNode();
                lastNode.Tag = "Measurement Group";

                if (laterality.Length > 0)
                    lastNode.Text = contentItem.GetConceptName() + ", " + laterality;
                else
                    lastNode.Text = contentItem.GetConceptName();

                fTreeView.Nodes.Add(lastNode);

                parentNode = lastNode;

                // Called again for each group before that group's children are added.
                InitializeMeasurementTree();

                SRContentItem innerContentItem = null;
                int childCount = contentItem.GetContentItemCount();
                int iChild = 0;

                for (iChild = 0; iChild < childCount; iChild++)
                {
                    bool readMment = contentItem.GetContentItem(iChild, ref innerContentItem);

                    if (readMment == true)
                    {
                        AddMeasurementToTree(innerContentItem, parentNode, null, null);

                        if (innerContentItem.GetType() == typeof(SRContainerContentItem))
                        {
                            // Nested containers get their contents added under
                            // parentNode.LastNode, the newest child of the group node.
                            DisplayContainerContents((SRContainerContentItem)innerContentItem, parentNode.LastNode);
                        }
                    }
                }
            }

            // Reset again so the measurement list section begins with no previous item.
            fPreviousContentItem = null;

            TreeNode mmentListNode;

            mmentListNode = new TreeNode();
            mmentListNode.Tag = "Measurement List";

            if (laterality.Length > 0)
                mmentListNode.Text = findingSite + ", " + laterality;
            else
                mmentListNode.Text = findingSite;

            // Here InitializeMeasurementTree runs before the list node is added, the reverse of
            // the order used for each group.
            InitializeMeasurementTree();
            fTreeView.Nodes.Add(mmentListNode);

            parentNode = mmentListNode;

            foreach (SRContentItem contentItem in mmentList)
            {
                AddMeasurementToTree(contentItem, parentNode, null, null);
            }
        }

        /// <summary>
        /// Displays a measurement section which contains measurement groups each with it's own unique section name. 
        /// </summary>
        public void DisplayUserDefinedSection(SRContentItem srContentItem, string sectionName)
        {
            // Each direct child that is exactly a container becomes a top-level node, and other
            // children are skipped. Its title joins the concept name, the value of the child named
            // "Label" and the laterality value, for example "Stenosis, Seg1, Left"; with no
            // laterality the title is "Stenosis, Seg1", and with no label it ends in ", ".
            fPreviousContentItem = null;
            fTreeView.ShowNodeToolTips = true;

            TreeNode parentNode;
            string text = "";
            string label = "";

            int sectionItemCnt = srContentItem.GetContentItemCount();

            for (int i = 0; i < sectionItemCnt; i++)
            {
                //get measurementGroupItem
                SRContentItem measurementGroupItem = null;
                bool succeed = srContentItem.GetContentItem(i, ref measurementGroupItem);

                if (succeed == true && measurementGroupItem.GetType() == typeof(SRContainerContentItem))
                {
                    //now loop through mment group item to get label (hopefully)
                    text = "";
                    label = "";
                    int groupItemCnt = measurementGroupItem.GetContentItemCount();

                    for (int j = 0; j < groupItemCnt; j++)
                    {
                        //get the group item
                        SRContentItem groupChildItem = null;
                        succeed = measurementGroupItem.GetContentItem(j, ref groupChildItem);

                        if (succeed == true)
                        {
                            //first get label, doubt this will have an equivalent coded entry.....
                            if (groupChildItem.GetConceptName() == "Label")
                            {
                                label = groupChildItem.GetValue();
                            }

                            SRCodedEntry codedEntry = groupChildItem.GetConceptNameCodedEntry();

                            // Laterality is found here by its code, but the filter at the add loop
                            // below excludes it by the concept name "Laterality".
                            if (codedEntry != null && codedEntry.GetCodeValue().CompareTo("G-C171") == 0 && codedEntry.GetCodingSchemeDesignator().CompareTo("SRT") == 0)
                            {
                                text = groupChildItem.GetValue();
                            }
                        }
                    }

                    //create the appropriate text
                    TreeNode lastNode = new TreeNode();
                    lastNode.Tag = "Measurement Group";
      
                    if (text.Length > 0)
                        lastNode.Text = measurementGroupItem.GetConceptName() + ", " + label + ", " + text;
                    else
                        lastNode.Text = measurementGroupItem.GetConceptName() + ", " + label;

                    fTreeView.Nodes.Add(lastNode);

                    parentNode = lastNode;

                    InitializeMeasurementTree();

                    SRContentItem innerContentItem = null;
                    int childCount = measurementGroupItem.GetContentItemCount();
                    int iChild = 0;

                    for (iChild = 0; iChild < childCount; iChild++)
                    {
                        bool readMment = measurementGroupItem.GetContentItem(iChild, ref innerContentItem);

                        // Label and laterality items already appear in the node title, so they are
                        // not added again as measurements.
                        if (readMment == true && innerContentItem.GetConceptName() != "Label" && innerContentItem.GetConceptName() != "Laterality")
                        {
                            AddMeasurementToTree(innerContentItem, parentNode, null, null);

                            if (innerContentItem.GetType() == typeof(SRContainerContentItem))
                            {
                                DisplayContainerContents((SRContainerContentItem)innerContentItem, parentNode.LastNode);
                            }
                        }      
                    }
                }
            }
        }

        /// <summary>
        /// Exports this measurement section to the output stream writer with the given format. 
        /// </summary>
        public override void Export(StreamWriter streamWriter, ExportFormat format)
        {
            // A null writer writes nothing. ETDRS writes a blank line, then column headers only if
            // the tree has nodes; Text and Rtf write only the blank line; any other format writes
            // nothing at all.
            if (streamWriter == null)
                return;

            if (format == ExportFormat.Format_ETDRS)
            {
                streamWriter.WriteLine();

                if (fTreeView.Nodes.Count > 0)
                    streamWriter.WriteLine(SRInfoItem.GetExportColumnHeaders());

                ExportTreeView(streamWriter, format, fTreeView);
            }
            else if (format == ExportFormat.Format_Text || format == ExportFormat.Format_rtf)
            {
                streamWriter.WriteLine();

                ExportTreeView(streamWriter, format, fTreeView);
            }
        }

        /// <summary>
        /// Exports the measurement tree view to the output stream writer with the given format.
        /// </summary>
        private void ExportTreeView(StreamWriter streamWriter, ExportFormat format, TreeView treeView)
        {
            if (streamWriter == null)
                return;

            foreach (TreeNode node in treeView.Nodes)
            {
                if (format == ExportFormat.Format_ETDRS || format == ExportFormat.Format_Text)
                {
                    streamWriter.WriteLine();
                }
                else if (format == ExportFormat.Format_rtf)
                {
                    RtfWriteLine(streamWriter, "");
                }

                string text = "";

                // For ETDRS, commas are removed from the node title, so a title such as "Stenosis,
                // Seg1, Left" is written as "Stenosis Seg1 Left".
                if (format == ExportFormat.Format_ETDRS)//format == ETDRS
                {
                    //took out commas....
                    text = node.Text.Replace(",", "");
                }
                else //format == Text || format == RTF
                {
                    text = node.Text;
                }

                if (format == ExportFormat.Format_ETDRS || format == ExportFormat.Format_Text)
                {
                    streamWriter.WriteLine(text);
                }
                else if (format == ExportFormat.Format_rtf)
                {
                    RtfWriteLine(streamWriter, text);
                }

                // Only direct children of each top-level node are written, so nodes nested under
                // them are not exported. A child whose Tag is not exactly SRInfoItem leaves text
                // empty and produces no line.
                foreach (TreeNode childNode in node.Nodes)
                {
                    text = "";

                    if (childNode.Tag != null && childNode.Tag.GetType() == typeof(SRInfoItem))
                    {
                        SRInfoItem info = (SRInfoItem)childNode.Tag;

                        if (format == ExportFormat.Format_ETDRS)
                        {
                            text = info.GetExportInfo();
                        }
                        else //format == Text || format == RTF
                        {
                            // The Text and Rtf line is five spaces, the abbreviated label and the
                            // value with units, then ", " and the modifiers when any exist.
                            text = "     " + info.GetAbbreviatedLabel() + info.GetValueWithUnits();

                            string modifiers = info.GetModifiers();

                            if (modifiers.Length > 0)
                                text += ", " + modifiers;
                        }
                    }

                    if (text.Length > 0)
                    {
                        if (format == ExportFormat.Format_ETDRS || format == ExportFormat.Format_Text)
                        {
                            streamWriter.WriteLine(text);
                        }
                        else if (format == ExportFormat.Format_rtf)
                        {
                            RtfWriteLine(streamWriter, text);
                        }
                    }
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Sets layout on the inherited fTreeView, which the base constructor has already created
        /// before this runs; docking it to fill makes the tree cover the whole 400×360 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // fTreeView
            // 
            this.fTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.fTreeView.Dock = DockStyle.Fill;
            this.fTreeView.Location = new System.Drawing.Point(0, 0);
            this.fTreeView.Size = new System.Drawing.Size(400, 360);
            // 
            // VascularMeasurementTree
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(38, 59, 90);
            this.Name = "VascularMeasurementTree";
            this.Size = new System.Drawing.Size(400, 360);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
