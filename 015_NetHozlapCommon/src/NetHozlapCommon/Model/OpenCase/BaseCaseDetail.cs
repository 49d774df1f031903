/*
 * Common part of an OpenCase request: case identifiers, fee and path flags, attached documents,
 * winning parties, debtors, assistants, the lawyer's details, and the debt funds claimed, each
 * with calculation rules. Nested classes define the element shape of each repeated item. The
 * XmlElement attributes decide whether a list is written flat as repeated elements or inside a
 * wrapper. Constructors create the lists and nodes that a caller fills through initializers, while
 * the four FundsCase lists start null and are written only when assigned. Integer values are
 * always serialized, as 0 when unset, whereas string values are left out while null.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    public class BaseCaseDetail
    {
        /// <summary>
        /// Type and Version are fields written as attributes of the CaseDetail element; their
        /// initial values are written unless overwritten.
        /// </summary>
        [XmlAttribute("Type")]
        public string Type = "OpenCase";
        
        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";

        /// <summary>
        /// Creates the lists and LawyerDetails that callers fill in place. FundsCaseToll,
        /// FundsCaseVerdictCase, FundsCaseAlimonyNationalInsuranceCaseDetail and
        /// FundsCaseCheckCaseDetail are not created here, so code adding to them must assign a list
        /// first or get a NullReferenceException.
        /// </summary>
        public BaseCaseDetail()
        {
                Documents = new List<Document>();
                WinCases = new List<WinCasesNode>();
                CaseDebtor = new List<CaseDebtorNode>();
                LawyerDetails = new LawyerDetailsNode();
                CaseDebtors = new List<CaseDebtorsNode>();
                CaseAssistant = new List<CaseAssistantNode>();
        }

        public string Lawyer_License_ID { get; set; }

        public string SourceCaseNumber { get; set; }

        public string UnitID { get; set; }

        public string CaseTypeID { get; set; }
        
        /// <summary>
        /// CreationDate and the other dates in this file are plain strings, passed through as given
        /// with no format checked here; the sample request uses an ISO-style timestamp.
        /// </summary>
        public string CreationDate { get; set; }

        public string PrivilegeID { get; set; }
        
        public string Remarks { get; set; }

        /// <summary>
        /// IsFeePostponement, IsFeeExempt and IsShortPath are ints, so they are written as 0 when
        /// never set, and an unset value cannot be told apart from an explicit 0.
        /// </summary>
        public int IsFeePostponement { get; set; }

        public int IsFeeExempt { get; set; }

        public string OpeningDebtCoverPayments { get; set; }

        public int IsShortPath { get; set; }

        public string CasePathType { get; set; }

        /// <summary>
        /// Without XmlElement, Documents serializes inside a Documents wrapper element with one
        /// Document element per item.
        /// </summary>
        [Display(Name = "")]
        public List<Document> Documents { get; set; }
        
        /// <summary>
        /// XmlElement makes each item a direct WinCases element with no wrapper, and an empty list
        /// writes nothing; CaseDebtor, CaseAssistant and CaseDebtors follow the same rule.
        /// </summary>
        [Display(Name = "")]
        [XmlElement]
        public List<WinCasesNode> WinCases { get; set; }

        [Display(Name = "")]
        [XmlElement]
        public List<CaseDebtorNode> CaseDebtor { get; set; }

        [Display(Name = "")]
        [XmlElement]
        public List<CaseAssistantNode> CaseAssistant { get; set; }

        [Display(Name = "")]
        public LawyerDetailsNode LawyerDetails { get; set; }
        
        [XmlElement]
        [Display(Name = "")]
        public List<FundsCaseNode> FundsCaseToll { get; set; }

        [XmlElement]
        [Display(Name = "")]
        public List<FundsCaseVerdictCaseNode> FundsCaseVerdictCase { get; set; }

        [XmlElement]
        [Display(Name = "")]
        public List<FundsCaseAlimonyNationalInsuranceCaseDetailNode> FundsCaseAlimonyNationalInsuranceCaseDetail { get; set; }

        /// <summary>
        /// The list is flattened like the others, but each item is named FundsCase rather than
        /// after the property.
        /// </summary>
        [XmlElement(ElementName = "FundsCase")]
        [Display(Name = "")]
        public List<FundsCaseCheckCaseDetailNode> FundsCaseCheckCaseDetail { get; set; }

        [Display(Name = "")]
        [XmlElement]
        public List<CaseDebtorsNode> CaseDebtors { get; set; }

        /// <summary>
        /// Attached document: a type ID and an optional envelope, which is omitted from the XML
        /// while null.
        /// </summary>
        public class Document
        {
            public int DocumentTypeID { get; set; }
            public BaseDocumentEnvelope DocumentEnvelope { get; set; }
        }

        /// <summary>
        /// One WinCases entry: identity, address and bank account, all strings with no length or
        /// format rules here except the int flags.
        /// </summary>
        public class WinCasesNode
        {
            public int WinCaseID { get; set; }

            public int AuthenticationTypeID { get; set; }

            public string LegalEntityNumber { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public int IsCheckedInRegistery { get; set; }

            public string UnknownIdentificationReason { get; set; }

            public string StreetName { get; set; }

            public string CityID { get; set; }

            public string ZipCode { get; set; }

            public string MailBox { get; set; }

            public string EntityAddressDesc { get; set; }

            public string Recipient { get; set; }

            public int IsTerritories { get; set; }

            public string BankID { get; set; }

            public string BankBranchID { get; set; }

            public string AccountNumber { get; set; }

            public string Prefix1 { get; set; }

            public string Telephone { get; set; }
        }

        /// <summary>
        /// One debtor, numbered by CaseDebtorRunningNumber; unlike WinCasesNode it carries no bank
        /// account or registry flag, and IsHandDelivery is a string.
        /// </summary>
        public class CaseDebtorNode
        {
            public int CaseDebtorRunningNumber { get; set; }

            public int AuthenticationTypeID { get; set; }

            public string LegalEntityNumber { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string StreetName { get; set; }

            public string CityID { get; set; }

            public string ZipCode { get; set; }

            public string MailBox { get; set; }

            public string AddressDesc { get; set; }

            public string Recipient { get; set; }

            public int IsTerritories { get; set; }

            public string IsHandDelivery { get; set; }

            public string Telephone { get; set; }
        }

        /// <summary>
        /// The constructor creates both bank nodes so the sample builder can set their values in
        /// place, and so both appear in the XML even when empty.
        /// </summary>
        public class LawyerDetailsNode
        {
                    public LawyerDetailsNode()
                    {
                            WinnerBankDetail = new WinnerBankDetailNode();
                            BillingBankAccountDetails = new BillingBankAccountDetailsNode();
                    }
            public string LicenseNumber { get; set; }

            [Display(Name = "")]
            public WinnerBankDetailNode WinnerBankDetail { get; set; }

            [Display(Name = "")]
            public BillingBankAccountDetailsNode BillingBankAccountDetails { get; set; }

            public string StreetName { get; set; }

            public string CityID { get; set; }

            public string ZipCode { get; set; }

            public string MailBox { get; set; }

            public string LegalEntityAddressDesc { get; set; }

            public string Recipient { get; set; }

            public int PowerOfAttorneyIsAttached { get; set; }

            public int PowerOfAttorneyIsDeposited { get; set; }

            public string Prefix2 { get; set; }

            public string Telephone { get; set; }

            public class WinnerBankDetailNode
            {
                public string BankID { get; set; }

                public string BankBranchID { get; set; }

                public string AccountNumber { get; set; }
            }

            public class BillingBankAccountDetailsNode
            {
                public string BankID { get; set; }

                public string BankBranchID { get; set; }

                public string AccountNumber { get; set; }
            }
        }

        /// <summary>
        /// Each FundsCase node type shares DebtFundTypeID, CaseOrdinalNumber and
        /// DebtFundLinkIndication and adds its own debt fields. Each of the four constructors
        /// creates CalculationRules, so that element is always written.
        /// </summary>
        public class FundsCaseNode //Toll
        {
                    public FundsCaseNode()
                    {
                            CalculationRules = new CalculationRulesNode();
                    }
            public int DebtFundTypeID { get; set; }

            public int CaseOrdinalNumber { get; set; }

            public int DebtFundLinkIndication { get; set; }

            public int IsInterest { get; set; }

            public string InvoiceNumber { get; set; }

            public int CarNumber { get; set; }

            public string InvoiceSum { get; set; }

            public string InvoicePaymentDate { get; set; }

            [Display(Name = "")]
            public CalculationRulesNode CalculationRules { get; set; }
        }

        public class FundsCaseVerdictCaseNode
        {
                    public FundsCaseVerdictCaseNode()
                    {
                            CalculationRules = new CalculationRulesNode();
                    }
            public int DebtFundTypeID { get; set; }

            public int CaseOrdinalNumber { get; set; }

            public int DebtFundLinkIndication { get; set; }

            public int IsInterest { get; set; }

            public string FromDate { get; set; }

            public string DebtFundOriginalSum { get; set; }

            public string RedemptionDate { get; set; }
            
            [Display(Name = "")]
            public CalculationRulesNode CalculationRules { get; set; }
        }

        /// <summary>
        /// Check and promissory-note fund: besides the shared fields it carries bank details and
        /// return reasons, and its constructor also creates CheckReturnReasonList.
        /// </summary>
        public class FundsCaseCheckCaseDetailNode
        {
            public FundsCaseCheckCaseDetailNode()
            {
                CalculationRules = new CalculationRulesNode();
                CheckReturnReasonList = new CheckReturnReasonListNode();
            }
            
            public int DebtFundTypeID { get; set; }

            public string FinancialDebtFundName { get; set; }

            public int CaseOrdinalNumber { get; set; }

            public int DebtFundLinkIndication { get; set; }

            public int IsPromissoryNoteCheck { get; set; }

            public string PromissoryNoteCheckNumber { get; set; }

            public int IsInterest { get; set; }

            public string PromissoryNoteCheckSum { get; set; }

            public string PaymentDate { get; set; }

            public int IsForeignBank { get; set; }

            public string BankID { get; set; }

            public string BankBranchID { get; set; }

            public string BankAccountNumber { get; set; }

            public int PrintOut { get; set; }

            /// <summary>
            /// On a single object, XmlElement only names the element; the list inside supplies the
            /// repeated CheckReturnReason children.
            /// </summary>
            [Display(Name = "")]
            [XmlElement]
            public CheckReturnReasonListNode CheckReturnReasonList { get; set; }
            
            [Display(Name = "")]
            public CalculationRulesNode CalculationRules { get; set; }
        }

        /// <summary>
        /// Alimony and national-insurance fund: payment dates plus MonthPaymentDay,
        /// PaymentInNumberOfDays and CalculationEveryNumberOfMonthes, which are ints and so are
        /// always written, as 0 if unset.
        /// </summary>
        public class FundsCaseAlimonyNationalInsuranceCaseDetailNode
        {
                    public FundsCaseAlimonyNationalInsuranceCaseDetailNode()
                    {
                        CalculationRules = new CalculationRulesNode();
                    }
            public int DebtFundTypeID { get; set; }

            public int CaseOrdinalNumber { get; set; }

            public int DebtFundLinkIndication { get; set; }

            public string InitialBillingPeriodSum { get; set; }

            public string FirstPaymentDate { get; set; }

            public int MonthPaymentDay { get; set; }

            public int PaymentInNumberOfDays { get; set; }

            public string LastPaymentDate { get; set; }

            public string BaseDebtCalculationDate { get; set; }

            public int CalculationEveryNumberOfMonthes { get; set; }

            public int IsOldDebtExists { get; set; }

            public string OldDebtToDate { get; set; }

            public CalculationRulesNode CalculationRules { get; set; }
        }

        /// <summary>
        /// Only CalculationRuleTypeID is an int and therefore always written; every other rule
        /// value is a string left out while null, so an unused rate or date simply does not appear.
        /// </summary>
        public class CalculationRulesNode
        {
            public int CalculationRuleTypeID { get; set; }

            public string IsBillingPeriod { get; set; }
            
            public string FromDate { get; set; }

            public string ToDate { get; set; }

            public string InterestTableID { get; set; }

            public string InterestRate { get; set; }

            public string VariablePercent { get; set; }

            public string IndexBaseTypeID { get; set; }

            public string LinkagePercent { get; set; }

            public string IsQuarterlyJoinableInterest { get; set; }

            public string MonthNumberJoinableInterest { get; set; }

            public string CurrencyTableID { get; set; }
            
            public string PercentageIncrease { get; set; }

            public string IncreaseDate { get; set; }
            
            public string WeeklyInterestRateFirstWeek { get; set; }

            public string WeeklyInterestRateAfterFirstWeek { get; set; }
        }

        /// <summary>
        /// Links a debtor to a debt fund by ID. There is one entry per pairing, so a debtor with
        /// two funds needs two entries.
        /// </summary>
        public class CaseDebtorsNode
        {
            public int CaseDebtorID { get; set; }

            public int DebtFundID { get; set; }
        }

        /// <summary>
        /// PartiesByAssistantList is not created by the empty constructor, so it is omitted until
        /// assigned. Once set, it is written inside a wrapper with one PartyByAssistant element per
        /// party.
        /// </summary>
        public class CaseAssistantNode
        {
            public CaseAssistantNode()
            {
            }
            
            public int CaseAssistantRunningNumber { get; set; }

            public int AuthenticationTypeID { get; set; }

            public string LegalEntityNumber { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public int IsCheckedInRegistery { get; set; }

            public string StreetName { get; set; }

            public string CityID { get; set; }

            public string ZipCode { get; set; }

            public string Recipient { get; set; }

            public string IsTerritories { get; set; }

            public string AssistantRoleID { get; set; }

            public List<PartyByAssistant> PartiesByAssistantList { get; set; }

            public class PartyByAssistant
            {
                public int PartyAuthenticationTypeID { get; set; }

                public string PartyLegalEntityNumber { get; set; }
            }
        }

        /// <summary>
        /// Wraps the repeated reasons. It is initialized to an empty list, so the wrapper element
        /// is written even when there are no reasons.
        /// </summary>
        public class CheckReturnReasonListNode
        {
            [Display(Name = "")]
            [XmlElement]
            public List<CheckReturnReasonNode> CheckReturnReason { get; set; } = new List<CheckReturnReasonNode>();
        }

        public class CheckReturnReasonNode
        {
            public int CheckReturnReasonID { get; set; }
        }
    }
}
