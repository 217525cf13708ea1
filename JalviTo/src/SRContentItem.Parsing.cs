/*
 * Holds the parsing shared by all SR content item types. Each type's parse calls ParseContentItem,
 * which reads the common attributes. It then creates one child item for each Content Sequence
 * entry whose value type it knows. Each child constructor gets that entry's data set and a node
 * number, and this is how the tree below the root is built.
 */
using System;
using System.Collections.Generic;

namespace JalviTo
{
	public abstract partial class SRContentItem
	{
		/// <summary>
		/// Reads what every content item holds: its concept name, relationship type, observation date and time,
		/// referenced content item, child content items, and its value at (0040,valueElement) when it has one there
		/// </summary>
		protected unsafe void ParseContentItem(TDicomDataSet* contentItemDataSet, int valueElement)
		{
			TDicomDataSet dataSet = Module1.Get<TDicomDataSet>(contentItemDataSet);
			TDicomDataSet conceptName = dataSet.GetFirstItem(0x0040, 0xA043);
			if (conceptName != null)
			{
				// Missing code fields become empty strings, and the concept name text is the code
				// meaning.
				fConceptNameCodedValue = new SRCodedEntry(conceptName.GetString(0x0008, 0x0100) ?? "", conceptName.GetString(0x0008, 0x0102) ?? "",
				                                          conceptName.GetString(0x0008, 0x0103) ?? "", conceptName.GetString(0x0008, 0x0104) ?? "");
				fConceptName = fConceptNameCodedValue.GetCodeMeaning();
			}
			// Relationship Type (0040,A010) is passed on as read, without the empty-string default
			// used for the other attributes.
			SetRelationshipType(dataSet.GetString(0x0040, 0xA010));
			fObservationDateTime = dataSet.GetString(0x0040, 0xA032) ?? "";
			TDicomElement referencedItem = dataSet.GetElement(0x0040, 0xDB73);
			if (referencedItem != null && referencedItem.fValue != null)
			{
				// Referenced Content Item Identifier (0040,DB73) holds 32-bit unsigned numbers.
				// Each full group of four bytes is read in the machine's byte order by
				// BitConverter, and the numbers are joined with dots, so bytes for 1, 2 and 3 give
				// "1.2.3". Trailing bytes short of four are ignored.
				for (int i = 0; i + 4 <= referencedItem.fValue.Length; i += 4)
				{
					// At i == 0 any earlier value is replaced rather than extended.
					fReferencedContentItemID = (i > 0 ? fReferencedContentItemID + "." : "") + BitConverter.ToUInt32(referencedItem.fValue, i);
				}
			}
			// A valueElement of 0 means the subclass reads its value itself, so fContentItemValue
			// is left alone here.
			if (valueElement != 0)
			{
				fContentItemValue = dataSet.GetString(0x0040, valueElement) ?? "";
			}

			List<TDicomDataSet> children = dataSet.GetItems(0x0040, 0xA730);
			for (int i = 0; i < children.Count; i++)
			{
				// The pointer is only lent to the child constructor; it goes to Module1.delete
				// right after the switch, so a child must not keep it.
				TDicomDataSet* child = (TDicomDataSet*)Module1.New(children[i]);
				// Node numbers follow the position in the Content Sequence, so the third entry
				// under "1" becomes "1.3". Skipped entries still use up a position, so numbers can
				// have gaps.
				string nodeNumber = fNodeNumber + "." + (i + 1);
				SRContentItem contentItem = null;
				// Value Type (0040,A040) picks the subclass. Any other type, or a missing one,
				// leaves contentItem null and the entry is dropped.
				switch (children[i].GetString(0x0040, 0xA040))
				{
					case "CONTAINER": contentItem = new SRContainerContentItem(child, nodeNumber); break;
					case "CODE": contentItem = new SRCodedContentItem(child, nodeNumber); break;
					case "NUM": contentItem = new SRNumericContentItem(child, nodeNumber); break;
					case "TEXT": contentItem = new SRTextContentItem(child, nodeNumber); break;
					case "DATE": contentItem = new SRDateContentItem(child, nodeNumber); break;
					case "TIME": contentItem = new SRTimeContentItem(child, nodeNumber); break;
					case "DATETIME": contentItem = new SRDateTimeContentItem(child, nodeNumber); break;
					case "PNAME": contentItem = new SRPnameContentItem(child, nodeNumber); break;
				}
				Module1.delete(child);
				if (contentItem != null)
				{
					fContentItemList.Add(contentItem);
				}
			}
		}
	}
}
