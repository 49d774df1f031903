/*
 * Holds the answers of one form as a flat view model. Each text field is a string property whose
 * Display Name is a code starting with T, and each checkbox is a bool property whose code starts
 * with C; ShortName carries the Hebrew caption. The constructor sets every string to empty and
 * creates every nested node, so a new instance has no null members. Asset details sit in three
 * nested node types, each paired with a bool flag on the outer class. The class holds data only
 * and does no validation or calculation.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P227 : BaseMotion
    {
        /// <summary>
        /// Runs before any caller fills the object. If an assignment is removed here, that property
        /// starts as null, and any code that calls a string method on it would throw.
        /// </summary>
        public P227()
        {
            // Each form gets its own new Arguments instance; nothing here shares it with another
            // object.
            Arguments = new BaseMotionArguments();
            NameDebtor = string.Empty;
            DebtorID = string.Empty;
            NameBuyer = string.Empty;
            BuyerID = string.Empty;
            DateOfEvacuationOfTheProperty = string.Empty;
            Deposited10PersenDescription = string.Empty;
            NotisFOrQuickToUse = string.Empty;
            DetailsOfProposalCreditor = string.Empty;
            Request = string.Empty;
            DateOfReport = string.Empty;
            // Each node is created even when its flag (IsRealty, IsCar, IsOther) is false, so its
            // empty strings exist whether or not that asset kind is chosen.
            ModelRealty = new RealtyNode();
            ModelOther = new OtherNode();
            ModelCar = new CarNode();
            DateReplyDebtorRegardingRevenue = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// Names and IDs are free text. Nothing here checks their format or length, and the empty
        /// string from the constructor is their starting value.
        /// </summary>
        [Display(Name = "T7", ShortName = "שם חייב")]
        public string NameDebtor { get; set; }
        [Display(Name = "T8", ShortName = "ת.ז. חייב")]
        public string DebtorID { get; set; }
        [Display(Name = "T9", ShortName = "שם קונה")]
        public string NameBuyer { get; set; }
        [Display(Name = "T10", ShortName = "ת.ז. קונה")]
        public string BuyerID { get; set; }
        /// <summary>
        /// Dates are kept as plain strings, so they hold whatever text was entered. This class does
        /// no parsing and no range check on them.
        /// </summary>
        [Display(Name = "T12", ShortName = "מועד פינוי הנכס")]
        public string DateOfEvacuationOfTheProperty { get; set; }

        /// <summary>
        /// The posted and not-posted flags are two independent bools. Nothing here keeps them
        /// exclusive, so both, either or neither may be true. The same holds for the later yes/no
        /// pairs, such as C18/C19, C20/C21, C27/C28 and C30/C31.
        /// </summary>
        [Display(Name = "C11", ShortName = "פורסמה מכירה הנכס")]
        public bool IsPostedSellingProperty { get; set; }
        [Display(Name = "C12", ShortName = " לא פורסמה מכירה הנכס")]
        public bool IsNotPostedSellingProperty { get; set; }
        /// <summary>
        /// Flags for how the sale was advertised. Each is independent, so several may be set
        /// together, and none of them depends on C11 being set.
        /// </summary>
        [Display(Name = "C13", ShortName = "עיתונות")]
        public bool IsPress { get; set; }
        [Display(Name = "C14", ShortName = "אינטרנט")]
        public bool IsWeb { get; set; }
        [Display(Name = "C15", ShortName = "שימוש במתווך")]
        public bool IsUsingAMediator { get; set; }

        [Display(Name = "C18", ShortName = "בוצעה התמחרות")]
        public bool IsElicitation { get; set; }
        [Display(Name = "C19", ShortName = "לא בוצעה התמחרות")]
        public bool IsNotElicitation { get; set; }
        [Display(Name = "C20", ShortName = "הומצא לתיק פרוטוקול התמחרות")]
        public bool IsElicitationProtocolForCase { get; set; }
        [Display(Name = "C21", ShortName = "לא הומצא לתיק פרוטוקול התמחרות")]
        public bool IsNotElicitationProtocolForCase { get; set; }

        /// <summary>
        /// The flag and its description are stored apart. Setting the flag does not require text,
        /// and text may be kept while the flag is off.
        /// </summary>
        [Display(Name = "C16", ShortName = "הופקדו 10%")]
        public bool IsDeposited10Persent { get; set; }
        [Display(Name = "T1", ShortName = "הופקדו 10% פרוט")]
        public string Deposited10PersenDescription { get; set; }

        [Display(Name = "C27", ShortName = "צורך דוייח שמאי")]
        public bool IsNeedToReportAnAppraiser { get; set; }
        [Display(Name = "C28", ShortName = "אין צורך דוייח שמאי")]
        public bool IsNotNeedToReportAnAppraiser { get; set; }

        /// <summary>
        /// Here and at C49, a checkbox and a text field share one caption. They are linked only by
        /// meaning; no code here ties the text to the flag.
        /// </summary>
        [Display(Name = "C48", ShortName = "הערכה לשימוש מהיר")]
        public bool IsNotisFOrQuickToUse { get; set; }
        [Display(Name = "T21", ShortName = "הערכה לשימוש מהיר")]
        public string NotisFOrQuickToUse { get; set; }

        [Display(Name = "C49", ShortName = "פירוט שווי ההצעה הזוכה ")]
        public bool IsDetailsOfProposalCreditor { get; set; }
        [Display(Name = "T22", ShortName = "פירוט שווי ההצעה הזוכה ")]
        public string DetailsOfProposalCreditor { get; set; }

        /// <summary>
        /// C42 has a caption close to C11's but is a separate property with its own code, and it is
        /// not kept in step with C11.
        /// </summary>
        [Display(Name = "C42", ShortName = "פורסמה מכירת הנכס")]
        public bool IsTheSaleOfThePropertyWasPublished { get; set; }

        /// <summary>
        /// The yes answer (C30) and the no answer (C31) are separate bools, with the reply date T30
        /// between them. The date keeps its value even when C30 is false.
        /// </summary>
        [Display(Name = "C30", ShortName = "תגובה החייב לעניין הפדיון -כן")]
        public bool IsReplyDebtorRegardingRevenue { get; set; }
        [Display(Name = "T30", ShortName = "מועד תגובה החייב לעניין הפדיון -כן")]
        public string DateReplyDebtorRegardingRevenue { get; set; }
        [Display(Name = "C31", ShortName = "תגובה החייב לעניין הפדיון-לא")]
        public bool IsNotReplyDebtorRegardingRevenue { get; set; }

        [Display(Name = "T24", ShortName = "מהות הבקשה")]
        public string Request { get; set; }

        [Display(Name = "C35", ShortName = "תצהיר")]
        public bool IsDeposition { get; set; }

        [Display(Name = "C47", ShortName = "מועד הדייח")]
        public bool IsDateOfReport { get; set; }
        [Display(Name = "T18", ShortName = "מועד הדייח")]
        public string DateOfReport { get; set; }

        [Display(Name = "C3", ShortName = "צורף נסח מקרקעין")]
        public bool IsRealEstate { get; set; }

        [Display(Name = "C6", ShortName = "צורף עותק ממודעת")]
        public bool IsAdCopyIsAttached { get; set; }

        /// <summary>
        /// Two yes/no pairs share the same affidavit captions (C7/C8 and C9/C10). Only the codes
        /// and the trailing 2 in the names tell them apart.
        /// </summary>
        [Display(Name = "C7", ShortName = "צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitYes { get; set; }
        [Display(Name = "C8", ShortName = "לא צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitNo { get; set; }

        [Display(Name = "C9", ShortName = "צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitYes2 { get; set; }
        [Display(Name = "C10", ShortName = "לא צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitNo2 { get; set; }

        [Display(Name = "C17", ShortName = " צורף עותק טיוטת")]
        public bool IsTheDraftCopyIsAttached { get; set; }
        [Display(Name = "C29", ShortName = "   אישור מסירה אישית")]
        public bool IsPersonalDeliveryConfirmation { get; set; }

        [Display(Name = "C51", ShortName = "בקשה לאישור מכר")]
        public bool IsConfirmationSale { get; set; }

        [Display(Name = "C52", ShortName = "בקשה לצו מכר פורמלי")]
        public bool IsFormalSaleOrder { get; set; }

        /// <summary>
        /// Asset kind flags. IsRealty, IsCar and IsOther each mark whether the matching node
        /// applies. The nodes exist either way, and nothing here stops more than one flag from
        /// being set.
        /// </summary>
        [Display(Name = "C1", ShortName = "מקרקעין")]
        public bool IsRealty { get; set; }
        public RealtyNode ModelRealty { get; set; }

        [Display(Name = "C43", ShortName = "רכב")]
        public bool IsCar { get; set; }
        public CarNode ModelCar { get; set; }

        [Display(Name = "C5", ShortName = "אחר")]
        public bool IsOther { get; set; }
        public OtherNode ModelOther { get; set; }

        /// <summary>
        /// Property details for the realty option. This RealtyNode is nested in P227, so it is a
        /// different type from the RealtyNode in other forms and has its own fields and codes.
        /// </summary>
        public class RealtyNode
        {
            public RealtyNode()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Units = string.Empty;
                OtherDescriptions = string.Empty;
                DebtArrears = string.Empty;
                DeliveryTimeIsAvailable = string.Empty;
                FreeTime = string.Empty;
            }

            /// <summary>
            /// Block, lot, sub-lot and units are strings. They keep exactly the text entered and
            /// are never converted to numbers here.
            /// </summary>
            [Display(Name = "T2", ShortName = "גוש")]
            public string Block { get; set; }
            [Display(Name = "T3", ShortName = "חלקה")]
            public string Lot { get; set; }
            [Display(Name = "T4", ShortName = "תת חלקה")]
            public string SubLot { get; set; }
            [Display(Name = "T17", ShortName = "חלקים")]
            public string Units { get; set; }

            /// <summary>
            /// Property type flags. OtherDescriptions below is the free text for the C46 other
            /// choice, but the flag and the text are not linked in code.
            /// </summary>
            [Display(Name = "C44", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; }
            [Display(Name = "C45", ShortName = "מגרש")]
            public bool IsPlot { get; set; }

            [Display(Name = "C24", ShortName = "נכס עסקי")]
            public bool IsBusinessProperty { get; set; }
            [Display(Name = "C25", ShortName = "אדמה חקלאית")]
            public bool IsAgriculturalLand { get; set; }
            [Display(Name = "C46", ShortName = "אחר")]
            public bool IsOther { get; set; }
            [Display(Name = "T20", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; }

            [Display(Name = "C50", ShortName = "בדיקת מגורים")]
            public bool IsVerifyApartament { get; set; }

            [Display(Name = "T11", ShortName = "חוב פיגור")]
            public string DebtArrears { get; set; }

            /// <summary>
            /// Vacant (C40) and occupied (C41) are separate flags. The two date strings T23 and T25
            /// that follow are set independently of them.
            /// </summary>
            [Display(Name = "C40", ShortName = "נכס פנוי")]
            public bool IsFreeProperty { get; set; }
            [Display(Name = "C41", ShortName = "נכם תפוס")]
            public bool IsBusyProperty { get; set; }

            [Display(Name = "T23", ShortName = "מועד מסירה הודעת פנוי")]
            public string DeliveryTimeIsAvailable { get; set; }
            [Display(Name = "T25", ShortName = "מועד פנוי")]
            public string FreeTime { get; set; }
        }

        /// <summary>
        /// Vehicle details. CarYear is text, so a year is neither parsed nor range-checked.
        /// </summary>
        public class CarNode
        {
            public CarNode()
            {
                TypeCar = string.Empty;
                NumberOfCar = string.Empty;
                CarYear = string.Empty;
            }

            [Display(Name = "T5", ShortName = "סוג רכב")]
            public string TypeCar { get; set; }
            [Display(Name = "T6", ShortName = "מס' רכב")]
            public string NumberOfCar { get; set; }
            [Display(Name = "T19", ShortName = "שנת יצור")]
            public string CarYear { get; set; }
        }

        /// <summary>
        /// A single free-text field, under code T14, for the other asset option.
        /// </summary>
        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T14", ShortName = "פירות אחר")]
            public string OtherDescriptions { get; set; }
        }
    }
}
