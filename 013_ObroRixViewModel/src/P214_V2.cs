/*
 * Stores one motion form as plain data. Top-level bool flags mark which sections are chosen, and
 * nested node objects carry each section's detail fields. The constructor creates the argument
 * object and every detail node up front, so a fresh instance can be filled or bound without null
 * checks on those members. Each property carries a DisplayAttribute whose Name is a short code (C
 * on bool properties and T on string properties in this file) and whose ShortName holds label
 * text. No member here reads, checks or changes the values; they are only stored.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P214_V2 : BaseMotion
    {
        /// <summary>
        /// Order of allocation has no effect, since no constructor here reads another member. What
        /// matters is that each node property is non-null right after construction. Every setter is
        /// public, so a caller can still replace any of them with null later.
        /// </summary>
        public P214_V2()
        {
            Arguments = new BaseMotionArguments();
            Motion61 = new IsMotion61Node();
            Motion62 = new IsMotion62Node();
            AllProceedingsOfType = new AllProceedingsOfTypeNode();
            Motion311 = new Motion311Node();
            CancelingSingleProcedure = new CancelingSingleProcedureNode();
            CancelForeclosureAccount = new CancelForeclosureAccountNode();
            CancelingItemProcedures = new CancelingItemProceduresNode();
        }

        /// <summary>
        /// Created in the constructor. Its contents are not read anywhere in this class.
        /// </summary>
        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// Each flag is stored apart from its matching node. Setting IsMotion61 to false does not
        /// clear Motion61, and setting it to true does not fill it. A consumer must check the flag
        /// before trusting the node's values.
        /// </summary>
        [Display(Name = "C1", ShortName = "עיכוב הליך")]
        public bool IsMotion61 { get; set; }
        public IsMotion61Node Motion61 { get; set; }

        [Display(Name = "C2", ShortName = "ביטול הלין")]
        public bool IsMotion62 { get; set; }
        public IsMotion62Node Motion62 { get; set; }

        /// <summary>
        /// IsMotion63, IsAllProcessingInCase and IsAllProcessingAgainstDebtor are bare flags with
        /// no detail node, so choosing them records only true or false.
        /// </summary>
        [Display(Name = "C6", ShortName = "חידוש הליכים")]
        public bool IsMotion63 { get; set; }

        [Display(Name = "C7", ShortName = "כל ההליכים בתיק")]
        public bool IsAllProcessingInCase { get; set; }

        [Display(Name = "C8", ShortName = "כל ההליכים נגד החייב")]
        public bool IsAllProcessingAgainstDebtor { get; set; }

        [Display(Name = "C9", ShortName = "כל ההליכים מסוג")]
        public bool IsAllProceedingsOfType { get; set; }
        public AllProceedingsOfTypeNode AllProceedingsOfType { get; set; }

        [Display(Name = "C26", ShortName = "ביטול הליך בודד")]
        public bool IsCancelingSingleProcedure { get; set; }
        public CancelingSingleProcedureNode CancelingSingleProcedure { get; set; }

        [Display(Name = "C27", ShortName = "ביטול עיקול חשבון עוייש")]
        public bool IsCancelForeclosureAccount { get; set; }
        public CancelForeclosureAccountNode CancelForeclosureAccount { get; set; }

        [Display(Name = "C28", ShortName = "ביטול הליך של פריט")]
        public bool IsCancelingItemProcedures { get; set; }
        public CancelingItemProceduresNode CancelingItemProcedures { get; set; }

        [Display(Name = "C37", ShortName = "ביטול הגבלת חייב")]
        public bool IsMotion311 { get; set; }
        public Motion311Node Motion311 { get; set; }

        /// <summary>
        /// Both dates are free strings that start empty, not DateTime values. No format is checked
        /// here, and nothing checks the order of the start and expiry dates. An unset date reads as
        /// an empty string rather than null.
        /// </summary>
        public class IsMotion61Node
        {
            public IsMotion61Node()
            {
                DelayStartDate = String.Empty;
                DateOfExpiryOfTheDelay = String.Empty;
            }

            [Display(Name = "T1", ShortName = "תאריך תחילת העיכוב")]
            public string DelayStartDate { get; set; }

            [Display(Name = "T2", ShortName = "תאריך פקיעת העיכוב")]
            public string DateOfExpiryOfTheDelay { get; set; }
        }

        public class IsMotion62Node
        {
            public IsMotion62Node()
            {
                AmountReductionCapital = String.Empty;
                DetailsReason = String.Empty;
            }

            /// <summary>
            /// IsReductionCapital and AmountReductionCapital are independent, so the amount keeps
            /// whatever string was last set even while the flag is false.
            /// </summary>
            [Display(Name = "C3", ShortName = "ביצועה הקטנת קרן")]
            public bool IsReductionCapital { get; set; }

            [Display(Name = "T3", ShortName = "סכום הקטנת")]
            public string AmountReductionCapital { get; set; }

            [Display(Name = "C4", ShortName = "הסדר עם החייב")]
            public bool IsSettlementWithTheDebtor { get; set; }

            /// <summary>
            /// IsReason marks the choice and DetailsReason holds the free text. Nothing clears the
            /// text when the flag is turned off.
            /// </summary>
            [Display(Name = "C5", ShortName = "סיבה")]
            public bool IsReason { get; set; }

            [Display(Name = "T4", ShortName = "פירוט הסיבה")]
            public string DetailsReason { get; set; }
        }

        /// <summary>
        /// This node holds only bool flags, so the empty constructor leaves every one false and a
        /// new node means no type is selected.
        /// </summary>
        public class AllProceedingsOfTypeNode
        {
            public AllProceedingsOfTypeNode() { }

            [Display(Name = "C10", ShortName = "הוצאת מעוקלים")]
            public bool IsDetained { get; set; }

            [Display(Name = "C11", ShortName = "הודעת פינוי")]
            public bool IsMessageEvacuation { get; set; }

            [Display(Name = "C12", ShortName = "מימוש עיקול כספי זוכה")]
            public bool IsRealizationFinancialCreditor { get; set; }

            [Display(Name = "C13", ShortName = "מימוש עיקול צד גי")]
            public bool IsRealizationThirdPartySeizure { get; set; }

            [Display(Name = "C14", ShortName = "עיכוב יציאה מן הארץ")]
            public bool IsStayOfExit { get; set; }

            [Display(Name = "C15", ShortName = "צו הבאה")]
            public bool IsResolutionNext { get; set; }

            [Display(Name = "C16", ShortName = "צו מאסר")]
            public bool IsResolutionImprisonment { get; set; }

            [Display(Name = "C17", ShortName = "צו פינוי")]
            public bool IsResolutionEvacuation { get; set; }

            [Display(Name = "C18", ShortName = "עיקול כספי זוכה")]
            public bool IsFinancialForeclosureWins { get; set; }

            [Display(Name = "C19", ShortName = "עיקול צד ג' מתחדש")]
            public bool IsForeclosureOtherSideEdit { get; set; }

            [Display(Name = "C20", ShortName = "עיקול מיטלטלין")]
            public bool IsForeclosureMovables { get; set; }

            [Display(Name = "C21", ShortName = "עיקול מקרקעין")]
            public bool IsForeclosureLand { get; set; }

            [Display(Name = "C22", ShortName = "עיקול צד ג'")]
            public bool IsForeclosureOtherSide { get; set; }

            [Display(Name = "C23", ShortName = "עיקול רכב")]
            public bool IsForeclosureCar { get; set; }

            /// <summary>
            /// This property belongs to the nested node and is separate from the outer class's
            /// IsAllProceedingsOfType flag of the same name. Setting one does not change the other.
            /// </summary>
            [Display(Name = "C24", ShortName = "תפיסת רכב")]
            public bool IsAllProceedingsOfType { get; set; }

            [Display(Name = "C25", ShortName = "ביטול רישום חייב ממאגר חייבים משתמטים")]
            public bool IsUnsubscribe { get; set; }
        }

        /// <summary>
        /// The number and type are strings that start empty. The three bools below them are
        /// separate properties, so nothing here stops more than one of them from being true at
        /// once.
        /// </summary>
        public class CancelingSingleProcedureNode
        {
            public CancelingSingleProcedureNode()
            {
                ProcedureNumber = String.Empty;
                TypeProcedure = String.Empty;
            }

            [Display(Name = "T5", ShortName = "מספר הליך")]
            public string ProcedureNumber { get; set; }

            [Display(Name = "T6", ShortName = "סוג הליך")]
            public string TypeProcedure { get; set; }

            [Display(Name = "C38", ShortName = "עיכוב הליך בודד")]
            public bool IsDelaySingleProcedure { get; set; }

            [Display(Name = "C39", ShortName = "ביטול הליך בודד")]
            public bool IsCancellationSingleProcedure { get; set; }

            [Display(Name = "C40", ShortName = "חידוש הליך בודד")]
            public bool IsRenewalSingleProcedure { get; set; }
        }

        /// <summary>
        /// Bank, branch and account number are plain strings, so any leading zeros are kept exactly
        /// as entered.
        /// </summary>
        public class CancelForeclosureAccountNode
        {
            public CancelForeclosureAccountNode()
            {
                Bank = String.Empty;
                BankBranch = String.Empty;
                AccountNumber = String.Empty;
            }

            [Display(Name = "T7", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T8", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T9", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }
        }

        /// <summary>
        /// NumberItems is text and is never compared with the three fixed item slots. For example,
        /// a count of 5 can sit beside only Item1 to Item3, and extra items have no slot in this
        /// node.
        /// </summary>
        public class CancelingItemProceduresNode
        {
            public CancelingItemProceduresNode()
            {
                NumberItems = String.Empty;
                TypeItemProcess = String.Empty;
                Item1 = String.Empty;
                Item2 = String.Empty;
                Item3 = String.Empty;
            }

            [Display(Name = "T11", ShortName = "מספר פריטים")]
            public string NumberItems { get; set; }

            [Display(Name = "T12", ShortName = "סוג  פריטי הליך")]
            public string TypeItemProcess { get; set; }
            
            [Display(Name = "T13", ShortName = "פריט 1")]
            public string Item1 { get; set; }

            [Display(Name = "T14", ShortName = "פריט 2")]
            public string Item2 { get; set; }

            [Display(Name = "T15", ShortName = "פריט 3")]
            public string Item3 { get; set; }

            [Display(Name = "C29", ShortName = "רישום עיקול מיטלטלין")]
            public bool IsRegistrationMovableAttachment { get; set; }

            [Display(Name = "C30", ShortName = "הוצאת מעוקלים")]
            public bool IsCurlingOut { get; set; }
        }

        /// <summary>
        /// The constructor body is empty, so all six flags start false.
        /// </summary>
        public class Motion311Node
        {
            public Motion311Node()
            {
            
            }

            [Display(Name = "C31", ShortName = "לצאת את הארץ")]
            public bool IsLeaveTheCountry { get; set; }

            [Display(Name = "C32", ShortName = "לעשות שימוש בכרטיס חיוב")]
            public bool IsMakeUseOfDebitCard { get; set; }

            [Display(Name = "C33", ShortName = "כלקוח מוגבל ביותר")]
            public bool IsLimitedCustomer { get; set; }

            [Display(Name = "C34", ShortName = "לייסד תאגיד ")]
            public bool IsEstablishACorporation { get; set; }

            [Display(Name = "C35", ShortName = "לקבל רשיון נהיגה")]
            public bool IsReceiveDrivingLicense { get; set; }

            [Display(Name = "C36", ShortName = "לקבל דרכון")]
            public bool IsReceivePassword { get; set; }
        }
    }
}
