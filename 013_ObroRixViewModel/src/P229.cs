/*
 * Holds the state of one motion form as Boolean options and text fields on a BaseMotion subclass,
 * each tagged with a DataAnnotations Display attribute whose Name is a short code and whose
 * ShortName is a label. Booleans carry codes starting with C, and strings carry codes starting
 * with T. The constructor creates Arguments and the three nested nodes and empties the strings, so
 * a new instance has no null members, and booleans start false. The nodes hold detail for the
 * IsRealty, IsCar and IsOther options, but nothing ties a flag to its node. Paired options such as
 * C1 and C2 are separate properties, so any combination, including both true, can be stored.
 */
namespace ObroRix.ViewModel
{
    //ViewModel for Motion229
    using System;
    using System.ComponentModel.DataAnnotations;

    public class P229 : BaseMotion
    {
        /// <summary>
        /// Each reference-typed property is assigned here, so code filling the form can read
        /// ModelCar.TypeCar or NoRightsWereRegisteredDate on a new instance without null checks.
        /// </summary>
        public P229()
        {
            Arguments = new BaseMotionArguments();
            ModelCar = new CarNode();
            ModelOther = new OtherNode();
            ModelRealty = new RealtyNode();
            
            NoRightsWereRegisteredDate = String.Empty;
            NoRightsWereRegisteredIDNum = String.Empty;
        }

        #region Common

        /// <summary>
        /// The setter is public, so any caller can replace the instance created in the constructor.
        /// </summary>
        public BaseMotionArguments Arguments
        {
            get;
            set;
        }


        #endregion

        #region OfficialReceiver

        #region C1
        //C1 - כונס הנכסים מסר
        [Display(Name = "C1", ShortName = "כונס הנכסים מסר")]
        public Boolean IsOfficialRecieverMessage { get; set; }

        //C2 - לא מסר
        [Display(Name = "C2", ShortName = "לא מסר")]
        public Boolean IsNoMessage { get; set; }
        #endregion C1

        #region C2
        //C12 - בוצעה הקטנת קרן
        [Display(Name = "C12", ShortName = "בוצעה הקטנת קרן")]
        public Boolean IsReductionCapital { get; set; }

        //C13 - לא בוצעה הקטנת קרן
        [Display(Name = "C13", ShortName = "לא בוצעה הקטנת קרן")]
        public Boolean IsNotReductionCapital { get; set; }
        #endregion C2

        #region C3
        //C18 - השבת התחייבות כונס
        [Display(Name = "C18", ShortName = "השבת התחייבות כונס")]
        public Boolean IsDisableCommitmentOfficialReciever { get; set; }

        //C19 - השבת התחייבות זוכה
        [Display(Name = "C19", ShortName = "השבת התחייבות זוכה")]
        public Boolean IsDisableCommitmentCreditor { get; set; }

        //C21 - בקשה לשחרור כונס נכסים
        [Display(Name = "C21", ShortName = "בקשה לשחרור כונס נכסים")]
        public Boolean IsReleaseOfficialReciever { get; set; }

        //C22 - בקשה לסגירת תיק
        [Display(Name = "C22", ShortName = "בקשה לסגירת תיק")]
        public Boolean IsCloseCase { get; set; }

        //C23 - תצהיר
        [Display(Name = "C23", ShortName = "תצהיר")]
        public Boolean IsDeposition { get; set; }
        #endregion C3
        #endregion OfficialReceiver

        #region Motion55

        #region C3
        //C3 - הזכויות נרשמו
        [Display(Name = "C3", ShortName = "הזכויות נרשמו")]
        public Boolean IsRightsWereRegistered { get; set; }

        /// <summary>
        /// This is a String rather than a DateTime, so no parsing or validation happens here, and
        /// the text is stored as given. It sits beside IsRightsWereRegistered, but no code links
        /// the two.
        /// </summary>
        [Display(Name = "T14", ShortName = "הזכויות נרשמו בתאריך")]        
        public String NoRightsWereRegisteredDate { get; set; }

        /// <summary>
        /// A string keeps leading zeros that a numeric type would drop, so "012345678" stays nine
        /// characters.
        /// </summary>
        [Display(Name = "T15", ShortName = "הזכויות נרשמו ת.ז.")]        
        public String NoRightsWereRegisteredIDNum { get; set; }

        //C8 - הזכויות לא נרשמו
        [Display(Name = "C8", ShortName = "הזכויות לא נרשמו")]
        public Boolean IsRightsWereNoRegistered { get; set; }
        #endregion C3

        #region C4
        //C4 - הצדדים הגיעו להסדר
        [Display(Name = "C4", ShortName = "הצדדים הגיעו להסדר")]
        public Boolean IsThePartiesReachedASettlement { get; set; }

        //C5 - מצורף הסדר התשלומים
        //C9 - הסכם פרשה 
        [Display(Name = "C5", ShortName = "מצורף הסדר התשלומים")]
        public Boolean IsAttachedPaymentOrder { get; set; }
        /// <summary>
        /// Codes do not follow declaration order: this region holds C4, C5 and C9, so mapping
        /// properties to form fields has to read the Display Name, not count positions.
        /// </summary>
        [Display(Name = "C9", ShortName = "הסכם פרשה")]
        public Boolean IsRetirementAgreement { get; set; }



        #endregion C4

        #region C5
        //C6 -האם יש נושים נוספים
        //C10 - האם  אין נושים נוספים
        [Display(Name = "C6", ShortName = "האם יש נושים נוספים")]
        public Boolean IsAreThereOtherCreditors { get; set; }
        /// <summary>
        /// C10 and C6 are independent booleans, and setting one does not clear the other.
        /// </summary>
        [Display(Name = "C10", ShortName = "האם  אין נושים נוספים")]
        public Boolean IsNoAreThereOtherCreditors { get; set; }
        #endregion C5

