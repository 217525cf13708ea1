using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace JalviTo
{
	/// <summary>
	/// This class represents an SR Content Item
	/// </summary>
	public abstract partial class SRContentItem
	{
        /// <summary>
        /// Unknown is 0 so that a new item reads as unknown until a term is parsed.
        /// </summary>
        public enum SRRelationshipType { HasConceptModRelationship = 7, SelectedFromRelationship = 6, InferredFromRelationship = 5, HasAcqContextRelationship = 4, HasObsContextRelationship = 3, HasPropertiesRelationship = 2, ContainsRelationship = 1, UnknownRelationship = 0 };

        /// <summary>
        /// Static, so every call on every item reads and changes this one list. It holds the values
        /// seen in the current run of matching items.
        /// </summary>
        protected static readonly List<string> fTestContentItemValueList = new List<string>();

        protected string fContentItemValue;
        protected string fConceptName;
        protected SRCodedEntry fConceptNameCodedValue;
        protected List<SRContentItem> fContentItemList;
        /// <summary>
        /// Set in this class only to SRRelationshipType values.
        /// </summary>
        protected Enum fRelationshipType;
        protected string fObservationDateTime;
        protected string fReferencedContentItemID;
        protected string fNodeNumber;

        public SRContentItem()
        {
        }

        /// <summary>
        /// Returns the ConceptName
        /// </summary>
        /// <returns>ConceptName</returns>
        public string GetConceptName()
        {
            string result = fConceptName;
            return result;
        }

        /// <summary>
        /// Returns the SRCodedEntry which is used to code the ConceptName
        /// </summary>
        /// <returns>Coded Entry which contains the codevalue, codingschemedesignator, codingschemeversion, 
        /// and codemeaning for the ConceptName</returns>
        public SRCodedEntry GetConceptNameCodedEntry()
        {
            SRCodedEntry result = fConceptNameCodedValue;
            return result;
        }

        /// <summary>
        /// Return the Content Item Value
        /// </summary>
        /// <returns>Unformatted Content Item Value</returns>
        public string GetValue()
        {
            string result = fContentItemValue;
            return result;
        }

        /// <summary>
        /// Returns the string representation of the integer node number corresponding
        /// to the placement of this content item in the content tree
        /// </summary>
        /// <returns>NodeNumber</returns>
        public string GetNodeNumber()
        {
            string result = fNodeNumber;
            return result;
        }

        /// <summary>
        /// Returns the relationshiptype which is one of 
        /// 0 UnknownRelationship
        /// 1 ContainsRelationship
        /// 2 HasPropertiesRelationship				
        /// 3 HasObsContextRelationship
        /// 4 HasAcqContextRelationship
        /// 5 InferredFromRelationship
        /// 6 SelectedFromRelationship
        /// 7 HasConceptModRelationship
        /// </summary>
        /// <returns>RelationshipType</returns>
        public Enum GetRelationshipType()
        {
            Enum result = fRelationshipType;
            return result;
        }

        /// <summary>
        /// Return the ObservationDateTime corresponding to this content item.
        /// </summary>
        /// <returns>Observation Date and Time (DICOM format)</returns>
        public string GetObservationDateTime()
        {
            string result = fObservationDateTime;
            return result;
        }

        /// <summary>
        /// Returns the ReferencedContentItemIdentifier corresponding to this Content Item
        /// </summary>
        /// <returns>ReferencedContentItemIdentifier</returns>
        public string GetReferencedContentItemID()
        {
            string result = fReferencedContentItemID;
            return result;
        }

        /// <summary>
        /// Test to determine if this content item is equal to another except for possibly a
        /// derivation modifier.
        /// </summary>
        /// <param name="otherContentItem">The content item to compare with</param>
        /// <param name="currentItemHasDerivationModifier">Set to true when this content item holds the longer content item list</param>
        /// <returns>true if the content items are equal except for a derivation modifier</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EqualExceptDerivation(SRContentItem otherContentItem, ref bool currentItemHasDerivationModifier)
        {
            List<SRContentItem> contentModifierList = null;
            List<SRContentItem> noModifierList = null;
            string upperCaseModifierValue = null;
            bool test = false;
            // Cleared first so the flag is false on every path that does not set it.
            currentItemHasDerivationModifier = false;
            // This routine returns true if the 2 content items are the same except for the addition of either a 
            // mean, median, mode, minimum, or maximum derivation modifier.  Also, it keeps track of the values of the
            // content items which appear with different values in order to determine if a multi-valued result image is needed.
            if (otherContentItem == null)
            {
                // A null argument starts a new run. The list then holds only this item's value,
                // and the result is false.
                fTestContentItemValueList.Clear();
                fTestContentItemValueList.Add(fContentItemValue);
            }
            else
            {
                if (fConceptName == otherContentItem.fConceptName)
                {
                    //this determines which content item list is the one to check for the modifier
                    if (fContentItemList.Count > otherContentItem.fContentItemList.Count)
                    {
                        // noModifierList gets the list with more children, or the other item's
                        // list when the counts are equal. Each of its items must then be a
                        // derivation modifier or match an item of contentModifierList.
                        contentModifierList = otherContentItem.fContentItemList;
                        noModifierList = fContentItemList;
                        currentItemHasDerivationModifier = true;
                    }
                    else
                    {
                        contentModifierList = fContentItemList;
                        noModifierList = otherContentItem.fContentItemList;
                        currentItemHasDerivationModifier = false;
                    }
                    test = true;
                    bool isAttributeDerivationModifier = false;
                    // Items whose concept is SELECTION STATUS with the value MEAN VALUE CHOSEN, in
                    // any case, are passed over entirely.
                    for (int i = 0; i < noModifierList.Count; ++i)
                    {
                        //here we are testing to see if the item in the longer list is a derivation modifier
                        //the concept name portion will be the same in both cases, but the concpet value
                        //will be different
                        if ((!(noModifierList[i].fConceptName.ToUpper() == "SELECTION STATUS") || !(noModifierList[i].fContentItemValue.ToUpper() == "MEAN VALUE CHOSEN")))
                        {
                            bool countFlag = false;
                            upperCaseModifierValue = noModifierList[i].fContentItemValue.ToUpper();
                            // Concept 121401 in scheme DCM with the value MEAN, MEDIAN, MODE,
                            // MINIMUM or MAXIMUM, in any case, is the modifier. It needs no
                            // partner in the other list.
                            if ((noModifierList[i].fConceptNameCodedValue.GetCodeValue() == "121401") && (noModifierList[i].fConceptNameCodedValue.GetCodingSchemeDesignator() == "DCM"))
                            {
                                if (upperCaseModifierValue == "MEAN" || upperCaseModifierValue == "MEDIAN" ||
                                    upperCaseModifierValue == "MODE" || upperCaseModifierValue == "MINIMUM" || upperCaseModifierValue == "MAXIMUM")
                                {
                                    isAttributeDerivationModifier = true;
                                    continue;
                                }
                            }
                            // Any item with the same concept name and the same value is enough.
                            // Order and duplicates do not matter.
                            for (int j = 0; j < contentModifierList.Count; ++j)
                            {
                                if (noModifierList[i].fConceptName == contentModifierList[j].fConceptName)
                                {
                                    if (noModifierList[i].fContentItemValue == contentModifierList[j].fContentItemValue)
                                    {
                                        countFlag = true;
                                    }
                                }
                            }
                            // One unmatched item fails the whole test and restarts the run with
                            // this item's value.
                            if (!countFlag)
                            {
                                test = false;
                                fTestContentItemValueList.Clear();
                                fTestContentItemValueList.Add(fContentItemValue);
                            }
                        }

                    }

                    // Even when everything matches, the result is true only if this value was
                    // already seen in the run. A new value is recorded and the result is false, so
                    // distinct values grow the list.
                    if (test == true)
                    {
                        bool isUniqueValue = false;

                        // An empty list counts as unseen.
                        if (fTestContentItemValueList.Count < 1)
                        {
                            isUniqueValue = true;
                        }
                        else
                        {
                            isUniqueValue = true;
                            for (int i = 0; i < fTestContentItemValueList.Count; ++i)
                            {
                                if (fContentItemValue == fTestContentItemValueList[i])
                                {
                                    isUniqueValue = false;
                                }
                            }
                        }

                        if (isUniqueValue == true)
                        {
                            test = false;
                            fTestContentItemValueList.Add(fContentItemValue);
                        }
                    }
                    // With no derivation modifier among the scanned items, the result is false.
                    // The list changes made above still stand.
                    if (isAttributeDerivationModifier == false)
                    {
                        test = false;
                    }
                }
                else
                {
                    // Different concept names restart the run with this item's value, and the
                    // result is false.
                    fTestContentItemValueList.Clear();
                    fTestContentItemValueList.Add(fContentItemValue);
                }
            }

            bool result = test;
            return result;
        }

        /// <summary>
        /// Return the number of content items within the content item list
        /// </summary>
        /// <returns>Integer representing the number of content items in the content item list</returns>
        public int GetContentItemCount()
        {
            int result = fContentItemList.Count;
            return result;
        }

        /// <summary>
        /// Given a content item number within the range of content items, this method fills
        /// the contentItem references argument its corresponding content item object
        /// </summary>
        /// <param name="contentItemNumber">Integer pertaining to content item number within the list</param>
        /// <param name="contentItem">An SRContentItem object which is returned from this method</param>
        /// <returns>true if the content item was valid in this SR, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetContentItem(int contentItemNumber, ref SRContentItem contentItem)
        {
            bool result = false;
            contentItem = null;

            // contentItemNumber is 0-based. A number at or past the count gives false and leaves
            // contentItem null.
            if ((fContentItemList != null) && (fContentItemList.Count > contentItemNumber) && (fContentItemList.Count > 0))
            {
                contentItem = fContentItemList[contentItemNumber];
                if (contentItem != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Given the relationship term defined in the dicom tag (0040a010),
        /// sets the corresponding SRRelationshipType of this content item.
        /// </summary>
        /// <param name="relationshipDefinedTerm">An SR relationship type defined term</param>
        protected void SetRelationshipType(string relationshipDefinedTerm)
        {
            if (relationshipDefinedTerm != null)
            {
                // Matching is exact, whole-string and case-sensitive.
                if (relationshipDefinedTerm.CompareTo("CONTAINS") == 0)
                {
                    fRelationshipType = SRRelationshipType.ContainsRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("HAS PROPERTIES") == 0)
                {
                    fRelationshipType = SRRelationshipType.HasPropertiesRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("HAS OBS CONTEXT") == 0)
                {
                    fRelationshipType = SRRelationshipType.HasObsContextRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("HAS ACQ CONTEXT") == 0)
                {
                    fRelationshipType = SRRelationshipType.HasAcqContextRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("INFERRED FROM") == 0)
                {
                    fRelationshipType = SRRelationshipType.InferredFromRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("SELECTED FROM") == 0)
                {
                    fRelationshipType = SRRelationshipType.SelectedFromRelationship;
                }
                else if (relationshipDefinedTerm.CompareTo("HAS CONCEPT MOD") == 0)
                {
                    fRelationshipType = SRRelationshipType.HasConceptModRelationship;
                }
            }
        }

        protected void InitializeBase()
        {
            // Strings start as "" so getters return "" for absent attributes. The concept coded
            // entry stays null until a concept name is parsed.
            fContentItemValue = "";
            fConceptName = "";
            fConceptNameCodedValue = null;
            // Each item gets its own list. The count and EqualExceptDerivation rely on it being
            // non-null.
            fContentItemList = new List<SRContentItem>();
            fRelationshipType = SRRelationshipType.UnknownRelationship;
            fObservationDateTime = "";
            // fNodeNumber is not reset here because constructors set it after this call.
            fReferencedContentItemID = "";
        }
    }
}
