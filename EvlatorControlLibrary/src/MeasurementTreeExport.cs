/*
 * A Windows Forms control that shows structured report content as an owner-drawn tree and writes
 * that tree out as CSV, indented text or RTF. The display methods walk report containers:
 * DisplaySRSection files a section's items under a top-level node chosen by finding-site code,
 * DisplayContents builds a tree from one container, and DisplayContainerContents recurses into
 * nested containers. The runtime type of each node's Tag decides everything else. SRInfoItem tags
 * are drawn in three fixed columns, exported through their own formatters and selected on click.
 * Other tags get a gradient row and toggle expansion on click. InitializeMeasurementTree clears
 * the shared fPreviousContentItem and fPreviousNode before each container's items are added.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using JalviTo;

namespace EvlatorControlLibrary
{
    public partial class MeasurementTree : MeasurementControl
    {
        protected const int fMaxDigitsRightOfDecimalPoint = 4;

        /// <summary>
        /// Set to null, together with fPreviousNode, by InitializeMeasurementTree at the start of
        /// every container that DisplaySRSection or DisplayContents walks.
        /// </summary>
        protected SRContentItem fPreviousContentItem;

        protected TreeNode fPreviousNode;

        protected SRMeasurementDictionary fMeasurementDictionary;

        // Column widths for display in the tree
        protected int fAbbreviatedLabelColumnWidth = 260;
        /// <summary>
        /// The value column starts 260 px from the node's left edge and the modifier column at 260
        /// + 140 = 400 px. NodeBounds therefore gives every SRInfoItem row a fixed width of 260 +
        /// 140 + 300 = 700 px.
        /// </summary>
        protected int fValueWithUnitsColumnWidth = 140;
        protected int fModifierColumnWidth = 300;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent with DrawMode OwnerDrawText, which is what makes
        /// fTreeView_DrawNode paint every node's text.
        /// </summary>
        protected TreeView fTreeView;

        /// <summary>
        /// Start colour of the vertical gradient that fTreeView_DrawNode paints behind rows whose
        /// Tag is neither an SRInfoItem nor the "Text Item" marker.
        /// </summary>
        private System.Drawing.Color fTopColorRootNodes = Color.FromArgb(60, 100, 150);
        /// <summary>
        /// Gets or sets the ColorRootNodes property.
        /// </summary>
        /// <value>
        /// A Color holding the color of the Root Nodes, the nodes that serve as sections of the Measurement Tree.
        /// </value>
        public Color TopColorRootNodes
        {
            get { return fTopColorRootNodes; }
            set
            {
                fTopColorRootNodes = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// End colour of that same vertical gradient; the gradient runs from the top colour at the
        /// row's top edge to this colour at its bottom edge.
        /// </summary>
        private System.Drawing.Color fBottomColorRootNodes = Color.FromArgb(50, 80, 120);
        /// <summary>
        /// Gets or sets the ColorRootNodes property.
        /// </summary>
        /// <value>
        /// A Color holding the color of the Root Nodes, the nodes that serve as sections of the Measurement Tree.
        /// </value>
        public Color BottomColorRootNodes
        {
            get { return fBottomColorRootNodes; }
            set
            {
                fBottomColorRootNodes = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gives callers direct access to the inner tree, so nodes they add must follow the same
        /// Tag conventions to be drawn and exported consistently.
        /// </summary>
        public TreeView TreeViewControl
        {
            get { return fTreeView; }
        }

        //--------------------------------
        //  Remove Excess Digits
        //--------------------------------
        /// <summary>
        ///  Strips Digits Right of Decimal Point
        /// </summary>
        /// <param name="value">
        ///  The string containing digits to examine.
        /// </param>
        /// <param name="digitsToKeep">
        ///  The number of digits to keep right of the decimal point.
        /// </param>
        public static string RemoveExcessDigits(string value, uint digitsToKeep)
        {
            // The input is returned untouched when it has no '.', when it already has digitsToKeep
            // or fewer fractional digits, or when parsing fails. The value must not be null,
            // because IndexOf runs before the try block.
            string retValue = value;
            int decimalPointIdx = value.IndexOf('.');
            // Counts the characters after the first '.'. For "12.34567" the index is 2 and the
            // length is 8, so 8 - 3 = 5 digits follow; with digitsToKeep 2 that exceeds the limit
            // and the value is reformatted.
            if (decimalPointIdx >= 0 && (value.Length - (decimalPointIdx + 1) > digitsToKeep))
            {
                // Uses the old culture info stuff.
                System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
                try
                {
                    // Forces '.' as the decimal separator for both Double.Parse and ToString, so a
                    // thread culture that uses ',' cannot misread or rewrite the number.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-us");

                    // Get the double value
                    double doubleValue = Double.Parse(value);
                    // Builds a fixed-point format such as "F2". This rounds rather than truncates:
                    // "12.34567" with 2 digits becomes "12.35".
                    string formatString = "F";
                    formatString = formatString + digitsToKeep.ToString();

                    retValue = doubleValue.ToString(formatString);
                }
                catch (Exception)
                {
                    // Don't do any truncation if anything goes wrong.
                }
                finally
                {
                    // Restores the caller's culture on every path, including when parsing throws
                    // and the original string is returned.
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                }
            }

            return retValue;
        }

        public MeasurementTree() : base()
        {
            // The event handlers are attached only after InitializeComponent, because fTreeView
            // does not exist until that call creates it.
            InitializeComponent();

            fTreeView.DrawNode += new DrawTreeNodeEventHandler(fTreeView_DrawNode);
            fTreeView.MouseDown += new MouseEventHandler(fTreeView_MouseDown);
        }

        // -------------------------------------
        //  Is Measurement Section
        // -------------------------------------
        /// <summary>
        ///  This function takes an SRContentItem as an argument and determines if the SRContentItem
        ///  holds a measurement section.  This function determines if the SRContentItem meets the 
        ///  conditions for a measurement section.  Also, this function takes a reference to an SRCodedEntry
        ///  as an argument and assigns this SRCodedEntry to the section code.
        /// </summary>
        /// <param name="srContentItem">
        ///  The SRContentItem to be checked for the conditions for a measurement.
        /// </param>
        /// <param name="sectionCodedEntry">
        ///  A reference to the coded entry to be populated with the SRCodedEntry of the group.
        /// </param>
        /// <returns>
        ///  True if the provided SRContentItem is a measurement section.
        ///  False if the provided SRContentItem is not a measurement section.
        /// </returns>
        public bool IsMeasurementSection(SRContentItem srContentItem, ref SRCodedEntry sectionCodedEntry)
        {
            // A section requires three things: the item's runtime type is exactly
            // SRContainerContentItem, its concept code pair matches the one tested below, and
            // among its children there is both a finding-site item and at least one nested
            // container, in any order. sectionCodedEntry is written whenever a finding-site child
            // is seen, even if the method then returns false. When there are several such
            // children, the last one wins.
            bool retValue = false;
            if (srContentItem.GetType() == typeof(SRContainerContentItem))
            {
                SRContainerContentItem container = (SRContainerContentItem)srContentItem;
                SRCodedEntry valueEntry = container.GetConceptNameCodedEntry();

                // Both the code value and the coding scheme designator must match; the same code
                // value under another scheme is not treated as a section.
                if (valueEntry != null && valueEntry.GetCodeValue().CompareTo("121070") == 0 &&
                    valueEntry.GetCodingSchemeDesignator().CompareTo("DCM") == 0)
                {
                    // Loop through items in here.  Should have two containers in
                    // here - one should hold finding sites, etc.
                    // one should hold comments.

                    bool bFindingSiteFound = false;
                    bool bSRContainerFoundInContainer = false;
                    SRContentItem contentItem = null;
                    int itemCount = container.GetContentItemCount();
                    if (itemCount > 0)
                    {
                        for (int itemIdx = 0; itemIdx < itemCount; itemIdx++)
                        {
                            container.GetContentItem(itemIdx, ref contentItem);
                            valueEntry = contentItem.GetConceptNameCodedEntry();
                            if (valueEntry != null && valueEntry.GetCodeValue().CompareTo("G-C0E3") == 0 &&
                                valueEntry.GetCodingSchemeDesignator().CompareTo("SRT") == 0)
                            {
                                bFindingSiteFound = true;
                                // This container contains a finding site.  We may want to use this
                                // finding site for any measurements auto-apply to.
                                sectionCodedEntry = ((SRCodedContentItem)contentItem).GetValueCodedEntry();
                            }

                            if (contentItem.GetType() == typeof(SRContainerContentItem))
                            {
                                bSRContainerFoundInContainer = true;
                            }

                            // Once both flags are set they stay set, so the result becomes true at
                            // the first child that completes the pair and does not change for
                            // later children.
                            if (bFindingSiteFound && bSRContainerFoundInContainer)
                            {
                                retValue = true;
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Top-level items that are containers become "Measurement Group" nodes under the section,
        /// and each of their members is passed to AddMeasurementToTree. Other top-level items go
        /// straight under the section node. The finding-site item is skipped, because it already
        /// serves as the section's heading.
        /// </summary>
        public void DisplaySRSection(SRContentItem sectionContent, SRCodedEntry findingSiteCodedEntry)
        {
            // We can get a section typically, and we need to make sure that we clearly distinguish it somehow.
            TreeNode sectionNode = FindOrCreateSectionNode(findingSiteCodedEntry);
            // The section node is reused when a node with the same finding-site code value already
            // exists, so the tooltip is rewritten with the current code meaning each time.
            sectionNode.ToolTipText = findingSiteCodedEntry.GetCodeMeaning();

            fTreeView.ShowNodeToolTips = true;

            int itemCount = sectionContent.GetContentItemCount();
            TreeNode groupNode;

            for (int itemIdx = 0; itemIdx < itemCount; itemIdx++)
            {
                SRContentItem srContent = null;
                sectionContent.GetContentItem(itemIdx, ref srContent);
                SRCodedEntry itemCodedEntry = srContent.GetConceptNameCodedEntry();

                // Once a group member carries the key concept tested below, it is kept and passed
                // with every later member of the same group; members before it receive null.
                SRContentItem secondaryCode = null;

                // If this is a container, then we have a group, and should display it
                // as such.
                if (srContent.GetType() == typeof(SRContainerContentItem))
                {
                    secondaryCode = null;
                    TreeNode containerNode = new TreeNode();
                    containerNode.Tag = "Measurement Group";
                    containerNode.Text = srContent.GetConceptName();
                    containerNode.ToolTipText = srContent.GetConceptName();
                    sectionNode.Nodes.Add(containerNode);
                    groupNode = containerNode;

                    TreeNode treeNode = groupNode;
                    // Clears the previous-item state so that nothing carried over from an earlier
                    // group affects the members of this one.
                    InitializeMeasurementTree();
                    SRContentItem contentItem = null;

                    // Need to loop through the members of the container
                    int containerItemCount = srContent.GetContentItemCount();
                    for (int containerItemIdx = 0; containerItemIdx < containerItemCount; containerItemIdx++)
                    {
                        bool foundContainedItem = srContent.GetContentItem(containerItemIdx, ref contentItem);
                        if (foundContainedItem)
                        {
                            // Try to detect the key for a measurement group that holds a measurement.
                            if (contentItem.GetConceptNameCodedEntry() != null && contentItem.GetConceptNameCodedEntry().GetCodeValue() == "G-0373" &&
                                contentItem.GetConceptNameCodedEntry().GetCodingSchemeDesignator() == "SRT")
                            {
                                // The content item is the key for a measurement group.
                                secondaryCode = contentItem;
                            }
                            // The key item itself is also passed to AddMeasurementToTree, with
                            // itself as the secondary code.
                            AddMeasurementToTree(contentItem, treeNode, findingSiteCodedEntry, secondaryCode);

                            // The nested container's children are attached to treeNode.LastNode,
                            // which is whichever node sits last under the group after
                            // AddMeasurementToTree has run for this item.
                            if (contentItem.GetType() == typeof(SRContainerContentItem))
                            {
                                // We have a nested container - deal with it.
                                DisplayContainerContents((SRContainerContentItem)contentItem, treeNode.LastNode);
                            }
                        }
                    }
                }
                else if (itemCodedEntry.GetCodeValue().CompareTo("G-C0E3") != 0 ||
                         itemCodedEntry.GetCodingSchemeDesignator().CompareTo("SRT") != 0)
                {
                    // We need to display the found content item.
                    AddMeasurementToTree(srContent, sectionNode, findingSiteCodedEntry, null);
                }
            }
        }

        /// <summary>
        /// Always adds one new top-level node. A container supplies its concept name as text and
        /// tag and fills the node with its children; any other item is handed to
        /// AddMeasurementToTree under an empty, untagged node.
        /// </summary>
        public void DisplayContents(SRContentItem srContent)
        {
            TreeNode containerNode = new TreeNode();
            fTreeView.Nodes.Add(containerNode);
            fTreeView.ShowNodeToolTips = true;


            // We can get a section typically, and we need to make sure that we clearly distinguish it somehow.
            if (srContent.GetType() == typeof(SRContainerContentItem))
            {
                containerNode.Text = srContent.GetConceptName();
                containerNode.Tag = srContent.GetConceptName();

                SRContainerContentItem container = (SRContainerContentItem)srContent;

                InitializeMeasurementTree();
                int itemCount = container.GetContentItemCount();
                for (int itemIdx = 0; itemIdx < itemCount; itemIdx++)
                {
                    // srContent doubles as the ref slot for each child, so after this loop it no
                    // longer refers to the item that was passed in.
                    bool foundContentCode = container.GetContentItem(itemIdx, ref srContent);
                    if (foundContentCode)
                    {
                        // We need to display the found content item.
                        if (srContent.GetType() == typeof(SRContainerContentItem))
                        {
                            // Child containers get their own tagged node and are expanded
                            // recursively, while plain children receive no finding site and no
                            // secondary code.
                            TreeNode sectionNode = new TreeNode();
                            sectionNode.Text = srContent.GetConceptName();
                            sectionNode.Tag = srContent.GetConceptName();
                            sectionNode.ToolTipText = srContent.GetConceptName();
                            containerNode.Nodes.Add(sectionNode);

                            DisplayContainerContents((SRContainerContentItem)srContent, sectionNode);
                        }
                        else
                        {
                            AddMeasurementToTree(srContent, containerNode, null, null);
                        }
                    }
                }
            }
            else
            {
                // We need to display the found content item.
                AddMeasurementToTree(srContent, containerNode, null, null);
            }

        }

        /// <summary>
        /// Adds a "Text Header" node holding the concept name, with one "Text Item" child per
        /// non-empty line of the value. For "a\n\nb" the loop emits "a", skips the empty middle
        /// line and emits "b". Splitting is on "\n" only, so with "\r\n" endings each line keeps
        /// its trailing '\r'.
        /// </summary>
        public void DisplayTextContentItem(SRTextContentItem srContent, TreeNodeCollection currentNodeCollection)
        {
            TreeNode containerNode = new TreeNode(srContent.GetConceptName());
            containerNode.ToolTipText = srContent.GetConceptName();
            containerNode.Tag = "Text Header";

            currentNodeCollection.Add(containerNode);

            string displayValue = srContent.GetValue();

            bool bFinished = false;
            string subString = "";
            if (displayValue.Contains("\n"))
            {
                while (!bFinished)
                {
                    if (displayValue.Contains("\n"))
                    {
                        // Takes the text before the first newline as the current line, then drops
                        // that line and its newline from displayValue for the next pass.
                        subString = displayValue.Substring(0, displayValue.IndexOf("\n"));
                        if (displayValue.Length > (displayValue.IndexOf("\n")))
                        {
                            displayValue = displayValue.Substring(displayValue.IndexOf("\n") + 1);
                        }
                        else
                        {
                            displayValue = "";
                            bFinished = true;
                        }
                    }
                    else
                    {
                        // The remainder has no newline, so it is the last line; the loop stops
                        // after it is added (an empty remainder adds nothing).
                        subString = displayValue;
                        bFinished = true;
                    }
                    if (subString.Length > 0)
                    {
                        TreeNode contentNode = new TreeNode(subString);
                        contentNode.ToolTipText = subString;
                        contentNode.Tag = "Text Item";
                        containerNode.Nodes.Add(contentNode);
                    }
                    else
                    {
                        // an empty line ends the text only where nothing follows it
                        bFinished = displayValue.Length == 0;
                    }
                }
            }
            else
            {
                // A value without any newline becomes a single child node, empty text included.
                TreeNode contentNode = new TreeNode(srContent.GetValue());
                contentNode.ToolTipText = srContent.GetValue();
                contentNode.Tag = "Text Item";
                containerNode.Nodes.Add(contentNode);
            }
        }

        /// <summary>
        /// Matches only top-level nodes whose Tag is exactly an SRCodedEntry, and compares the code
        /// value alone. Two finding sites with equal code values but different schemes therefore
        /// share a node. When there is no match, a node titled with the code meaning is appended,
        /// and the entry is stored as its Tag so later calls can find it.
        /// </summary>
        protected virtual TreeNode FindOrCreateSectionNode(SRCodedEntry sectionCodedEntry)
        {
            TreeNode retValue = null;

            for (int testIdx = 0; testIdx < fTreeView.Nodes.Count; testIdx++)
            {
                if (fTreeView.Nodes[testIdx].Tag != null && fTreeView.Nodes[testIdx].Tag.GetType() == typeof(SRCodedEntry))
                {
                    SRCodedEntry testCodedEntry = (SRCodedEntry)fTreeView.Nodes[testIdx].Tag;
                    if (testCodedEntry.GetCodeValue() == sectionCodedEntry.GetCodeValue())
                    {
                        retValue = fTreeView.Nodes[testIdx];
                        break;
                    }
                }
            }

            if (retValue == null)
            {
                retValue = fTreeView.Nodes.Add(sectionCodedEntry.GetCodeMeaning());
                retValue.Tag = sectionCodedEntry;
            }

            return retValue;
        }

        /// <summary>
        /// Recurses depth-first, so the call depth equals the nesting depth of the containers. Each
        /// item goes to AddOtherDataToTree under node, and a nested container then fills
        /// node.LastNode, the last node under node after that call.
        /// </summary>
        protected void DisplayContainerContents(SRContainerContentItem srContainer, TreeNode node)
        {
            SRContentItem contentItem = null;

            // Need to loop through the members of the container
            int containerItemCount = srContainer.GetContentItemCount();
            for (int containerItemIdx = 0; containerItemIdx < containerItemCount; containerItemIdx++)
            {
                bool foundContainedItem = srContainer.GetContentItem(containerItemIdx, ref contentItem);
                if (foundContainedItem)
                {
                    // Secondary content items in containers are not handled here.
                    AddOtherDataToTree(contentItem, node);

                    if (contentItem.GetType() == typeof(SRContainerContentItem))
                    {
                        // We have a nested container - deal with it.
                        DisplayContainerContents((SRContainerContentItem)contentItem, node.LastNode);
                    }
                }
            }
        }

        /// <summary>
        /// Must run before a new group's members are added, so that previous-item state cannot link
        /// members of different groups.
        /// </summary>
        protected void InitializeMeasurementTree()
        {
            fPreviousContentItem = null;
            fPreviousNode = null;
        }

        //--------------------------------
        //  Export To Csv File
        //  - Called by Export to produce the csv file.
        //--------------------------------
        /// <summary>
        /// Writes the nodes below a node to a csv file.
        /// </summary>
        /// <param name="streamWriter">
        /// An open file stream to write to.
        /// </param>
        /// <param name="aNode">
        ///  The root node on which this function should operate.
        /// </param>
        protected virtual void ExportToCsvFile(System.IO.StreamWriter streamWriter, TreeNode aNode)
        {
            // Writes node and descendant lines in pre-order. Plain node text is trimmed and
            // stripped of commas so it cannot split into extra CSV cells. SRInfoItem nodes use the
            // export formatter chosen by the exact runtime type of this control, so a class
            // derived from CardiacMeasurementTree falls to the generic GetExportInfo. Empty lines
            // are not written.
            string nodeText;
            SRInfoItem srInfoItem;

            foreach (TreeNode node in aNode.Nodes)
            {
                nodeText = node.Text.Trim().Replace(",", "");

                if (node.Tag != null && node.Tag.GetType() == typeof(SRInfoItem))
                {
                    srInfoItem = (SRInfoItem)node.Tag;

                    if (this.GetType() == typeof(CardiacMeasurementTree))
                    {
                        nodeText = srInfoItem.GetCardiacExportInfo();
                    }
                    else if (this.GetType() == typeof(CardiacWallMotionMeasurementTree))
                    {
                        nodeText = srInfoItem.GetWallScoreExportInfo();
                    }
                    else
                    {
                        nodeText = srInfoItem.GetExportInfo();
                    }
                }

                if (nodeText.Length > 0)
                {
                    streamWriter.WriteLine(nodeText);
                }

                // GetNodeCount(true) is above zero exactly when the node has at least one child,
                // so the recursion stops at leaves.
                if (node.GetNodeCount(true) > 0)
                {
                    ExportToCsvFile(streamWriter, node);
                }
            }
        }

        /// <summary>
        /// Each nesting level adds five spaces to the indent. Export passes "     " for children of
        /// a top-level node, so their children get ten spaces. SRInfoItem nodes print label and
        /// value, plus ", modifiers" when modifiers are present.
        /// </summary>
        protected void ExportToTextFile(System.IO.StreamWriter streamWriter, TreeNode aNode, string indentString)
        {
            string nodeText;
            SRInfoItem srInfoItem;
            string secondaryCodeString;

            foreach (TreeNode node in aNode.Nodes)
            {
                nodeText = indentString + node.Text;
                nodeText = nodeText.TrimEnd();

                if (node.Tag != null && node.Tag.GetType() == typeof(SRInfoItem))
                {
                    srInfoItem = (SRInfoItem)node.Tag;
                    // Label and value are joined without a separator, so any spacing between them
                    // must come from the strings themselves.
                    nodeText = indentString + srInfoItem.GetAbbreviatedLabel() + srInfoItem.GetValueWithUnits();

                    secondaryCodeString = srInfoItem.GetModifiers();
                    if (secondaryCodeString.Length > 0)
                    {
                        nodeText += ", " + secondaryCodeString;
                    }
                }

                if (nodeText.Length > 0)
                {
                    streamWriter.WriteLine(nodeText);
                }

                if (node.GetNodeCount(true) > 0)
                {
                    ExportToTextFile(streamWriter, node, indentString + "     ");
                }
            }
        }

        /// <summary>
        /// Mirrors ExportToTextFile, but goes through the RTF helpers. Plain nodes become bold
        /// lines. SRInfoItem nodes write a bold label, then the value padded by two spaces straight
        /// to the stream, then modifiers in italic parentheses, then the line end.
        /// </summary>
        protected void ExportToRtfFile(System.IO.StreamWriter streamWriter, TreeNode aNode, string indentString)
        {
            string nodeText;
            SRInfoItem srInfoItem;
            string secondaryCodeString;

            foreach (TreeNode node in aNode.Nodes)
            {
                nodeText = indentString + node.Text;
                nodeText = nodeText.TrimEnd();

                // Tag is read without a null check, so every node passed to this method needs a
                // non-null Tag.
                if (node.Tag.GetType() != typeof(SRInfoItem))
                {
                    RtfBold(streamWriter, nodeText);
                    RtfWriteLine(streamWriter, "");
                }
                else if (node.Tag.GetType() == typeof(SRInfoItem))
                {
                    srInfoItem = (SRInfoItem)node.Tag;

                    secondaryCodeString = srInfoItem.GetModifiers();

                    RtfBold(streamWriter, indentString + srInfoItem.GetAbbreviatedLabel());
                    streamWriter.WriteLine("  " + srInfoItem.GetValueWithUnits() + "  ");
                    if (secondaryCodeString.Length > 0)
                    {
                        RtfItalic(streamWriter, "(" + secondaryCodeString + ")");
                    }
                    RtfWriteLine(streamWriter, "");
                }

                if (node.GetNodeCount(true) > 0)
                {
                    ExportToRtfFile(streamWriter, node, indentString + "     ");
                }
            }
        }


        //--------------------------------
        //  Node Bounds
        //--------------------------------
        /// <summary>
        ///  Returns complete row bounds for a given node.
        /// </summary>
        /// <param name="node">
        ///  TreeNode to get bounds for.
        /// </param>
        /// <returns>
        ///  Rectangle indicating dimensions of row bounds.
        /// </returns>
        private Rectangle NodeBounds(TreeNode node)
        {
            // A null node yields an empty rectangle, which contains no point; fTreeView_MouseDown
            // relies on this when a click misses every node. Untagged nodes keep the TreeView's
            // own text bounds. SRInfoItem rows span the three columns (700 px by default). Other
            // rows stretch from the node's left edge to the tree's width: a node at x = 36 in a
            // 359 px tree gets width 323.
            Rectangle nodeBounds = new Rectangle();
            if ( node != null )
            {
                nodeBounds = node.Bounds;
                // Adjust any nodes that have special parameters
                if (node.Tag != null)
                {
                    if (node.Tag.GetType() == typeof(SRInfoItem))
                    {
                        Rectangle rect = node.Bounds;
                        nodeBounds = new Rectangle(rect.Left, node.Bounds.Top,
                            fAbbreviatedLabelColumnWidth + fValueWithUnitsColumnWidth + fModifierColumnWidth,
                            node.Bounds.Height);
                    }
                    else
                    {
                        Rectangle rect = node.Bounds;
                        nodeBounds = new Rectangle(rect.Left, node.Bounds.Top,
                            fTreeView.Width - node.Bounds.Left,
                            node.Bounds.Height);
                    }
                }
            }

            return nodeBounds;
        }

        //--------------------------------
        //  fTreeView_DrawNode
        //--------------------------------
        /// <summary>
        ///  Called by the system to draw a node.  This routine is hooked into the
        ///  tree view control.
        /// </summary>
        private void fTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Draw background of highlighted nodes.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // The selection highlight is filled before anything else, so the column text drawn
                // afterwards appears on top of it.
                e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, NodeBounds(e.Node));
            }

            Font nodeFont = e.Node.NodeFont;
            // NodeFont is null unless it was set per node, so the tree's own font is the fallback;
            // neither is disposed here, because this method does not own them.
            if (nodeFont == null) nodeFont = ((TreeView)sender).Font;

            // Create a bold font by deriving a parent font.
            Font boldFont = new Font(nodeFont.FontFamily,
                                     nodeFont.Size,
                                     FontStyle.Bold);

            // bDrawNodeText controls the single-string text pass, and bDrawChildText controls the
            // gradient background; only SRInfoItem rows turn off both.
            bool bDrawNodeText = true;
            bool bDrawChildText = true;

            SolidBrush brushText = new SolidBrush(fTreeView.ForeColor);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;

            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.GetType() == typeof(SRInfoItem))
                {
                    // Nothing is drawn for a zero-height bounds rectangle.
                    if (e.Bounds.Height != 0)
                    {
                        SRInfoItem sRInfoItem = (SRInfoItem)e.Node.Tag;
                        bDrawNodeText = false;
                        bDrawChildText = false;

                        // Draw Text for this node.
                        Rectangle firstColumnBounds = new Rectangle(e.Bounds.Left, e.Bounds.Top,
                                                                    fAbbreviatedLabelColumnWidth,
                                                                    e.Bounds.Height);
                        // A label whose item has a non-blank derivation is drawn in the bold font,
                        // which marks derived values in the first column.
                        if (sRInfoItem.GetDerivation().Trim().Length > 0)
                        {
                            e.Graphics.DrawString(sRInfoItem.GetAbbreviatedLabel(),
                            boldFont,
                            brushText,
                            Rectangle.Inflate(firstColumnBounds, 0, 0),
                            stringFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(sRInfoItem.GetAbbreviatedLabel(),
                            nodeFont,
                            brushText,
                            Rectangle.Inflate(firstColumnBounds, 0, 0),
                            stringFormat);
                        }


                        Rectangle secondColumnBounds = new Rectangle(e.Bounds.Left + fAbbreviatedLabelColumnWidth, e.Bounds.Top,
                                                                     fValueWithUnitsColumnWidth,
                                                                     e.Bounds.Height);
                        e.Graphics.DrawString(sRInfoItem.GetValueWithUnits(),
                                              nodeFont,
                                              brushText,
                                              secondColumnBounds,
                                              stringFormat);

                        // Each column is clipped to its own width with ellipsis trimming, so long
                        // labels, values or modifiers end in "…" instead of running into the next
                        // column.
                        Rectangle thirdColumnBounds = new Rectangle(e.Bounds.Left + fAbbreviatedLabelColumnWidth + fValueWithUnitsColumnWidth, e.Bounds.Top,
                                                                    fModifierColumnWidth,
                                                                    e.Bounds.Height);
                        e.Graphics.DrawString(sRInfoItem.GetModifiers(),
                                              nodeFont,
                                              brushText,
                                              thirdColumnBounds,
                                              stringFormat);
                    }
                }

                // Suppress the gradient background of text items
                if (e.Node.Tag == (object)"Text Item")
                {
                    if (e.Bounds.Height != 0)
                    {
                        bDrawChildText = false;
                    }
                }
            }

            Rectangle rowBounds = NodeBounds(e.Node);

            if (bDrawChildText == true)
            {
                if (e.Bounds.Height > 0)
                {
                    // Covers the whole NodeBounds row and is disposed right away, because a new
                    // brush is created for every node that is painted.
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(rowBounds, fTopColorRootNodes, fBottomColorRootNodes, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(gradientBrush, rowBounds);
                    gradientBrush.Dispose();
                }
            }

            // Draw node text if appropriate.
            if (bDrawNodeText == true)
            {
                if (e.Bounds.Height > 0)
                {
                    // Inflate widens the text rectangle by 2 px on each side before drawing over
                    // the gradient.
                    e.Graphics.DrawString(e.Node.Text,
                         nodeFont,
                         brushText,
                         Rectangle.Inflate(rowBounds, 2, 0),
                         stringFormat);
                }
            }

            // Draw focus 'rectangle' box if appropriate
            if (((e.State & TreeNodeStates.Focused) != 0) && (bDrawNodeText != true))
            {
                Pen focusPen = new Pen(Color.Black);
                try
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle focusBounds = NodeBounds(e.Node);
                    // DrawRectangle paints one pixel beyond the given width and height, so
                    // shrinking both by 1 keeps the dotted outline inside the row bounds.
                    focusBounds.Size = new Size(focusBounds.Width - 1,
                                                focusBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, focusBounds);
                }
                finally
                {
                    // Make sure the pens is cleaned up.
                    if (focusPen != null) focusPen.Dispose();
                }
            }

            // These GDI objects are created for every paint call and are released here; leaving
            // any of them out leaks a handle per drawn node.
            boldFont.Dispose();
            brushText.Dispose();
            stringFormat.Dispose();
        }

        public override void SetSR(StructuredReport inSR)
        {
            base.SetSR(inSR);
        }

        public override void Export(StreamWriter streamWriter, MeasurementControl.ExportFormat format)
        {
            if (format == MeasurementControl.ExportFormat.Format_CSV)
            {
                // The header row is written only when the tree has top-level nodes. Each top-level
                // node is then preceded by a blank line and written with its commas removed but
                // not trimmed, before its descendants. A format value matching none of the three
                // branches writes nothing.
                streamWriter.WriteLine();

                if (fTreeView.Nodes.Count > 0)
                {
                    streamWriter.WriteLine(SRInfoItem.GetExportColumnHeaders());
                }

                string nodeText;

                foreach (TreeNode node in fTreeView.Nodes)
                {
                    streamWriter.WriteLine();

                    nodeText = node.Text.Replace(",", "");
                    streamWriter.WriteLine(nodeText);

                    ExportToCsvFile(streamWriter, node);
                }
            }

            else if (format == MeasurementControl.ExportFormat.Format_Text)
            {
                streamWriter.WriteLine();

                foreach (TreeNode node in fTreeView.Nodes)
                {
                    streamWriter.WriteLine();
                    streamWriter.WriteLine(node.Text);

                    // Top-level node text is written unindented, and their descendants start at
                    // five spaces.
                    ExportToTextFile(streamWriter, node, "     ");
                }
            }
            else if (format == MeasurementControl.ExportFormat.Format_rtf)
            {
                RtfWriteLine(streamWriter, "");

                foreach (TreeNode node in fTreeView.Nodes)
                {
                    RtfWriteLine(streamWriter, "");
                    // Top-level nodes are bolded directly, and ExportToRtfFile then handles their
                    // descendants.
                    RtfBold(streamWriter, node.Text);
                    RtfWriteLine(streamWriter, "");
                    ExportToRtfFile(streamWriter, node, "     ");
                }
            }
        }

        public override void EditCopyText()
        {
            // Copies only when the tree holds focus and the selected node has a non-null Tag, so
            // untagged nodes are never copied.
            if (fTreeView.ContainsFocus && fTreeView.SelectedNode != null && fTreeView.SelectedNode.Tag != null)
            {
                // If this is a SRInfoItem, then get the formatted text for it, otherwise just access te text property.
                if (fTreeView.SelectedNode.Tag.GetType() == typeof(SRInfoItem))
                {
                    SRInfoItem nodeItem = (SRInfoItem)fTreeView.SelectedNode.Tag;
                    // Both parts are trimmed and joined with one space. A label "Len" with the
                    // value "12 mm" and the modifier "Left" becomes "Len 12 mm, Left".
                    string outString =
                        nodeItem.GetAbbreviatedLabel().Trim() + " " + nodeItem.GetValueWithUnits().Trim();

                    if (nodeItem.GetModifiers().Length > 0)
                    {
                        outString = outString + ", " + nodeItem.GetModifiers();
                    }

                    // The true argument asks Windows Forms to keep the text on the clipboard after
                    // the application exits.
                    Clipboard.SetDataObject(outString, true);
                }
                else
                {
                    if (fTreeView.SelectedNode.Text.Length > 0)
                    {
                        Clipboard.SetDataObject(fTreeView.SelectedNode.Text, true);
                    }
                }
            }
        }

        //--------------------------------
        //  fTreeView_MouseDown
        //--------------------------------
        /// <summary>
        ///  Reponds to a mouse down event in the tree control
        /// </summary>
        private void fTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null below the last row. NodeBounds(null) is empty, so the test
            // below fails before node.Tag is read.
            TreeNode node = fTreeView.GetNodeAt(e.X, e.Y);

            // Disallow node selection and shift + click events.
            if (NodeBounds(node).Contains(e.X, e.Y))
            {
                if (node.Tag != null)
                {
                    if (node.Tag.GetType() != typeof(SRInfoItem))
                    {
                        // With Shift held, the clicked node's state decides the action for the
                        // whole tree: an expanded node collapses every node, and a collapsed one
                        // expands every node.
                        if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            // If the user is pressing the shift key, then expand/contract
                            //  that node and all sub nodes.
                            if (node.IsExpanded)
                            {
                                fTreeView.CollapseAll();
                            }
                            else
                            {
                                fTreeView.ExpandAll();
                            }
                        }
                        else
                        {
                            // If the user isn't pressing a shift key, then expand/contract
                            //  only the selected node
                            if (node.IsExpanded)
                            {
                                node.Collapse();
                            }
                            else
                            {
                                node.Expand();
                            }
                        }
                    }
                    else
                    {
                        // SRInfoItem rows are only selected, never expanded or collapsed, and
                        // nodes with a null Tag are ignored by this handler.
                        fTreeView.SelectedNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit Dispose; the base class still runs on
        /// both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // fTreeView
            // 
            this.fTreeView.BackColor = System.Drawing.Color.FromArgb(38, 59, 90);
            this.fTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.fTreeView.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fTreeView.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fTreeView.Indent = 18;
            this.fTreeView.LineColor = System.Drawing.Color.FromArgb(220, 223, 228);
            this.fTreeView.Location = new System.Drawing.Point(0, 0);
            this.fTreeView.Name = "fTreeView";
            this.fTreeView.ShowLines = false;
            this.fTreeView.ShowNodeToolTips = true;
            this.fTreeView.Size = new System.Drawing.Size(359, 337);
            this.fTreeView.TabIndex = 0;
            // 
            // MeasurementTree
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(38, 59, 90);
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.fTreeView);
            this.Name = "MeasurementTree";
            this.Size = new System.Drawing.Size(359, 337);
            this.ResumeLayout(false);

        }
    }
}
