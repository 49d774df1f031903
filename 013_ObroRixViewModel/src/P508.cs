/*
 * Models a request that can select several motions: IsMotion55, IsMotion56, IsMotion57, IsMotion83
 * and IsMotion84, each with a node of the same number holding its own inputs. Fields shared by
 * these motions sit at the top level: an agent's name and address, a property description, bank
 * details whose names end in _55_56_57, and delivery choices. The constructor creates all five
 * nodes and empties every string, so the graph of a new object has no nulls. Display codes do not
 * repeat between the class and its nodes, so each of C1 to C21 and T1 to T17 names one property.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P508 : BaseMotion
    {
        public P508()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion55 = new Motion55Node();
            this.Motion56 = new Motion56Node();
            this.Motion57 = new Motion57Node();
            this.Motion83 = new Motion83Node();
            this.Motion84 = new Motion84Node();

            NameAgent = string.Empty;
            Street = string.Empty;
            NumberHome = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            DescriptionProperty = string.Empty;

            BankId_55_56_57 = string.Empty;
            BankBranchId_55_56_57 = string.Empty;
            AccountNumber_55_56_57 = string.Empty;

            DescOther = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        //(מ55) בקשה לצו קבוע  – עיקול מתחדש משכר (מעביד)
        [Display(Name = "C1", ShortName = "עיקול מתחדש")]
        public bool IsMotion55 { get; set; }
        public Motion55Node Motion55 { get; set; }

        //(מ56) רישום עיקול ל'צד ג (שאינו מעביד)
        [Display(Name = "C4", ShortName = "רישום עיקול צד גי")]
        public bool IsMotion56 { get; set; }
        public Motion56Node Motion56 { get; set; }

        //(מ57) בקשה למימוש עיקול לצד ג'
        [Display(Name = "C14", ShortName = "מימוש עיקול צד גי")]
        public bool IsMotion57 { get; set; }
        public Motion57Node Motion57 { get; set; }

        /// <summary>
        /// The name and address strings below are a single set at class level, not one per motion.
        /// A request that selects several of these motions therefore stores only one value for
        /// each.
        /// </summary>
        [Display(Name = "T5", ShortName = "שם")]
        public string NameAgent { get; set; }

        [Display(Name = "T6", ShortName = "רחוב")]
        public string Street { get; set; }

        [Display(Name = "T7", ShortName = "מספר")]
        public string NumberHome { get; set; }

        [Display(Name = "T8", ShortName = "ישוב")]
        public string City { get; set; }

        [Display(Name = "T9", ShortName = "מיקוד")]
        public string ZipCode { get; set; }

        [Display(Name = "T10", ShortName = "תיאור הנכס")]
        public string DescriptionProperty { get; set; }

        /// <summary>
        /// The _55_56_57 suffix exists only in the property names. Nothing here links these strings
        /// to those three flags, and like the other bank fields they are free text.
        /// </summary>
        [Display(Name = "T11", ShortName = "מס' בנק")]
        public string BankId_55_56_57 { get; set; }

        [Display(Name = "T12", ShortName = "מס' סניף")]
        public string BankBranchId_55_56_57 { get; set; }

        [Display(Name = "T13", ShortName = "מס'חשבון")]
        public string AccountNumber_55_56_57 { get; set; }

        /// <summary>
        /// IsSend, IsSendHand and IsSendOther are separate bools, so several delivery choices can
        /// be true at once. DescOther is plain text and is not cleared or checked when IsSendOther
        /// is false.
        /// </summary>
        [Display(Name = "C15", ShortName = "משלוח בדואר")]
        public bool IsSend { get; set; }

        [Display(Name = "C16", ShortName = "למסירה ביד")]
        public bool IsSendHand { get; set; }

        [Display(Name = "C21", ShortName = "")]
        public bool IsSendOther { get; set; }

        [Display(Name = "T17", ShortName = "")]
        public string DescOther { get; set; }

        [Display(Name = "C17", ShortName = "עיקול כספי זוכה")]
        public bool IsMotion83 { get; set; }
        public Motion83Node Motion83 { get; set; }

        [Display(Name = "C20", ShortName = "מימוש עיקול כספי זוכה")]
        public bool IsMotion84 { get; set; }
        public Motion84Node Motion84 { get; set; }

        /// <summary>
        /// Inputs for IsMotion56: nine independent flags C5 to C13, several of which can be true
        /// together, and the Other string for free text.
        /// </summary>
        public class Motion56Node
        {
            public Motion56Node()
            {
                Other = string.Empty;
            }

            [Display(Name = "C5", ShortName = "כלל הנכסים")]
            public bool IsAsset { get; set; }

            [Display(Name = "C6", ShortName = "נכס מסוים")]
            public bool IsAssetSpecific { get; set; }

            [Display(Name = "C7", ShortName = "סכום חודשי")]
            public bool IsSumMounth { get; set; }

            [Display(Name = "C8", ShortName = "שכ''ד")]
            public bool IsRent { get; set; }

            [Display(Name = "C9", ShortName = "חשבון עו''ש")]
            public bool IsCurrentAccount { get; set; }

            [Display(Name = "C10", ShortName = "תוכנית חסכון")]
            public bool IsSavingsPlan { get; set; }

            [Display(Name = "C11", ShortName = "פקדונות")]
            public bool IsDeposit { get; set; }

            [Display(Name = "C12", ShortName = "קופ''ג")]
            public bool IsProvidentFund { get; set; }

            [Display(Name = "C13", ShortName = "אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T2", ShortName = "אחר")]
            public string Other { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion57. The amount is kept as a string, so no numeric parsing, sign or
        /// range check happens here.
        /// </summary>
        public class Motion57Node
        {
            public Motion57Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                RealizationAmount = string.Empty;
            }

            [Display(Name = "T3", ShortName = "מספר הליך מקדים")]
            public string NumberOfPreliminaryProceedings { get; set; }

            [Display(Name = "T4", ShortName = "סכום למימוש")]
            public string RealizationAmount { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion55. IsSalary and IsOther are not exclusive, and SumMounth is text,
        /// not a number.
        /// </summary>
        public class Motion55Node
        {
            public Motion55Node()
            {
                SumMounth = string.Empty;
            }

            [Display(Name = "C2", ShortName = "משכורת")]
            public bool IsSalary { get; set; }

            [Display(Name = "C3", ShortName = "אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T1", ShortName = "סכום חודשי")]
            public string SumMounth { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion83: IsCaseHozlap with its CaseHozlap text, and IsAllCases. No code
        /// relates the two flags, so both can be true at once.
        /// </summary>
        public class Motion83Node
        {
            public Motion83Node()
            {
                CaseHozlap = string.Empty;
            }

            [Display(Name = "T14", ShortName = "תיק הוצלייפ")]
            public string CaseHozlap { get; set; }

            [Display(Name = "C19", ShortName = "תיק הוצלייפ")]
            public bool IsCaseHozlap { get; set; }

            [Display(Name = "C18", ShortName = " כלל תיקי נשוא הבקשה")]
            public bool IsAllCases { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion84. It parallels Motion57Node but has its own property names and the
        /// codes T15 and T16, and both values are text.
        /// </summary>
        public class Motion84Node
        {
            public Motion84Node()
            {
                NumberOfPreliminary = string.Empty;
                SumRealization = string.Empty;
            }

            [Display(Name = "T15", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminary { get; set; }

            [Display(Name = "T16", ShortName = "סכום למימוש")]
            public string SumRealization { get; set; }
        }
    }
}
