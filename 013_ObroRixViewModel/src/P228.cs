/*
 * Models a form with the same layout as its siblings: string properties tagged with T codes, bool
 * properties tagged with C codes, and Hebrew captions in ShortName. It also has three nested asset
 * nodes paired with IsRealty, IsCar and IsOther. Values such as ForTheSale, BalanceOfSale,
 * ReceiversFees, TotalForCreditor and Balance are strings, so the class does no arithmetic and
 * keeps no totals in sync. The constructor gives every string an empty value and every node a new
 * instance before any caller fills them. No T or C code repeats across the class and its nodes.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P228 : BaseMotion
    {
        /// <summary>
        /// Sets every string member of the outer class to empty, Reference last. No assignment
        /// reads another member, so their order does not change the result.
        /// </summary>
        public P228()
        {
            Arguments = new BaseMotionArguments();
            DateOfDeposit = string.Empty;
            DateOfDeposit = string.Empty;
            OtherDescription = string.Empty;
            Balance = string.Empty;
            ForTheSale = string.Empty;
            BalanceOfSale = string.Empty;
            ReceiversFees = string.Empty;
            TotalForCreditor = string.Empty;
            // The nodes are built whatever the IsRealty, IsCar and IsOther flags hold.
            ModelCar = new CarNode();
            ModelOther = new OtherNode();
            ModelRealty = new RealtyNode();
            Reference = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "T8", ShortName = "תאריך הפקדה")]
        public string DateOfDeposit { get; set; }
        /// <summary>
        /// Sale figures are plain text. BalanceOfSale is not derived from ForTheSale or any other
        /// field here, so a caller that changes one must update the related fields itself.
        /// </summary>
        [Display(Name = "T11", ShortName = "תמורת המכר")]
        public string ForTheSale { get; set; }
        [Display(Name = "T13", ShortName = "יתרה המכר")]
        public string BalanceOfSale { get; set; }
        [Display(Name = "T14", ShortName = "שכייט כונס")]
        public string ReceiversFees { get; set; }

        [Display(Name = "C3", ShortName = "תצהיר")]
        public bool IsDeposition { get; set; }

        [Display(Name = "T12", ShortName = "הועבר לזוכה סך")]
        public string TotalForCreditor { get; set; }

        /// <summary>
        /// Balance (T1) is a different property from BalanceOfSale (T13); both are free text.
        /// </summary>
        [Display(Name = "T1", ShortName = "יתרה")]
        public string Balance { get; set; }

        /// <summary>
        /// The flags from C5 to C18 are independent bools. Yes/no pairs such as C9/C10, C15/C16 and
        /// C17/C18 are not kept exclusive by this class.
        /// </summary>
        [Display(Name = "C5", ShortName = "ההלוואה סולקה חלקית")]
        public bool IsLoanPartiallyRemoved { get; set; }
        [Display(Name = "C6", ShortName = "הנכס  נמסר")]
        public bool IsAssetIsTransferred { get; set; }
        [Display(Name = "C7", ShortName = "הקונה הפקיד את תמורה")]
        public bool IsProceedsOfficialBuyer { get; set; }
        [Display(Name = "C8", ShortName = "אישור מסירה הדו\"ח")]
        public bool IsDeliveryConfirmationReport { get; set; }

        [Display(Name = "C9", ShortName = "תצהיר צורף")]
        public bool IsDepositionYes { get; set; }
        [Display(Name = "C10", ShortName = "תצהיר לא צורף")]
        public bool IsDepositionNo { get; set; }

        /// <summary>
        /// OtherDescription is a free-text field on the outer class. It is separate from the
        /// OtherDescriptions fields of the nested nodes, which carry different codes.
        /// </summary>
        [Display(Name = "C11", ShortName = "לאישור הוצאות כינוס")]
        public bool IsApprovalOfExpenditures { get; set; }
        [Display(Name = "C12", ShortName = "שכ\"ט כונס נכסים")]
        public bool IsReceiversFees { get; set; }
        [Display(Name = "T15", ShortName = "פירוט אחר")]
        public string OtherDescription { get; set; }

        [Display(Name = "C13", ShortName = "במלואה")]
        public bool IsFully { get; set; }
        [Display(Name = "C14", ShortName = "הסבר+אסמכתא")]
        public bool IsExplanationANDRef { get; set; }

        [Display(Name = "C15", ShortName = "לא נמסר")]
        public bool IsNoSend { get; set; }
        [Display(Name = "C16", ShortName = "נמסר מחוץ")]
        public bool IsDeliveredOutside { get; set; }
        [Display(Name = "C17", ShortName = "הוגשה תגובה ")]
        public bool IsFiledAResponse { get; set; }
        [Display(Name = "C18", ShortName = " לא הוגשה תגובה")]
        public bool IsFiledANoResponse { get; set; }

        [Display(Name = "C1", ShortName = "מקרקעין")]
        public bool IsRealty { get; set; }
        public RealtyNode ModelRealty { get; set; }

        [Display(Name = "C2", ShortName = "רכב")]
        public bool IsCar { get; set; }
        public CarNode ModelCar { get; set; }

        [Display(Name = "C4", ShortName = "אחר")]
        public bool IsOther { get; set; }
        public OtherNode ModelOther { get; set; }

        /// <summary>
        /// Reference (T23) pairs text with the flag C27. That flag has no Is prefix, unlike the
        /// other bools, but carries a C code like them.
        /// </summary>
        [Display(Name = "T23", ShortName = "אסמכתא")]
        public string Reference { get; set; }
        [Display(Name = "C27", ShortName = "אסמכתא להוצאה")]
        public bool ReferenceToExpenses { get; set; }

        /// <summary>
        /// This RealtyNode has Address, City and ZipCode, which P227's realty node lacks, and it
        /// lacks that node's arrears and vacancy fields, so the two types cannot be swapped.
        /// </summary>
        public class RealtyNode
        {
            public RealtyNode()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Units = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                OtherDescriptions = string.Empty;
                Address = string.Empty;
            }

            [Display(Name = "T2", ShortName = "גוש")]
            public string Block { get; set; }
            [Display(Name = "T3", ShortName = "חלקה")]
            public string Lot { get; set; }
            [Display(Name = "T4", ShortName = "תת חלקה")]
            public string SubLot { get; set; }
            [Display(Name = "T17", ShortName = "חלקים")]
            public string Units { get; set; }
            /// <summary>
            /// Address, city and postal code are separate strings with no format check; ZipCode
            /// stays text.
            /// </summary>
            [Display(Name = "T5", ShortName = "כתובת")]
            public string Address { get; set; }
            [Display(Name = "T20", ShortName = "עיר")]
            public string City { get; set; }
            [Display(Name = "T16", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            [Display(Name = "C22", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; }
            [Display(Name = "C23", ShortName = "מגרש")]
            public bool IsPlot { get; set; }
            [Display(Name = "C24", ShortName = "נכס עסקי")]
            public bool IsBusinessProperty { get; set; }
            [Display(Name = "C25", ShortName = "אדמה חקלאית")]
            public bool IsAgriculturalLand { get; set; }
            [Display(Name = "C26", ShortName = "אחר")]
            public bool IsOther { get; set; }
            [Display(Name = "T18", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; }
        }

        /// <summary>
        /// A vehicle node that adds VehicleStorageSpace to type, number and year, and sets all four
        /// to empty.
        /// </summary>
        public class CarNode
        {
            public CarNode()
            {
                TypeCar = string.Empty;
                NumberOfCar = string.Empty;
                CarYear = string.Empty;
                VehicleStorageSpace = string.Empty;
            }

            [Display(Name = "T6", ShortName = "סוג רכב")]
            public string TypeCar { get; set; }
            [Display(Name = "T7", ShortName = "מס' רכב")]
            public string NumberOfCar { get; set; }
            [Display(Name = "T19", ShortName = "שנת יצור")]
            public string CarYear { get; set; }

            [Display(Name = "T21", ShortName = "מקום אחסון הרכב")]
            public string VehicleStorageSpace { get; set; }
        }

        /// <summary>
        /// Free text for the other asset option, under code T22.
        /// </summary>
        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T22", ShortName = "פירות אחר")]
            public string OtherDescriptions { get; set; }
        }

    }
}
