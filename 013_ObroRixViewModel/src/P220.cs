/*
 * Models the data of a combined motion form: five IsMotion flags, each paired with a nested node
 * class holding that motion's own fields, plus NumberDeed, amount, repayment, bank and rule fields
 * and a BaseMotionArguments block. The constructor builds every node and sub-node up front, so a
 * caller can reach p.Motion134.ThirdParty.Bank right after construction without a null check,
 * whatever the flags say. Flags and nodes are not linked in code, so clearing IsMotion102 leaves
 * Motion102's values in place. Strings start empty, bools false and ints 0.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// Within P220 and its nested nodes no two properties share a Display Name. For example,
    /// Motion101's Reason.IsChangeFund (C8) and Motion102's IsChangeFund (C19) have the same
    /// property name but are told apart by their codes.
    /// </summary>
    public class P220 : BaseMotion
    {
        /// <summary>
        /// Builds the Arguments block and all five motion nodes before setting the strings; the
        /// order does not matter because no step reads another. Bank, BankBranch and Rule are left
        /// at 0.
        /// </summary>
        public  P220()
        {
            Arguments = new BaseMotionArguments();

            Motion101 = new Motion101Node();
            Motion102 = new Motion102Node();
            Motion104 = new Motion104Node();
            Motion134 = new Motion134Node();
            Motion86 = new Motion86Node();

            NumberDeed = string.Empty;
            Amount = string.Empty;
            DateOfRepayment = string.Empty;
            AccountNumber = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "הגדלת")]
        public bool IsMotion101 { get; set; }

        public Motion101Node Motion101 { get; set; }

        /// <summary>
        /// Fields for the motion under IsMotion101. IsLinkNumberDebtor and IsLinkNumberDebtorCase
        /// are separate bools, so nothing prevents both from being set, and only the second has its
        /// own sub-node. The Reason sub-node holds the checkbox reasons.
        /// </summary>
        public class Motion101Node
        {
            public Motion101Node()
            {
                LinkNumberDebtorCase = new LinkNumberDebtorCaseNode();
                Reason = new ReasonNode();

                BeginProceeding = string.Empty;
            }

            [Display(Name = "C2", ShortName = "קישור לתייב מסי")]
            public bool IsLinkNumberDebtor { get; set; }

            [Display(Name = "T43", ShortName = "בגין הליך")]
            public string BeginProceeding { get; set; }

            [Display(Name = "C3", ShortName = "קישור לכלל החייבים בתיק")]
            public bool IsLinkNumberDebtorCase { get; set; }

            public LinkNumberDebtorCaseNode LinkNumberDebtorCase { get; set; }

            /// <summary>
            /// Debt-fund details for the case-wide link. Sum and RightToday are strings, so amounts
            /// keep whatever text was supplied and no arithmetic happens here.
            /// </summary>
            public class LinkNumberDebtorCaseNode
            {
                public LinkNumberDebtorCaseNode()
                {
                    NumberDebtFund = string.Empty;
                    TypeDebtFund = string.Empty;
                    Sum = string.Empty;
                    RightToday = string.Empty;
                }

                [Display(Name = "T1", ShortName = "מס' קרן חוב")]
                public string NumberDebtFund { get; set; }

                [Display(Name = "T2", ShortName = "סוג קרן חוב")]
                public string TypeDebtFund { get; set; }

                [Display(Name = "T3", ShortName = "סוכם")]
                public string Sum { get; set; }

                [Display(Name = "T4", ShortName = "נכון להיום")]
                public string RightToday { get; set; }
            }

            public ReasonNode Reason { get; set; }
            /// <summary>
            /// The empty constructor leaves all nine reason flags false. The codes are not
            /// sequential: IsLocationAndDelivery uses C4 between C12 and C13.
            /// </summary>
            public class ReasonNode
            {
                public ReasonNode()
                {

                }

                [Display(Name = "C8", ShortName = "שנוי קרן")]
                public bool IsChangeFund { get; set; }

                [Display(Name = "C9", ShortName = "טעות סופר")]
                public bool IsClericalError { get; set; }

                [Display(Name = "C10", ShortName = "הוצאות הליכים")]
                public bool IsExpensesOfProceedings { get; set; }

                [Display(Name = "C11", ShortName = "שכייט נוסף")]
                public bool IsAdditionalFees { get; set; }

                [Display(Name = "C12", ShortName = "טעות בחישוב")]
                public bool IsErrorInTheCalculation { get; set; }

                [Display(Name = "C4", ShortName = " איתור ומסירה")]
                public bool IsLocationAndDelivery { get; set; }

                [Display(Name = "C13", ShortName = "מסירה אישית")]
                public bool IsPersonalDelivery { get; set; }

                [Display(Name = "C14", ShortName = "אזהרה חוזרת")]
                public bool IsWarningReturns { get; set; }

                [Display(Name = "C15", ShortName = "דחיות תשלום תוספת אגרה")]
                public bool IsDeferralOfPaymentOfAdditionalFee { get; set; }
            }

        }

        [Display(Name = "C16", ShortName = "הקטנת קרן")]
        public bool IsMotion102 { get; set; }

        public Motion102Node Motion102 { get; set; }

        /// <summary>
        /// Fields for the motion under IsMotion102: two independent presenter flags, the fund
        /// number, TheAmountOfReduction and RightToday as text, and four reason flags. Those flags
        /// echo some of Motion101's Reason flags under different codes (C19 to C22).
        /// </summary>
        public class Motion102Node
        {
            public Motion102Node()
            {
                NumberDebtFund = string.Empty;
                TheAmountOfReduction = string.Empty;
                RightToday = string.Empty;
            }

            [Display(Name = "C17", ShortName = "תיק בהסדר")]
            public bool IsCaseSettlement { get; set; }

            [Display(Name = "C39", ShortName = "מוגש ע\"י זוכה")]
            public bool IsPresentedByTheCreditor { get; set; }

            [Display(Name = "C40", ShortName = "מוגש ע\"י חייב")]
            public bool IsPresentedByTheDebtor { get; set; }

            [Display(Name = "T7", ShortName = " מס' קרן חוב סכום ")]
            public string NumberDebtFund { get; set; }

            [Display(Name = "T8", ShortName = "סכום ההקטנה")]
            public string TheAmountOfReduction { get; set; }

            [Display(Name = "T9", ShortName = "נכון להיום")]
            public string RightToday { get; set; }

            [Display(Name = "C19", ShortName = "שנוי קרן")]
            public bool IsChangeFund { get; set; }

            [Display(Name = "C20", ShortName = "טעות בחישוב")]
            public bool IsErrorInTheCalculation { get; set; }

            [Display(Name = "C21", ShortName = "טעות סופר")]
            public bool IsClericalError { get; set; }

            [Display(Name = "C22", ShortName = "תשלום פרטי")]
            public bool IsPaymentDetails { get; set; }
        }

        [Display(Name = "C23", ShortName = "שינוי כלל חישוב בתיק")]
        public bool IsMotion104 { get; set; }

        public Motion104Node Motion104 { get; set; }

        /// <summary>
        /// Fields for the motion under IsMotion104: a fund number and type as text plus
        /// FundDataForm, a bool that, unlike its siblings, has no Is prefix.
        /// </summary>
        public class Motion104Node
        {
            public Motion104Node()
            {
                NumberDebtFund = string.Empty;
                TypeNumberDebtFund = string.Empty;
            }

            [Display(Name = "T12", ShortName = "מס' קרן חוב")]
            public string NumberDebtFund { get; set; }

            [Display(Name = "T13", ShortName = "סוג קרן חוב")]
            public string TypeNumberDebtFund { get; set; }

            [Display(Name = "C24", ShortName = "טופס נתוני קרן")]
            public bool FundDataForm { get; set; }
        }

        [Display(Name = "C25", ShortName = "בקשה לחילוט")]
        public bool IsMotion134 { get; set; }

        public Motion134Node Motion134 { get; set; }

        /// <summary>
        /// Fields for the motion under IsMotion134: two independent return and forfeit flags, the
        /// guarantee date, sum and amount due as text, and three target flags (IsThisCase,
        /// IsCaseOther, IsThirdParty), each next to its own sub-node. All three sub-nodes are built
        /// here, and any mix of the flags can be true at once.
        /// </summary>
        public class Motion134Node
        {
            public Motion134Node()
            {
                GuaranteeToDate = string.Empty;
                Sum = string.Empty;
                AmountDue = string.Empty;

                ThisCase = new ThisCaseNode();
                CaseOther = new CaseOtherNode();
                ThirdParty = new ThirdPartyNode();
            }

            [Display(Name = "C26", ShortName = "החזר ערבון למפקיד")]
            public bool IsReturnedToTheDepositorQuarantee { get; set; }

            [Display(Name = "C27", ShortName = "חילוט ערבון")]
            public bool IsForfeitureOfTheQuarantee { get; set; }

            [Display(Name = "T14", ShortName = "ערבון מתאריך")]
            public string GuaranteeToDate { get; set; }

            [Display(Name = "T17", ShortName = "בסכום")]
            public string Sum { get; set; }

            [Display(Name = "T18", ShortName = "סכום לתשלום")]
            public string AmountDue { get; set; }

            [Display(Name = "C28", ShortName = "מעמד")]
            public bool IsThisCase { get; set; }

            public ThisCaseNode ThisCase { get; set; }

            /// <summary>
            /// Party details within this case. The identifier property is spelled ID here, while
            /// CaseOtherNode and ThirdPartyNode spell it Id, so code that matches property names by
            /// text must handle both spellings.
            /// </summary>
            public class ThisCaseNode
            {
                public ThisCaseNode()
                {
                    Candidate = string.Empty;
                    NumberOfCandidate = string.Empty;
                    Name = string.Empty;
                    ID = string.Empty;
                }

                [Display(Name = "T19", ShortName = "מעמד")]
                public string Candidate { get; set; }

                [Display(Name = "T20", ShortName = "מס' מעמד")]
                public string NumberOfCandidate { get; set; }

                [Display(Name = "T21", ShortName = "שם")]
                public string Name { get; set; }

                [Display(Name = "T22", ShortName = "מס' זיהוי")]
                public string ID { get; set; }
            }

            [Display(Name = "C29", ShortName = "לתיק הוצלייפ אחר")]
            public bool IsCaseOther { get; set; }

            public CaseOtherNode CaseOther { get; set; }

            /// <summary>
            /// The same party fields as ThisCaseNode plus NumberCase, with codes T23 to T27
            /// following on from ThisCaseNode's T19 to T22.
            /// </summary>
            public class CaseOtherNode
            {
                public CaseOtherNode()
                {
                    NumberCase = string.Empty;
                    Candidate = string.Empty;
                    NumberOfCandidate = string.Empty;
                    Name = string.Empty;
                    Id = string.Empty;
                }

                [Display(Name = "T23", ShortName = "מס' תיק")]
                public string NumberCase { get; set; }

                [Display(Name = "T24", ShortName = "מעמד")]
                public string Candidate { get; set; }

                [Display(Name = "T25", ShortName = "מס' מעמד")]
                public string NumberOfCandidate { get; set; }

                [Display(Name = "T26", ShortName = "שם")]
                public string Name { get; set; }

                [Display(Name = "T27", ShortName = "מס' זיהוי")]
                public string Id { get; set; }
            }

            [Display(Name = "C30", ShortName = "צד שלישי")]
            public bool IsThirdParty { get; set; }

            public ThirdPartyNode ThirdParty { get; set; }

            /// <summary>
            /// Third-party identity, address and bank account, all held as strings, unlike P220's
            /// own int Bank and BankBranch; IsAreas is the only bool. Code T31 is skipped between
            /// Name (T30) and Address (T32).
            /// </summary>
            public class ThirdPartyNode
            {
                public ThirdPartyNode()
                {
                    TypeId = string.Empty;
                    Id = string.Empty;
                    Name = string.Empty;
                    Address = string.Empty;
                    City = string.Empty;
                    ZipCode = string.Empty;
                    Bank = string.Empty;
                    BankBranch = string.Empty;
                    AccountNumber = string.Empty;
                }

                [Display(Name = "T28", ShortName = "סוג זיהוי")]
                public string TypeId { get; set; }

                [Display(Name = "T29", ShortName = "מס' זיהוי")]
                public string Id { get; set; }

                [Display(Name = "T30", ShortName = "שם פרטי ומשפחה")]
                public string Name { get; set; }

                [Display(Name = "T32", ShortName = "כתובת")]
                public string Address { get; set; }

                [Display(Name = "T33", ShortName = "ישוב")]
                public string City { get; set; }

                [Display(Name = "T34", ShortName = "מיקוד")]
                public string ZipCode { get; set; }

                [Display(Name = "C31", ShortName = "שטחים")]
                public bool IsAreas { get; set; }

                [Display(Name = "T35", ShortName = "בנק")]
                public string Bank { get; set; }

                [Display(Name = "T36", ShortName = "סניף")]
                public string BankBranch { get; set; }

                [Display(Name = "T37", ShortName = "מס' חשבון")]
                public string AccountNumber { get; set; }
            }
        }

        [Display(Name = "C32", ShortName = "עיכוב")]
        public bool IsMotion86 { get; set; }

        public Motion86Node Motion86 { get; set; }

        /// <summary>
        /// Fields for the motion under IsMotion86: three action flags, UpToDate as text and three
        /// amount options. IsFinalAmount sits next to FinalAmount and IsToTheAmount next to
        /// ToTheAmount, while IsAnyAmount has no value field. The options are separate bools, so
        /// more than one can be set.
        /// </summary>
        public class Motion86Node
        {
            public Motion86Node()
            {
                UpToDate = string.Empty;
                FinalAmount = string.Empty;
                ToTheAmount = string.Empty;
                Notes = string.Empty;
            }

            [Display(Name = "C33", ShortName = "עיכוב")]
            public bool IsDelay { get; set; }

            [Display(Name = "C34", ShortName = "שינוי עיכוב כספים")]
            public bool IsChangeDelayFunds { get; set; }

            [Display(Name = "C35", ShortName = "ביטול עיכוב כספים")]
            public bool IsCancellationDelayFunds { get; set; }

            [Display(Name = "T38", ShortName = "עד תאריך")]
            public string UpToDate { get; set; }

            [Display(Name = "C36", ShortName = "כל סכום")]
            public bool IsAnyAmount { get; set; }

            [Display(Name = "C37", ShortName = "מסכם")]
            public bool IsFinalAmount { get; set; }

            [Display(Name = "T41", ShortName = "סכום מסכם")]
            public string FinalAmount { get; set; }

            [Display(Name = "C38", ShortName = "עד סכום")]
            public bool IsToTheAmount { get; set; }

            [Display(Name = "T42", ShortName = "עד סכום")]
            public string ToTheAmount { get; set; }

            [Display(Name = "T49", ShortName = "הערות")]
            public string Notes { get; set; }
        }

        /// <summary>
        /// NumberDeed, Amount and DateOfRepayment are text, so dates and amounts are stored as
        /// given, with no parsing or range check.
        /// </summary>
        [Display(Name = "T39", ShortName = "מס' השטר")]
        public string NumberDeed { get; set; }

        [Display(Name = "T40", ShortName = "סכום")]
        public string Amount { get; set; }

        [Display(Name = "T48", ShortName = "מועד פירעון")]
        public string DateOfRepayment { get; set; }

        /// <summary>
        /// Bank, BankBranch and Rule are ints that the constructor leaves alone, so 0 is both the
        /// default and a possible real value. An int also cannot keep leading zeros: 012 and 12 are
        /// the same value.
        /// </summary>
        [Display(Name = "T46", ShortName = "מס' בנק")]
        public int Bank { get; set; }

        [Display(Name = "T47", ShortName = "מס 'סניף")]
        public int BankBranch { get; set; }

        [Display(Name = "T44", ShortName = "מס' חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "T45", ShortName = "כלל חישוב")]
        public int Rule { get; set; }
    }
}