        #region C6
        //C7 - אסמכתא בדרך העברת כספים לזוכה        
        //C11 - נסח מקרקעין         
        [Display(Name = "C7", ShortName = "אסמכתא בדרך העברת כספים לזוכה")]
        public Boolean IsRefWayToTransferMoneyForCreditor { get; set; }

        /// <summary>
        /// This is named almost like the C7 property above, but it is a separate field with code
        /// C11, so look properties up by Display Name to avoid mixing them.
        /// </summary>
        [Display(Name = "C11", ShortName = "נסח מקרקעין")]
        public Boolean IsRefWayTransferOfMoneyToTheCreditor { get; set; }

        [Display(Name = "C27", ShortName = "אסמכתא")]
        public Boolean IsReference { get; set; }

        #endregion C6

        #region C7

        //C14 - מקרקעין
        [Display(Name = "C14", ShortName = "מקרקעין")]
        public Boolean IsRealty { get; set; }

        #region Realty

        /// <summary>
        /// The constructor creates this node, so it is non-null even while IsRealty is false.
        /// Setting IsRealty to false leaves whatever was put into the node in place.
        /// </summary>
        public RealtyNode ModelRealty { get; set; }
        /// <summary>
        /// Its codes continue the outer numbering rather than restarting. Across P229 and its three
        /// nodes, every code from C1 to C27 and from T1 to T15 appears exactly once, so a Name
        /// identifies one property even when nested members are flattened together.
        /// </summary>
        public class RealtyNode
        {
            /// <summary>
            /// Empties all eight string properties, and the five flags default to false.
            /// </summary>
            public RealtyNode()
            {
                Block = String.Empty;
                Lot = String.Empty;
                SubLot = String.Empty;
                Units = String.Empty;
                City = String.Empty;
                ZipCode = String.Empty;
                OtherDescriptions = String.Empty;
                Address = String.Empty;
            }
            [Display(Name = "T1", ShortName = "גוש")]
            public String Block { get; set; }
            [Display(Name = "T2", ShortName = "חלקה")]
            public String Lot { get; set; }
            [Display(Name = "T3", ShortName = "תת חלקה")]
            public String SubLot { get; set; }

            [Display(Name = "T4", ShortName = "חלקים")]
            public String Units { get; set; }
            [Display(Name = "T5", ShortName = "כתובת")]
            public String Address { get; set; }
            [Display(Name = "T6", ShortName = "עיר")]
            public String City { get; set; }
            /// <summary>
            /// This is text, so postal codes with leading zeros survive unchanged.
            /// </summary>
            [Display(Name = "T7", ShortName = "מיקוד")]
            public String ZipCode { get; set; }


            //C17 - דירת מגורים
            [Display(Name = "C17", ShortName = "דירת מגורים")]
            public Boolean IsApartment { get; set; }

            //C24 - מגרש
            [Display(Name = "C24", ShortName = "מגרש")]
            public Boolean IsPlot { get; set; }

            //C25 - נכס עסקי
            [Display(Name = "C25", ShortName = "נכס עסקי")]
            public Boolean IsBusinessProperty { get; set; }

            //C20 - אדמה חקלאית
            [Display(Name = "C20", ShortName = "אדמה חקלאית")]
            public Boolean IsAgriculturalLand { get; set; }

            //C26 - אחר
            [Display(Name = "C26", ShortName = "אחר")]
            public Boolean IsOther { get; set; }

            /// <summary>
            /// Pairs with this node's IsOther (C26), not with P229.IsOther (C16), whose free text
            /// goes to OtherNode.OtherDescriptions (T13).
            /// </summary>
            [Display(Name = "T8", ShortName = "פירוט אחר")]
            public String OtherDescriptions { get; set; }

        }

        #endregion

        //C15 - רכב
        [Display(Name = "C15", ShortName = "רכב")]
        public Boolean IsCar { get; set; }

        #region CarModel

        public CarNode ModelCar { get; set; }
        /// <summary>
        /// Holds four text fields, T9 to T12, and no flags of its own; the constructor empties all
        /// four.
        /// </summary>
        public class CarNode
        {
            public CarNode()
            {
                TypeCar = String.Empty;
                NumberOfCar = String.Empty;
                CarYear = String.Empty;
                VehicleStorageSpace = String.Empty;
            }
            [Display(Name = "T9", ShortName = "סוג רכב")]
            public String TypeCar { get; set; }
            [Display(Name = "T10", ShortName = "מס' רכב")]
            public String NumberOfCar { get; set; }
            /// <summary>
            /// The year is kept as text, so no numeric or range check applies.
            /// </summary>
            [Display(Name = "T11", ShortName = "שנת יצור")]
            public String CarYear { get; set; }
            [Display(Name = "T12", ShortName = "מקום אחסון הרכב")]
            public String VehicleStorageSpace { get; set; }

        }

        #endregion

        //C16 - אחר
        [Display(Name = "C16", ShortName = "אחר")]
        public Boolean IsOther { get; set; }

        #region OtherModel

        /// <summary>
        /// Holds the detail for the outer IsOther (C16) and is created in the constructor like the
        /// other nodes.
        /// </summary>
        public OtherNode ModelOther { get; set; }
        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = String.Empty;
            }
            [Display(Name = "T13", ShortName = "פירות אחר")]
            public String OtherDescriptions { get; set; }

        }

        #endregion

        #endregion C7


        #endregion Motion55

    }
}
