/*
 * Models a request that can select several motions at once. Each IsMotionNN flag that needs extra
 * data has a matching MotionNN node holding it. Top-level flags and strings record who acts, how
 * the fee is paid, and the bank and address details. The constructor builds every node and sets
 * every string to empty, so readers can walk the whole graph of a new object without null checks.
 * Display Name codes run C1 to C25 and T1 to T18 across the class and its nested nodes without
 * repeats, so each code points to exactly one property.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P504 : BaseMotion
    {
        public P504()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion21 = new Motion21Node();
            this.Motion14 = new Motion14Node();
            this.Motion13 = new Motion13Node();
            this.Motion32 = new Motion32Node();
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
            Motion15 = new Motion15Node();

            Address = string.Empty;
            OtherAddress = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "רישום עיקול מטלטלין")]
        public bool IsMotion01 { get; set; }

        [Display(Name = "C2", ShortName = "הוצאת מעוקלים")]
        public bool IsMotion21 { get; set; }

        public Motion21Node Motion21 { get; set; }

        [Display(Name = "C3", ShortName = "רישום עיקול מקרקעין")]
        public bool IsMotion14 { get; set; }

        public Motion14Node Motion14 { get; set; }

        [Display(Name = "C7", ShortName = "רישום עיקול רכב")]
        public bool IsMotion13 { get; set; }

        public Motion13Node Motion13 { get; set; }

        [Display(Name = "C14", ShortName = "תפיסת רכב")]
        public bool IsMotion32 { get; set; }

        public Motion32Node Motion32 { get; set; }

        /// <summary>
        /// The four flags C17 to C20 are separate bools. Nothing in this class makes them
        /// exclusive, so any mix, including none, can be stored, and whatever reads them has to
        /// handle that.
        /// </summary>
        [Display(Name = "C17", ShortName = "פקיד הוצלפ")]
        public bool IsClerkHozlap { get; set; }

        [Display(Name = "C18", ShortName = "בא כח זוכה")]
        public bool IsRepresentativeCreditor { get; set; }

        [Display(Name = "C19", ShortName = "בעל תפקיד מטעם  הלשכה")]
        public bool ISAnOfficialFromTheBureau { get; set; }

        [Display(Name = "C20", ShortName = "בא כח בעל תפקיד מטעם")]
        public bool ISAnOfficialFromTheCreditor { get; set; }

        /// <summary>
        /// Payment flags C21 to C23 are likewise independent of each other. No code here ties them
        /// to the bank strings below.
        /// </summary>
        [Display(Name = "C21", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C22", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C23", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        /// <summary>
        /// Bank, branch and account numbers are kept as text, so leading zeros survive and no
        /// numeric range or format check happens in this class.
        /// </summary>
        [Display(Name = "T13", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T14", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T15", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "T16", ShortName = "כתובת לעיקול")]
        public string Address { get; set; }

        [Display(Name = "T17", ShortName = "כתובת אחרת")]
        public string OtherAddress { get; set; }

        /// <summary>
        /// The data for IsMotion15 lives in Motion15, which is declared after IsAttachDoc. The
        /// attachment flag C25 is a separate top-level setting, not part of that node.
        /// </summary>
        [Display(Name = "C24", ShortName = "זכויות הנובעות מהערת אזהרה")]
        public bool IsMotion15 { get; set; }

        [Display(Name = "C25", ShortName = "מצורף פלט מידע שהתקבל בעקבות בקשת מידע לפי סעיף 7ב לחוק, מרשות מקרקעי ישראל או מרשם המקרקעין")]
        public bool IsAttachDoc { get; set; }

        public Motion15Node Motion15 { get; set; }

        /// <summary>
        /// Holds the one extra value for IsMotion21 as text, empty until set.
        /// </summary>
        public class Motion21Node
        {
            public Motion21Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
            }

            [Display(Name = "T1", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { get; set; }
        }

        public class Motion14Node
        {
            public Motion14Node()
            {
                City = string.Empty;
            }

            [Display(Name = "T2", ShortName = "ישוב")]
            public string City { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion13: four type flags C8 to C11, and two identifier choices. Each
        /// choice is an unlabelled flag (C12, C13) paired with its text field (ID, NumberCar). Flag
        /// and text are independent, so a text may hold a value while its flag is false.
        /// </summary>
        public class Motion13Node
        {
            public Motion13Node()
            {
                NumberCar = string.Empty;
                ID = string.Empty;
            }

            [Display(Name = "C8", ShortName = "רכב")]
            public bool IsCar { get; set; }

            [Display(Name = "C9", ShortName = "ציוד מכני ")]
            public bool IsMechanicalEquipment { get; set; }

            [Display(Name = "C10", ShortName = "כלי שיט")]
            public bool IsVessel { get; set; }

            [Display(Name = "C11", ShortName = "כלי טיס")]
            public bool IsAircraft { get; set; }

            [Display(Name = "C12", ShortName = "")]
            public bool IsIdNum { get; set; }

            [Display(Name = "T7", ShortName = "ת.ז")]
            public string ID { get; set; }

            [Display(Name = "C13", ShortName = "")]
            public bool IsNumberCar { get; set; }

            [Display(Name = "T8", ShortName = "מס' רכב")]
            public string NumberCar { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion32, again pairing the unlabelled flags C15 and C16 with the text
        /// fields that follow them. Year and DescCar are free text, so any characters are accepted
        /// and nothing checks them.
        /// </summary>
        public class Motion32Node
        {
            public Motion32Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                NumberCar = string.Empty;
                Year = string.Empty;
                DescCar = string.Empty;
            }

            [Display(Name = "C15", ShortName = "")]
            public bool IsNumberOfPreliminaryProceedings { get; set; }

            [Display(Name = "T9", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { get; set; }

            [Display(Name = "C16", ShortName = "")]
            public bool IsNumberCar { get; set; }

            [Display(Name = "T10", ShortName = "מס' רכב")]
            public string NumberCar { get; set; }

            [Display(Name = "T11", ShortName = "שנת יצור")]
            public string Year { get; set; }

            [Display(Name = "T12", ShortName = "הערות שווי רכב")]
            public string DescCar { get; set; }
        }

        /// <summary>
        /// Inputs for IsMotion15. IsYes and IsNo are two separate bools, so both or neither can be
        /// true. Block, Lot, SubLot, Lots and DebtorPageNumber are all free text that starts empty.
        /// </summary>
        public class Motion15Node
        {
            public Motion15Node()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Lots = string.Empty;
                DebtorPageNumber = string.Empty;
            }

            [Display(Name = "C5", ShortName = "זכויות כן")]
            public bool IsYes { get; set; }

            [Display(Name = "C4", ShortName = "זכויות לא")]
            public bool IsNo { get; set; }

            [Display(Name = "C6", ShortName = "נסח רישום מקרקעין")]
            public bool IsRegistration { get; set; }

            [Display(Name = "T3", ShortName = "גוש")]
            public string Block { get; set; }

            [Display(Name = "T4", ShortName = "חלקה")]
            public string Lot { get; set; }

            [Display(Name = "T5", ShortName = "תת חלקה")]
            public string SubLot { get; set; }

            [Display(Name = "T6", ShortName = "חלקים")]
            public string Lots { get; set; }

            [Display(Name = "T18", ShortName = "עמוד בנסח טאבו בו מופיע שם החייב")]
            public string DebtorPageNumber { get; set; }
        }
    }
}
