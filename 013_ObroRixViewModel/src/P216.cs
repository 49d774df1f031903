/*
 * Holds the fields of a second request form as a BaseMotion-derived view model, in the same shape
 * as P215. It has C-coded bool flags, T-coded string fields, and nested nodes holding the extra
 * fields for IsMotion55, IsMotion56, IsMotion57, IsMotion83 and IsMotion84. No two properties in
 * this class and its nodes share a Display Name, though codes such as T25 to T27 repeat across the
 * form classes. There is no logic, so flags, nodes and strings are set and read independently.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P216 : BaseMotion
    {
        #region ctor
        /// <summary>
        /// Creates all five nodes and sets every string, including the _55_56_57 bank fields, to
        /// string.Empty. Bools stay false, so no property reachable from a new instance is null.
        /// </summary>
        public P216()
        {
            Arguments = new BaseMotionArguments();
            Motion55 = new Motion55Node();
            Motion56 = new Motion56Node();
            Motion57 = new Motion57Node();
            Motion83 = new Motion83Node();
            Motion84 = new Motion84Node();
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
            CodeAgents = string.Empty;
            NameAgent = string.Empty;
            Street = string.Empty;
            NumberHome = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            DescriptionProperty = string.Empty;
            BankId_55_56_57 = string.Empty;
            BankBranchId_55_56_57 = string.Empty;
            AccountNumber_55_56_57 = string.Empty;
        }

        #endregion ctor

        #region P216

        public BaseMotionArguments Arguments { set; get; }

        /// <summary>
        /// Each flag sits beside its node. The node is created in the constructor whatever the
        /// flag's value, and clearing the flag leaves the node's contents as they were.
        /// </summary>
        [Display(Name = "C1", ShortName = "רישום עיקול צד גי")]
        public bool IsMotion56 { set; get; }
        public Motion56Node Motion56 { set; get; }

        [Display(Name = "C11", ShortName = "מימוש עיקול צד גי")]
        public bool IsMotion57 { set; get; }
        public Motion57Node Motion57 { set; get; }

        [Display(Name = "C12", ShortName = "עיקול מתחדש")]
        public bool IsMotion55 { set; get; }
        public Motion55Node Motion55 { set; get; }

        [Display(Name = "C18", ShortName = "עיקול כספי זוכה")]
        public bool IsMotion83 { set; get; }
        public Motion83Node Motion83 { set; get; }

        [Display(Name = "C19", ShortName = "מימוש עיקול כספי זוכה")]
        public bool IsMotion84 { set; get; }
        public Motion84Node Motion84 { set; get; }

        [Display(Name = "C20", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C21", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        /// <summary>
        /// IsMotion340 and IsMotion341 have a Display Name but no ShortName, and no node of their
        /// own.
        /// </summary>
        [Display(Name = "C25")]
        public bool IsMotion340 { set; get; }

        [Display(Name = "C26")]
        public bool IsMotion341 { set; get; }

        [Display(Name = "C22", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        /// <summary>
        /// This bank set (T25 to T27) is separate from the BankId_55_56_57 set below (T12 to T14).
        /// Both sets carry the same ShortName labels, so the two can only be told apart by Name or
        /// property, not by label.
        /// </summary>
        [Display(Name = "T25", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T26", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T27", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "T5", ShortName = "קוד גורם")]
        public string CodeAgents { get; set; }

        [Display(Name = "T6", ShortName = "שם")]
        public string NameAgent { get; set; }

        [Display(Name = "T7", ShortName = "רחוב")]
        public string Street { get; set; }

        [Display(Name = "T8", ShortName = "מספר")]
        public string NumberHome { set; get; }

        [Display(Name = "T9", ShortName = "ישוב")]
        public string City { set; get; }

        [Display(Name = "T10", ShortName = "מיקוד")]
        public string ZipCode { set; get; }

        [Display(Name = "T11", ShortName = "תיאור הנכס")]
        public string DescriptionProperty { set; get; }

        /// <summary>
        /// IsInterface, IsSend and IsSendHand are separate bools, and nothing here makes one choice
        /// exclude the others.
        /// </summary>
        [Display(Name = "C15", ShortName = "ממשק")]
        public bool IsInterface { set; get; }

        [Display(Name = "C16", ShortName = "משלוח בדואר")]
        public bool IsSend { set; get; }

        [Display(Name = "C17", ShortName = "למסירה ביד")]
        public bool IsSendHand { set; get; }

        [Display(Name = "T12", ShortName = "מס' בנק")]
        public string BankId_55_56_57 { get; set; }

        [Display(Name = "T13", ShortName = "מס' סניף")]
        public string BankBranchId_55_56_57 { get; set; }

        [Display(Name = "T14", ShortName = "מס'חשבון")]
        public string AccountNumber_55_56_57 { get; set; }

        #endregion P216

        #region Motion56

        /// <summary>
        /// The nine asset-type bools are independent. The Other string starts as "" and holds free
        /// text, and nothing in this class ties it to IsOther.
        /// </summary>
        public class Motion56Node
        {
            public Motion56Node()
            {
                Other = string.Empty;
            }

            [Display(Name = "C2", ShortName = "כלל הנכסים")]
            public bool IsAsset { set; get; }

            [Display(Name = "C3", ShortName = "נכס מסוים")]
            public bool IsAssetSpecific { set; get; }

            [Display(Name = "C4", ShortName = "סכום חודשי")]
            public bool IsSumMounth { set; get; }

            [Display(Name = "C5", ShortName = "שכ''ד")]
            public bool IsRent { set; get; }

            [Display(Name = "C6", ShortName = "חשבון עו''ש")]
            public bool IsCurrentAccount { get; set; }

            [Display(Name = "C7", ShortName = "תוכנית חסכון")]
            public bool IsSavingsPlan { set; get; }

            [Display(Name = "C8", ShortName = "פקדונות")]
            public bool IsDeposit { set; get; }

            [Display(Name = "C9", ShortName = "קופ''ג")]
            public bool IsProvidentFund { set; get; }

            [Display(Name = "C10", ShortName = "אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T1", ShortName = "אחר")]
            public string Other { set; get; }
        }

        #endregion Motion56

        #region Motion57

        public class Motion57Node
        {
            public Motion57Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                RealizationAmount = string.Empty;
            }

            [Display(Name = "T2", ShortName = "מספר הליך מקדים")]
            public string NumberOfPreliminaryProceedings { set; get; }

            /// <summary>
            /// The amount is a string, so it is never parsed here: "1,500.00" and "" are both
            /// stored exactly as given.
            /// </summary>
            [Display(Name = "T3", ShortName = "סכום למימוש")]
            public string RealizationAmount { set; get; }
        }

        #endregion Motion57

        #region Motion55

        /// <summary>
        /// Holds the extra fields for IsMotion55. SumMounth is text, and IsSalary and IsOther can
        /// both be set at once.
        /// </summary>
        public class Motion55Node
        {
            public Motion55Node()
            {
                SumMounth = string.Empty;
            }

            [Display(Name = "C13", ShortName = "משכורת")]
            public bool IsSalary { set; get; }

            [Display(Name = "C14", ShortName = "אחר")]
            public bool IsOther { set; get; }

            [Display(Name = "T4", ShortName = "סכום חודשי")]
            public string SumMounth { set; get; }
        }

        #endregion Motion55

        #region Motion83

        /// <summary>
        /// Holds the extra fields for IsMotion83. CaseHozlap and IsCaseHozlap share a ShortName,
        /// one holding text and the other a flag. Nothing here makes IsAllCases exclusive of
        /// IsCaseHozlap.
        /// </summary>
        public class Motion83Node
        {
            public Motion83Node()
            {
                CaseHozlap = string.Empty;
                Total = string.Empty;
            }

            [Display(Name = "T15", ShortName = "תיק הוצלייפ")]
            public string CaseHozlap { set; get; }

            [Display(Name = "T16", ShortName = "סכום לעיקול")]
            public string Total { set; get; }

            [Display(Name = "C24", ShortName = "תיק הוצלייפ")]
            public bool IsCaseHozlap { set; get; }

            [Display(Name = "C23", ShortName = " כלל תיקי נשוא הבקשה")]
            public bool IsAllCases { set; get; }
        }

        #endregion Motion83

        #region Motion84

        /// <summary>
        /// Holds the same pair of values as Motion57Node under different property names and the
        /// codes T17 and T18: a preliminary proceedings number and an amount, both strings.
        /// </summary>
        public class Motion84Node
        {
            public Motion84Node()
            {
                NumberOfPreliminary = string.Empty;
                SumRealization = string.Empty;
            }

            [Display(Name = "T17", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminary { set; get; }

            [Display(Name = "T18", ShortName = "סכום למימוש")]
            public string SumRealization { set; get; }
        }

        #endregion Motion84
    }
}
