/*
 * Models a form with one main section, switched by IsMotion101 and held in the Motion101 node,
 * plus payment fields on the outer class: three flags (C27 to C29) and bank details (T7 to T9).
 * The constructor creates Arguments and Motion101 and sets the three bank strings to empty;
 * Motion101Node does the same for its own five strings. The outer class and the node never reuse a
 * code, with the node taking C2 to C26 and T1 to T5. Apart from these defaults the class holds
 * data only, with no checks between flags and text.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P502:BaseMotion
    {
        public P502()
        {
            Arguments = new BaseMotionArguments();
            Motion101 = new Motion101Node();
            Bank = string.Empty;
            BankBranch = string.Empty;
            AccountNumber = string.Empty;
        }

        #region Arguments

        public BaseMotionArguments Arguments { get; set; }

        #endregion

        [Display(Name = "C1", ShortName = "הגדלת")]
        public bool IsMotion101 { get; set; }

        /// <summary>
        /// IsVoucher, IsCard and IsDirectDebitAuthorization are independent bools. Nothing here
        /// makes them exclusive or requires Bank, BankBranch and AccountNumber to be filled when
        /// IsDirectDebitAuthorization is true.
        /// </summary>
        [Display(Name = "C27", ShortName ="שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C28", ShortName = "כרטיס אשראי")]
        public bool IsCard { get; set; }

        [Display(Name = "C29", ShortName ="הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        [Display(Name = "T7", ShortName = "בנק")]
        public string Bank { get; set; }

        [Display(Name = "T8", ShortName = "סניף")]
        public string BankBranch { get; set; }

        [Display(Name = "T9", ShortName = "מס' חשבון")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Declared after the payment fields, but the constructor creates it, so Motion101 is never
        /// null on a new instance even though IsMotion101 starts false.
        /// </summary>
        public Motion101Node  Motion101 { get; set; }

        public class Motion101Node
        {


            /// <summary>
            /// Sets the five strings to empty; all 25 bool flags in this node keep the default
            /// false.
            /// </summary>
            public Motion101Node()
            {
                Sum = string.Empty;
                BeginProceeding = string.Empty;
                RightToday = string.Empty;
                NumberDebtFund = string.Empty;
                TypeDebtFund = string.Empty;
            }

            /// <summary>
            /// IsLinkNumberDebtor and IsLinkNumberDebtorCase are two separate flags, and both can
            /// be true at once.
            /// </summary>
            [Display(Name = "C2", ShortName = "קישור לתייב מסי")]
            public bool IsLinkNumberDebtor { get; set; }

            [Display(Name = "C3", ShortName = "קישור לכלל החייבים בתיק")]
            public bool IsLinkNumberDebtorCase { get; set; }

            /// <summary>
            /// T1
            /// </summary>
            [Display(Name = "T1", ShortName = "סוכם")]
            public string Sum { get; set; }

            /// <summary>
            /// T2
            /// </summary>
            [Display(Name = "T2", ShortName = "בגין הליך")]
            public string BeginProceeding { get; set; }

            /// <summary>
            /// T3
            /// </summary>
            [Display(Name = "T3", ShortName = "נכון להיום")]
            public string RightToday { get; set; }

            /// <summary>
            /// T4
            /// </summary>
            [Display(Name = "T4", ShortName = "מס' קרן חוב")]
            public string NumberDebtFund { get; set; }

            /// <summary>
            /// T5
            /// </summary>
            [Display(Name = "T5", ShortName = "סוג קרן חוב")]
            public string TypeDebtFund { get; set; }


            /// <summary>
            /// From here to the end of the class come 23 bool flags, C4 to C26, one per code; none
            /// is tied to another or to the text fields above.
            /// </summary>
            [Display(Name = "C4", ShortName = "שנוי קרן")]
            public bool IsChangeFund { get; set; }

            [Display(Name = "C5", ShortName = "הוצאות הליכים")]
            public bool IsExpensesOfProceedings { get; set; }

            [Display(Name = "C6", ShortName = "טעות סופר")]
            public bool IsClericalError { get; set; }

            [Display(Name = "C7", ShortName = "טעות בחישוב")]
            public bool IsErrorInTheCalculation { get; set; }

            /// <summary>
            /// IsAdditionalFees (C8) and IsAdditionalFees_2 (C22) are distinct properties with
            /// distinct codes, so code that looks either one up by name must use the exact
            /// spelling, suffix included.
            /// </summary>
            [Display(Name = "C8", ShortName = "שכייט נוסף")]
            public bool IsAdditionalFees { get; set; }

            [Display(Name = "C9", ShortName = " איתור כתובת")]
            public bool IsLocationAddress { get; set; }

            [Display(Name = "C10", ShortName = " איתור ומסירה")]
            public bool IsLocationAndDelivery { get; set; }

            [Display(Name = "C11", ShortName = "מסירה אישית")]
            public bool IsPersonalDelivery { get; set; }

            [Display(Name = "C12", ShortName = "דחיות תשלום תוספת אגרה")]
            public bool IsDeferralOfPaymentOfAdditionalFee { get; set; }

            [Display(Name = "C13", ShortName = "פקודת מאסר")]
            public bool IsPrisonOrder { get; set; }

            [Display(Name = "C14", ShortName = "החלטת רשם")]
            public bool IsRegistrarDecision { get; set; }

            [Display(Name = "C15", ShortName = "משכנתא מקורית")]
            public bool IsOriginalMortgage { get; set; }

            [Display(Name = "C16", ShortName = "ביטול החזר אגרה")]
            public bool IsCancellationFeeRefund { get; set; }

            [Display(Name = "C17", ShortName = "חיוב תקופתי")]
            public bool IsPeriodicBilling { get; set; }

            [Display(Name = "C18", ShortName = "חיוב שכ\"ט א'")]
            public bool IsChargesA { get; set; }

            [Display(Name = "C19", ShortName = "חיוב שכ\"ט ב'")]
            public bool IsChargesB { get; set; }

            [Display(Name = "C20", ShortName = "ביטול תשלום")]
            public bool IsCancelPayment { get; set; }

            [Display(Name = "C21", ShortName = "ביטול אגרה")]
            public bool IsCancellationFee { get; set; }

            [Display(Name = "C22", ShortName = "שכ\"ט נוסף")]
            public bool IsAdditionalFees_2 { get; set; }

            [Display(Name = "C23", ShortName = "איתור מעסיק")]
            public bool IsLocatingEmployer { get; set; }

            [Display(Name = "C24", ShortName = "שונות/אחר")]
            public bool IsMiscellaneous_Other { get; set; }

            [Display(Name = "C25", ShortName = "תשלום הליך/צו מידע")]
            public bool IsPaymentProcedure_InformationOrder { get; set; }

            [Display(Name = "C26", ShortName = "הגדלת אגרה")]
            public bool IsIncreasingTheFee { get; set; }


        }
    }
}
