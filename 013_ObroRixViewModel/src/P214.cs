/*
 * Holds the form state for one kind of motion as a BaseMotion subclass. It is a set of bool
 * choices, some paired with a nested node object that carries that choice's detail fields, plus
 * flat string fields for procedure items and a bank account. The constructor builds the Arguments
 * object and every nested node and sets every string property to String.Empty, so a new instance
 * holds no null references. Nothing here links a flag to its node or validates a value; each
 * member is a plain auto-property whose Display attribute carries a code in Name and a Hebrew
 * label in ShortName.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P214:BaseMotion
    {
        /// <summary>
        /// Bool properties are left at their default of false, so a new instance starts with every
        /// choice off and every text field empty.
        /// </summary>
        public P214()
        {
            Arguments = new BaseMotionArguments();

            // Each node is created whether or not its matching flag is set, so Motion61 and
            // Motion62 are non-null after construction. They can become null only if a caller
            // assigns null through the public setter.
            Motion61 = new IsMotion61Node();
            Motion62 = new IsMotion62Node();

            AllProceedingsOfType = new AllProceedingsOfTypeNode();

            Motion71 = new Motion71Node();

            Motion311 = new Motion311Node();
            
          
            // Only top-level strings are set here; the string fields of nested nodes are set in
            // each node's own constructor. AllProceedingsOfTypeNode and Motion311Node hold only
            // bools, so their constructors are empty.
            NumberItems = String.Empty;
            TypeItemProcess = String.Empty;
            Item1 = String.Empty;
            Item2 = String.Empty;
            Item3 = String.Empty;
            Bank = String.Empty;
            BankBranch = String.Empty;
            AccountNumber = String.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// In this class, Name codes starting with C sit on bool properties and codes starting with
        /// T sit on string properties. For example, C3 is on IsMotion61 and T1 is on
        /// DelayStartDate; new fields follow the same pairing.
        /// </summary>
        [Display(Name = "C3", ShortName = "עיכוב הליך")]
        public bool IsMotion61 { get; set; }
        public IsMotion61Node Motion61 { get; set; }
        public class IsMotion61Node
        {
            public IsMotion61Node()
            {
                DelayStartDate = String.Empty;
                DateOfExpiryOfTheDelay = String.Empty;
            }
            /// <summary>
            /// Dates are held as strings with no parsing or format check, so any text, including
            /// empty, is accepted. Nothing requires the start date to come before the expiry date.
            /// </summary>
            [Display(Name = "T1", ShortName = "תאריך תחילת העיכוב")]
            public string DelayStartDate { get; set; }
            [Display(Name = "T4", ShortName = "תאריך פקיעת העיכוב")]
            public string DateOfExpiryOfTheDelay { get; set; }
        }

        [Display(Name = "C4", ShortName = "ביטול הלין")]
        public bool IsMotion62 { get; set; }
        public IsMotion62Node Motion62 { get; set; }
        public class IsMotion62Node
        {
            public IsMotion62Node()
            {
                AmountReductionCapital = String.Empty;
                DetailsReason = String.Empty;
            }
            [Display(Name = "C5", ShortName = "ביצועה הקטנת קרן")]
            public bool IsReductionCapital { get; set; }
            /// <summary>
            /// The amount is also a string, so nothing checks that it is numeric or positive. It is
            /// set independently of IsReductionCapital.
            /// </summary>
            [Display(Name = "T7", ShortName = "סכום הקטנת")]
            public string AmountReductionCapital { get; set; }
            [Display(Name = "C6", ShortName = "הסדר עם החייב")]
            public bool IsSettlementWithTheDebtor { get; set; }
            [Display(Name = "C7", ShortName = "הצהרה אישית")]
            public bool IsPersonalStatement { get; set; }
            [Display(Name = "C8", ShortName = "סיבה")]
            public bool IsReason { get; set; }
            [Display(Name = "T8", ShortName = "פירוט הסיבה")]
            public string DetailsReason { get; set; }
        }

        [Display(Name = "C9", ShortName = "חידוש הליך")]
        public bool IsEditProcess { get; set; }

        [Display(Name = "C10", ShortName = "כל ההליכים נגד החייב")]
        public bool IsAllProcessingAgainstDebtor { get; set; }

        [Display(Name = "C43", ShortName = "כל ההליכים בתיק")]
        public bool IsAllProcessingInCase { get; set; }

        [Display(Name = "C11", ShortName = "כל ההליכים מסוג")]
        public bool IsAllProceedingsOfType { get; set; }
        public AllProceedingsOfTypeNode AllProceedingsOfType { get; set; }
        public class AllProceedingsOfTypeNode
        {
            public AllProceedingsOfTypeNode()
            {
               
            }
            [Display(Name = "C12", ShortName = "הודעת פינוי")]
            public bool IsMessageEvacuation { get; set; }
            [Display(Name = "C13", ShortName = "הוצאת מעוקלים")]
            public bool IsDetained { get; set; }
            [Display(Name = "C14", ShortName = "מימוש עיקול כספי זוכה")]
            public bool IsRealizationFinancialCreditor { get; set; }
            [Display(Name = "C42", ShortName = "מימוש עיקול צד גי")]
            public bool IsRealizationThirdPartySeizure { get; set; }
            [Display(Name = "C16", ShortName = "עיכוב יציאה מן הארץ")]
            public bool IsStayOfExit { get; set; }
            [Display(Name = "C17", ShortName = "עיקול צד ג' מתחדש")]
            public bool IsForeclosureOtherSideEdit { get; set; }
            [Display(Name = "C18", ShortName = "צו הבאה")]
            public bool IsResolutionNext { get; set; }
            [Display(Name = "C19", ShortName = "צו מאסר")]
            public bool IsResolutionImprisonment { get; set; }
            [Display(Name = "C20", ShortName = "צו פינוי")]
            public bool IsResolutionEvacuation { get; set; }
            [Display(Name = "C21", ShortName = "עיקול כספי זוכה")]
            public bool IsFinancialForeclosureWins { get; set; }
            [Display(Name = "C22", ShortName = "עיקול מיטלטלין")]
            public bool IsForeclosureMovables { get; set; }
            [Display(Name = "C23", ShortName = "עיקול מקרקעין")]
            public bool IsForeclosureLand { get; set; }
            [Display(Name = "C24", ShortName = "עיקול צד ג'")]
            public bool IsForeclosureOtherSide { get; set; }
            [Display(Name = "C25", ShortName = "עיקול רכב")]
            public bool IsForeclosureCar { get; set; }
            /// <summary>
            /// This property has the same name as the outer P214.IsAllProceedingsOfType but is a
            /// separate member of the node. model.IsAllProceedingsOfType and
            /// model.AllProceedingsOfType.IsAllProceedingsOfType are two distinct values.
            /// </summary>
            [Display(Name = "C26", ShortName = "תפיסת רכב")]
            public bool IsAllProceedingsOfType { get; set; }
        }

        /// <summary>
        /// NumberItems is a string and is not compared with how many of Item1 to Item3 are filled.
        /// There are exactly three fixed item slots.
        /// </summary>
        [Display(Name = "C28", ShortName = "פריטים של הליך")]
        public bool IsItemsOfProceedings { get; set; }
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

        /// <summary>
        /// Bank, BankBranch and AccountNumber sit directly on P214 rather than in a node, next to
        /// the flag they describe. All three start as String.Empty.
        /// </summary>
        [Display(Name = "C29", ShortName = "ביטול עיקול חשבון עוייש")]
        public bool IsCancelForeclosureAccount { get; set; }
        [Display(Name = "T16", ShortName = "בנק")]
        public string Bank { get; set; }
        [Display(Name = "T17", ShortName = "סניף")]
        public string BankBranch { get; set; }
        [Display(Name = "T18", ShortName = "מס' חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "C30", ShortName = "ביטול הגבלת חייב")]
        public bool IsMotion311 { get; set; }
        public Motion311Node Motion311 { get; set; }
        /// <summary>
        /// Motion311Node has six bool options and no strings, so a default instance is all false.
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

        [Display(Name = "C37", ShortName = "סגירת תיק")]
        public bool IsMotion71 { get; set; }
        public Motion71Node Motion71 { get; set; }
        public class Motion71Node
        {
            public Motion71Node()
            {
                // DebtNumber and ReasonForClosing start empty, and IsChargeRelatedToTheClosure
                // starts false.
                DebtNumber = String.Empty;
                ReasonForClosing = String.Empty;
            }
            [Display(Name = "T23", ShortName = "מספר חייב")]
            public string DebtNumber { get; set; }
            [Display(Name = "T24", ShortName = "סיבת הסגירה")]
            public string ReasonForClosing { get; set; }
            [Display(Name = "C44", ShortName = "סגירת הערב הקשור לחייב")]
            public bool IsChargeRelatedToTheClosure { get; set; }
        }
    }
}
