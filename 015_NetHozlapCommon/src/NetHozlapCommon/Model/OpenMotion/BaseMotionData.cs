/*
 * Models the common body of an open-motion request: the parent case, the motion's identity and
 * type, lawyer and applicant details, subject and assistant identifiers, and attached documents.
 * The constructor builds the parent-case, lawyer and applicant trees down to the case-party leaf,
 * so those paths are never null on a new instance. SunCase and Documents stay null until assigned.
 * Display attributes only label members for UI or metadata and do not change the XML output.
 * XmlSerializer names each element after its member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionData
    {
        /// <summary>
        /// Public field written as an XML attribute named Type on the root element. It defaults to
        /// OpenMotion unless a caller overwrites it.
        /// </summary>
        [XmlAttribute("Type")]
        public string Type = "OpenMotion";

        /// <summary>
        /// Creates the three subtrees that are always present. Other reference members are left
        /// null and are therefore left out of the XML.
        /// </summary>
        public BaseMotionData()
        {
            ParentCase = new ParentCaseNode();
            LawyerDetails = new LawyerDetailsNode();
            Applicants = new ApplicantsNode();
        }

        [Display(Name = "")]
        public ParentCaseNode ParentCase { get; set; }

        [Display(Name = "")]
        public string IdentificationFromSystem { get; set; }

        /// <summary>
        /// Int members are always written, so an unset one goes out as 0 instead of being omitted.
        /// </summary>
        [Display(Name = "מספר תהליך ,מספר בקשה בתיק")]
        public int ProcessNumber { get; set; }

        [Display(Name = "")]
        public string LinkedDecisionID { get; set; }

        [Display(Name = "")]
        public string LinkedMotionID { get; set; }

        [Display(Name = "סוג בקשה")]
        public int MotionTypeID { get; set; }

        [Display(Name = "סוג תת בקשה")]
        public string SubMotionTypeID { get; set; }

        [Display(Name = "פרוט שם הבקשה")]
        public string MotionName { get; set; }

        [Display(Name = "")]
        public int UnitProcessIn { get; set; }

        /// <summary>
        /// Reuses the parent-case shape, but unlike ParentCase it is not created in the
        /// constructor.
        /// </summary>
        [Display(Name = "")]
        public ParentCaseNode SunCase { get; set; }

        [Display(Name = "האם הבקשה משולבת")]
        public int IsIntegratedMotion { get; set; }

        [Display(Name = "נימוקי הבקשה")]
        public string Explanation { get; set; }

        [Display(Name = "רמת חיסיון")]
        public int PrivilegeLevel { get; set; }

        public LawyerDetailsNode LawyerDetails { get; set; }

        public ApplicantsNode Applicants { get; set; }

        [Display(Name = "")]
        public string SubjetCaseLegalEntityID { get; set; }

        [Display(Name = "")]
        public string SubjectAuthenticationTypeID { get; set; }

        [Display(Name = "")]
        public string SubjectLegalEntityNumber { get; set; }

        [Display(Name = "")]
        public string AssistantAuthenticationTypeID { get; set; }

        [Display(Name = "")]
        public string AssistantLegalEntityNumber { get; set; }

        [Display(Name = "")]
        public int IsUnpayExpenses { get; set; }

        [Display(Name = "")]
        public int IsRelevantUnifiedMotion { get; set; }

        /// <summary>
        /// With no list attributes, this is written as a Documents wrapper holding one Document
        /// element per entry. A null list writes no element.
        /// </summary>
        [Display(Name = "")]
        public List<Document> Documents { get; set; }

        /// <summary>
        /// Three alternative ways to point at a case. The constructor creates all three, so each is
        /// written as an element even when its strings are null.
        /// </summary>
        public class ParentCaseNode
        {
            public ParentCaseNode()
            {
                InternalIdentification = new InternalIdentificationNode();
                NewCaseIdentification = new NewCaseIdentificationNode();
                OldCaseIdentification = new OldCaseIdentificationNode();
            }

            public InternalIdentificationNode InternalIdentification { get; set; }
            public NewCaseIdentificationNode NewCaseIdentification { get; set; }
            public OldCaseIdentificationNode OldCaseIdentification { get; set; }

            public class InternalIdentificationNode
            {
                [Display(Name = "תיק מספר")]
                public string CaseID { get; set; }
            }

            public class NewCaseIdentificationNode
            {
                [Display(Name = "מספר תיק")]
                public string CaseNumber { get; set; }

                [Display(Name = "חודש פתיחת תיק")]
                public string CaseMonth { get; set; }

                [Display(Name = "שנת פתיחת תיק")]
                public string CaseYear { get; set; }
            }

            public class OldCaseIdentificationNode
            {
                [Display(Name = "מזהה תיק ישן")]
                public string OldCaseNumber { get; set; }
            }
        }

        /// <summary>
        /// Bank and branch are ints here, so they are written as 0 when unset; the account number
        /// stays text.
        /// </summary>
        public class LawyerDetailsNode
        {
            [Display(Name = "מספר רישיון עו''ד מייצג")]
            public string LawyerLegalEntityNumber { get; set; }
            [Display(Name = "מס' בנק בו מתנהל חשבון העו''ד עבור התיק")]
            public int BankID { get; set; }
            [Display(Name = "מס' סניף בו מתנהל חשבון העו''ד עבור התיק")]
            public int BankBranchID { get; set; }
            [Display(Name = "מס' חשבון העו''ד עבור התיק")]
            public string AccountNumber { get; set; }
            [Display(Name = "")]
            public int AccountTypeID { get; set; }
        }

        /// <summary>
        /// Holds exactly one applicant rather than a list, and builds it in the constructor
        /// together with its case party.
        /// </summary>
        public class ApplicantsNode
        {
            public ApplicantsNode()
            {
                Applicant = new ApplicantNode();
            }

            public ApplicantNode Applicant { get; set; }

            public class ApplicantNode
            {
                public ApplicantNode()
                {
                    CaseParty = new CasePartyNode();
                }

                public CasePartyNode CaseParty { get; set; }

                /// <summary>
                /// Links the applicant to case and motion records through IDs and ordinal numbers.
                /// The int members default to 0.
                /// </summary>
                public class CasePartyNode
                {
                    [Display(Name = "")]
                    public string CaseLegalEntityID { get; set; }

                    [Display(Name = "")]
                    public int CasePartyTypeID { get; set; }

                    [Display(Name = "")]
                    public string PartyIdCase { get; set; }

                    [Display(Name = "")]
                    public string CaseOrdinalNumber { get; set; }

                    [Display(Name = "")]
                    public int MotionPartyTypeID { get; set; }

                    [Display(Name = "")]
                    public int MotionPartyID { get; set; }

                    [Display(Name = "")]
                    public int MotionOrdinalNumber { get; set; }
                }
            }
        }

        /// <summary>
        /// One attached document; its envelope type comes from the OpenCase model.
        /// </summary>
        public class Document
        {
            public string DocumentCategory { get; set; }
            public string DocumentOriginName { get; set; }
            public string DocumentTypeID { get; set; }
            /// <summary>
            /// Element names follow member names, so this one is written with a lowercase first
            /// letter.
            /// </summary>
            public string distributionTypeID { get; set; }
            public string DocumentDesc { get; set; }
            public string MotionOrdinalNumber { get; set; }
            public BaseDocumentEnvelope DocumentEnvelope { get; set; }
        }
    }
}
