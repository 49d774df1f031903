/*
 * Holds the state of one motion form as a mutable object graph. It has boolean check-box flags,
 * text fields and four nested node objects that group the fields of individual sub-requests. Most
 * properties carry a DataAnnotations Display attribute, whose Name is a short field code and whose
 * ShortName is a label that reflection can read. The constructor builds every node and sets every
 * string to an empty string, so a new instance can be walked or serialized without null checks. No
 * member holds logic: each is a plain auto-property, and every bool starts false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P222 : BaseMotion
    {
        /// <summary>
        /// The assignments are independent, so their order does not matter. Each node is created
        /// even though every IsMotion flag starts false, so a node exists whether or not its flag
        /// is ever set.
        /// </summary>
        public P222()
        {
            // Arguments starts as a new BaseMotionArguments instance, so it is not null on a
            // freshly built object.
            Arguments = new BaseMotionArguments();

            Motion50 = new Motion50Node();
            Motion116 = new Motion116Node();
            Motion73 = new Motion73Node();
            Motion74 = new Motion74Node();

            // Strings start as empty rather than null, so code that concatenates or measures them
            // on a fresh instance gets a zero-length value instead of a NullReferenceException.
            NumberCaseRequest = string.Empty;
            NumberFileClosed = string.Empty;
            SignatureOfApplicant = string.Empty;

            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
        }


        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// IsMotion50 and Motion50 are separate properties. Nothing here resets the node when the
        /// flag changes, so the node's values persist whichever way the flag is set.
        /// </summary>
        [Display(Name = "C1", ShortName = "בקשה למתן צו חיוב בתשלום")]
        public bool IsMotion50 { get; set; }

        public Motion50Node Motion50 { get; set; }

        [Display(Name = "C7", ShortName = "הרכזה על חייב מוגבל")]
        public bool IsMotion116 { get; set; }

        public Motion116Node Motion116 { get; set; }


        /// <summary>
        /// This flag and IsAppliedInTheLast6Months are independent bools. No code here keeps them
        /// exclusive, so both may be true, or both false, at once.
        /// </summary>
        [Display(Name = "C18", ShortName = "לא הגשתי בקשה ב-6 חודשים האחרונים ")]
        public bool IsDidNotApplyInTheLast6Months { get; set; }

        [Display(Name = "C19", ShortName = "הגשתי בקשה ב-6 חודשים האחרונים")]
        public bool IsAppliedInTheLast6Months { get; set; }

        /// <summary>
        /// Free text that nothing here ties to IsAppliedInTheLast6Months, so it can hold a value
        /// while that flag is false.
        /// </summary>
        [Display(Name = "T3", ShortName = "מס' תיק לבקשה")]
        public string NumberCaseRequest { get; set; }


        /// <summary>
        /// Like the C18/C19 pair, C20 and C21 are two unlinked bools, and NumberFileClosed is kept
        /// whatever they hold.
        /// </summary>
        [Display(Name = "C20", ShortName = "לא התנהל כנגזי תיק איחוד שנסגר")]
        public bool IsDidNotWentAgainstUnificationFileClosed { get; set; }

        [Display(Name = "C21", ShortName = "התנהל כנגזי תיק איחוד שנסגר")]
        public bool IsWentAgainstUnificationFileClosed { get; set; }

        [Display(Name = "T4", ShortName = "מס' תיק שנסגר")]
        public string NumberFileClosed { get; set; }

        [Display(Name = "T5", ShortName = "חתימה המבקש")]
        public string SignatureOfApplicant { get; set; }


        [Display(Name = "C22", ShortName = "בקשה איחיד תיקים")]
        public bool IsMotion73 { get; set; }

        /// <summary>
        /// The three payment-method flags are independent bools. The bank fields below are strings,
        /// so bank, branch or account numbers with leading zeros keep them exactly as typed.
        /// </summary>
        [Display(Name = "C29", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C30", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C31", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        [Display(Name = "T25", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T26", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T27", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        public Motion73Node Motion73 { get; set; }


        [Display(Name = "C27", ShortName = "בקשה לצרף תיק לאיחוד")]
        public bool IsMotion74 { get; set; }

        public Motion74Node Motion74 { get; set; }


        /// <summary>
        /// IsMotion154 is the only motion flag in this class without a matching node object.
        /// </summary>
        [Display(Name = "C28", ShortName = "בקשה לביטול איחוד תיקים")]
        public bool IsMotion154 { get; set; }


        /// <summary>
        /// DateOfMonth and MonthlyAmount are text, so no numeric range or format is enforced. An
        /// amount typed as "1,500" is stored exactly as entered.
        /// </summary>
        public class Motion50Node
        {
            public Motion50Node()
            {
                DateOfMonth = string.Empty;
                MonthlyAmount = string.Empty;
            }

            [Display(Name = "T24", ShortName = "כל היום לחודש")]
            public string DateOfMonth { get; set; }

            [Display(Name = "T1", ShortName = "סכום חודשי")]
            public string MonthlyAmount { get; set; }

            [Display(Name = "C3", ShortName = "צילום ת.ז")]
            public bool IsCopyID { get; set; }

            [Display(Name = "C4", ShortName = "שאלון+מסמכים")]
            public bool IsQuestionnaireAndDocuments { get; set; }

            [Display(Name = "C5", ShortName = "כתב ויותר על סודיות")]
            public bool IsSecrecy { get; set; }

            [Display(Name = "C6", ShortName = "קבלה על תשלום ראשון")]
            public bool IsFirstPaymentReceipt { get; set; }
        }

        /// <summary>
        /// Repeats the document check-box set of Motion50Node under different codes (C9 to C12
        /// instead of C3 to C6) and adds more flags. Each Name code occurs once across P222 and its
        /// nodes.
        /// </summary>
        public class Motion116Node
        {

            public Motion116Node()
            {
                MonthlyAmount = string.Empty;
            }
            /// <summary>
            /// IsMonthlyAmount is separate from MonthlyAmount, so the text can hold a value while
            /// the flag is false.
            /// </summary>
            [Display(Name = "C8", ShortName = "סכום חודשי")]
            public bool IsMonthlyAmount { get; set; }

            [Display(Name = "T2", ShortName = "סכום חודשי")]
            public string MonthlyAmount { get; set; }

            [Display(Name = "C9", ShortName = "צילום ת.ז")]
            public bool IsCopyID { get; set; }

            [Display(Name = "C10", ShortName = "שאלון+מסמכים")]
            public bool IsQuestionnaireAndDocuments { get; set; }

            [Display(Name = "C11", ShortName = "כתב ויותר על סודיות")]
            public bool IsSecrecy { get; set; }

            [Display(Name = "C12", ShortName = "קבלה על תשלום ראשון")]
            public bool IsFirstPaymentReceipt { get; set; }

            [Display(Name = "C13", ShortName = "שינוי הכרזה")]
            public bool IsChangeDeclaration { get; set; }

            [Display(Name = "C14", ShortName = "ביטול הכרזה")]
            public bool IsCancelDeclaration { get; set; }

            [Display(Name = "C15", ShortName = "הוספה")]
            public bool IsEdit { get; set; }

            [Display(Name = "C16", ShortName = "שינוי")]
            public bool IsChange { get; set; }

            [Display(Name = "C17", ShortName = "ביטול")]
            public bool IsCancel { get; set; }
        }

        /// <summary>
        /// IsNumberCoupon is a flag only. NumberCoupon and Amount hold the text itself and are not
        /// checked against the flag.
        /// </summary>
        public class Motion73Node
        {
            public Motion73Node()
            {
                 NumberCoupon = string.Empty;
                Amount = string.Empty;    
            }

            [Display(Name = "C23", ShortName = "צילום ת.ז")]
            public bool IsCopyID { get; set; }

            [Display(Name = "C24", ShortName = "שאלון+מסמכים")]
            public bool IsQuestionnaireAndDocuments { get; set; }

            [Display(Name = "C25", ShortName = "תצהיר")]
            public bool IsDeposition { get; set; }

            [Display(Name = "C26", ShortName = "מס' שובר")]
            public bool IsNumberCoupon { get; set; }

            [Display(Name = "T6", ShortName = "מס' שובר")]
            public string NumberCoupon { get; set; }

            [Display(Name = "T7", ShortName = "סכום")]
            public string Amount { get; set; }
        }

        /// <summary>
        /// Unlike the other nodes, this one has no flags: it holds just two case numbers as
        /// strings.
        /// </summary>
        public class Motion74Node
        {
            public Motion74Node()
            {
                NumberUnionCase = string.Empty;
                NumberUnionCaseAttache = string.Empty;
            }

            [Display(Name = "T8", ShortName = "מס' תיק האיחוד")]
            public string NumberUnionCase { get; set; }

            [Display(Name = "T28", ShortName = "מס' תיק פרטני לצירוף")]
            public string NumberUnionCaseAttache { get; set; }
        }
    }
}
