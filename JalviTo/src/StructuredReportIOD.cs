/*
 * Holds the parsed form of one structured report dataset: a root content item whose children form
 * the content tree, a validity flag, the document title, the patient name and a template type. The
 * count, item and emptiness queries all go through the root item, which may be null before
 * parsing. ParseSR traces the patient, parses the concept name code sequence and then the content
 * tree, and returns the tree result. SetSRTemplateType classifies the report from its SOP class
 * UID and a template code.
 */
using System;
using System.Runtime.InteropServices;
using ManagedUtilities;
using ManagedUtilities.Ex;
namespace JalviTo
{
    public partial class StructuredReportIOD
    {
        private SRContentItem fRootContentItem;
        private bool fIsValidSR;
        private string fSRDocumentTitle;
        private unsafe TDicomDataSet* umDicomDataSet;
        private PatientName fPatientName;
        private Enum fSRTemplateType;

        private StructuredReportIOD()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValid()
        {
            bool result = fIsValidSR;
            return result;
        }

        /// <summary>
        /// With no root item the count is zero, so a report that has not parsed a tree counts as
        /// empty.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            bool result = GetContentItemCount() < 1;
            return result;
        }

        public Enum GetSRType()
        {
            Enum result = fSRTemplateType;
            return result;
        }

        public string GetSRDocumentTitle()
        {
            string result = fSRDocumentTitle;
            return result;
        }

        public int GetContentItemCount()
        {
            int result = 0;
            if (fRootContentItem != null)
            {
                result = fRootContentItem.GetContentItemCount();
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Delegates to the root item, which returns false and sets contentItem to null when the
        /// index is at or past the end of its list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetContentItem(int contentItemNumber, ref SRContentItem contentItem)
        {
            bool result = fRootContentItem.GetContentItem(contentItemNumber, ref contentItem);
            return result;
        }

        /// <summary>
        /// On the first call, builds a PatientName from attribute group 0x10 element 0x10 and
        /// caches it, so later calls reuse the same object. Returns the name's displayable form.
        /// </summary>
        public string GetPatientName()
        {
            string result = null;
            string thePatientStringName = null;
            result = "";
            if (fPatientName == null)
            {
                thePatientStringName = GetAttribute(0x10, 0x10, 64, "");
                fPatientName = new PatientName(thePatientStringName);
            }
            if (fPatientName != null)
            {
                result = fPatientName.GetDisplayablePatientName();
            }
            return result;
        }

        public string GetPatientNumber()
        {
            string result = GetAttribute(0x10, 0x20, 64, "");
            return result;
        }

        /// <summary>
        /// Defaults the template type to NoTemplateSR, which SetSRTemplateType leaves in place
        /// whenever it finds no match. Also marks the report invalid until something sets
        /// fIsValidSR.
        /// </summary>
        private unsafe void Initialize()
        {
            fRootContentItem = null;
            fIsValidSR = false;
            fSRDocumentTitle = "";
            umDicomDataSet = null;
            fPatientName = null;
            fSRTemplateType = StructuredReport.SRType.NoTemplateSR;
        }

        /// <summary>
        /// Only the result of ParseContentTree decides the return value;
        /// ParseConceptNameCodeSequence runs first and its outcome is not checked here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool ParseSR()
        {
            TracePatientName("Parsing of Structured Report Content Tree started for Patient:  ");
            ParseConceptNameCodeSequence();
            bool contentTreeOK = ParseContentTree();
            bool result = contentTreeOK;
            return result;

        }

        /// <summary>
        /// Chooses the template type in three ways. The UID mapped to BasicTextSR sets it directly.
        /// Either of the two other listed UIDs needs a coding scheme designator of DCM after
        /// upper-casing and trimming, plus a template string that parses as an integer. Any other
        /// UID leaves the type unchanged. For example, designator " dcm " becomes "DCM" and
        /// template "125100" selects USVascularSR, while a designator of "SRT" or a template of
        /// "abc" leaves the earlier value.
        /// </summary>
        private void SetSRTemplateType(string templateType, string CodingSchemeDesignator, string sopClassUID)
        {
            int templateValue = 0;
            string upperCaseDocTitle = null;
            if (sopClassUID == "1.2.840.10008.5.1.4.1.1.88.11")
            {
                fSRTemplateType = StructuredReport.SRType.BasicTextSR;
            }
            else if ((sopClassUID == "1.2.840.10008.5.1.4.1.1.88.33") || (sopClassUID == "1.2.840.10008.5.1.4.1.1.88.22"))
            {
                CodingSchemeDesignator = CodingSchemeDesignator.ToUpper();
                CodingSchemeDesignator = CodingSchemeDesignator.Trim();
                if (CodingSchemeDesignator.CompareTo("DCM") == 0)
                {
                    if (int.TryParse(templateType, System.Globalization.NumberStyles.Integer, null, out templateValue))
                    {
                        switch (templateValue)
                        {
                            case 125000:
                                fSRTemplateType = StructuredReport.SRType.USOBGynSR;
                                ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is Ultrasound OB/Gyn");
                                break;
                            case 125100:
                                fSRTemplateType = StructuredReport.SRType.USVascularSR;
                                ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is Ultrasound Vascular");
                                break;
                            // Code 121058 gives CardiacCathSR only if the title is longer than one
                            // character and starts with CARDIAC CATH in any letter case, so the
                            // title must already be set. Otherwise the type is left unchanged
                            // rather than reset.
                            case 121058:
                                if (this.fSRDocumentTitle.Length > 1)
                                {
                                    upperCaseDocTitle = this.fSRDocumentTitle;
                                    upperCaseDocTitle = upperCaseDocTitle.ToUpper();
                                    if (upperCaseDocTitle.StartsWith("CARDIAC CATH") == true)
                                    {
                                        this.fSRTemplateType = StructuredReport.SRType.CardiacCathSR;
                                        ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is Cardiac Catheterization");
                                    }
                                }
                                break;
                            case 125200:
                                this.fSRTemplateType = StructuredReport.SRType.USAdultCardiacSR;
                                ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is Ultrasound Adult Cardiac");
                                break;
                            case 125300:
                                this.fSRTemplateType = StructuredReport.SRType.USPediatricCardiacSR;
                                ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is Ultrasound Pediatric Cardiac");
                                break;
                            // Any other parsed code resets the type to NoTemplateSR.
                            default:
                                this.fSRTemplateType = StructuredReport.SRType.NoTemplateSR;
                                ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, "Template type is not one of the customized templates.");
                                break;
                        } //end switch

                    } // end if 
                } // end if CodingSchemeDesignator.Compareto
            } // end else
        } // end SetSRTemplateType

        /// <summary>
        /// Calls GetPatientName, which also fills the cached patient name as a side effect.
        /// </summary>
        private void TracePatientName(string messagePrefix)
        {
            string trMessage = messagePrefix + GetPatientName() + "  Patient ID = " + GetPatientNumber();
            ShowCaseTrace.WriteInfo(ShowCaseTrace.SRSwitch.TraceInfo, trMessage);
        }
    }
}
