/*
 * Turns SR content items into tree nodes. fPreviousContentItem and fPreviousNode carry state
 * between calls, so items must be added in report order for a repeated numeric measurement to fold
 * into the node before it. CreateInfoItem gets the abbreviation from fMeasurementDictionary when
 * one is set. It gathers modifiers from the item's children and from a secondary code. The wall
 * score modifier rules apply only when the control is exactly a CardiacWallMotionMeasurementTree.
 */
using System.Windows.Forms;

using JalviTo;

namespace EvlatorControlLibrary
{
    public partial class MeasurementTree
    {
        /// <summary>
        ///  Adds one node for a content item: a group node for a container, a text node for a TEXT item,
        ///  and for any other item an SRInfoItem with its abbreviation, value, units and modifiers.
        ///  A measurement that repeats the previous one except for its derivation is shown once,
        ///  as the one that carries the derivation.
        /// </summary>
        protected void AddMeasurementToTree(SRContentItem contentItem, TreeNode parentNode, SRCodedEntry findingSiteCodedEntry, SRContentItem secondaryCode)
        {
            // Exact type comparison, so a subclass of SRContainerContentItem falls to the final
            // branch.
            if (contentItem.GetType() == typeof(SRContainerContentItem))
            {
                // Only the container's own node is added here; its children are not walked.
                TreeNode containerNode = new TreeNode(contentItem.GetConceptName());
                // The string tag tells group nodes apart from measurement nodes, whose tag is an
                // SRInfoItem.
                containerNode.Tag = "Measurement Group";
                containerNode.ToolTipText = contentItem.GetConceptName();
                parentNode.Nodes.Add(containerNode);
            }
            else if (contentItem.GetType() == typeof(SRTextContentItem))
            {
                DisplayTextContentItem((SRTextContentItem)contentItem, parentNode.Nodes);
            }
            else
            {
                SRInfoItem infoItem = CreateInfoItem(contentItem, findingSiteCodedEntry, secondaryCode);
                bool currentItemHasDerivationModifier = false;
                bool sameMeasurement = false;
                if (contentItem.GetType() == typeof(SRNumericContentItem))
                {
                    // The item is compared with the last numeric item that got its own node, not
                    // with the immediately preceding call.
                    sameMeasurement = contentItem.EqualExceptDerivation(fPreviousContentItem, ref currentItemHasDerivationModifier);
                }

                if (sameMeasurement)
                {
                    // Only a repeat that carries the derivation rewrites the existing node. A
                    // repeat without it is dropped, so "LVIDd" followed by "LVIDd (mean)" leaves
                    // one node showing the mean.
                    if (currentItemHasDerivationModifier)
                    {
                        fPreviousNode.Tag = infoItem;
                        fPreviousNode.Text = infoItem.GetAbbreviatedLabel();
                        fPreviousNode.ToolTipText = infoItem.GetToolTips();
                    }
                }
                else
                {
                    TreeNode node = new TreeNode(infoItem.GetAbbreviatedLabel());
                    node.Tag = infoItem;
                    node.ToolTipText = infoItem.GetToolTips();
                    parentNode.Nodes.Add(node);
                    // Text and container items never update these fields, so a duplicate is still
                    // detected across them. A folded repeat also leaves them unchanged, so a third
                    // copy is compared with the first.
                    if (contentItem.GetType() == typeof(SRNumericContentItem))
                    {
                        fPreviousContentItem = contentItem;
                        fPreviousNode = node;
                    }
                }
            }
        }

        /// <summary>
        ///  Adds the node of an item of a nested container.
        /// </summary>
        protected void AddOtherDataToTree(SRContentItem contentItem, TreeNode node)
        {
            // Nested items get no finding site or secondary code, so the dictionary lookup
            // receives nulls.
            AddMeasurementToTree(contentItem, node, null, null);
        }

        private SRInfoItem CreateInfoItem(SRContentItem contentItem, SRCodedEntry findingSiteCodedEntry, SRContentItem secondaryCode)
        {
            // The concept name is the abbreviation when no dictionary is set, and units stay empty
            // for non-numeric items.
            string abbreviation = contentItem.GetConceptName();
            string units = "";
            if (fMeasurementDictionary != null)
            {
                abbreviation = fMeasurementDictionary.FindAbbreviation(contentItem, findingSiteCodedEntry, secondaryCode);
            }
            if (contentItem.GetType() == typeof(SRNumericContentItem))
            {
                units = ((SRNumericContentItem)contentItem).GetUnits();
            }
            SRInfoItem infoItem = new SRInfoItem(abbreviation, contentItem.GetConceptName(),
                                                 RemoveExcessDigits(contentItem.GetValue(), fMaxDigitsRightOfDecimalPoint), units);

            SRContentItem modifier = null;
            // Every child of the item is offered as a possible modifier, until GetContentItem
            // returns false.
            for (int modifierIdx = 0; contentItem.GetContentItem(modifierIdx, ref modifier); modifierIdx++)
            {
                CheckForModifiers(infoItem, modifier);
            }
            // This reference comparison keeps the item itself from being checked a second time as
            // its own secondary code.
            if (secondaryCode != null && secondaryCode != contentItem)
            {
                CheckForModifiers(infoItem, secondaryCode);
            }
            return infoItem;
        }

        private void CheckForModifiers(SRInfoItem infoItem, SRContentItem modifier)
        {
            // Exact type check: a class derived from CardiacWallMotionMeasurementTree would get
            // the general modifier rules.
            if (this.GetType() == typeof(CardiacWallMotionMeasurementTree))
            {
                infoItem.CheckForWallScoreModifiers(modifier);
            }
            else
            {
                infoItem.CheckForModifiers(modifier);
            }
        }
    }
}
