/*
 * Holds the values of one form as a view model. Each public property pairs a value with a Display
 * attribute whose ShortName is its Hebrew label and whose Name is a short code. String properties
 * carry codes starting with T and bool properties carry codes starting with C. No code repeats
 * across the class and its three nested classes. Realty, car and other details sit in nested node
 * objects, each placed beside a bool flag on the parent (IsRealty, IsCar, IsOther). The
 * constructor fills every string and nested object, so a new instance starts with no null members.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P225 : BaseMotion
    {
        /// <summary>
        /// Sets every string property to empty and creates Arguments and the three nested nodes, so
        /// right after construction none of them reads as null. The bool properties keep their
        /// default of false.
        /// </summary>
        public P225()
        {
            Arguments = new BaseMotionArguments();
            Address = string.Empty;
            MessageDate = string.Empty;
            OfficialRecieverRecordetOn = string.Empty;
            ValidityDecision = string.Empty;
            NumberOfPreliminaryProceedings = string.Empty;
            NumberOfCar2 = string.Empty;
            DateOfConception = string.Empty;
            StorageDate = string.Empty;
            StorageDateTime = string.Empty;
            ModelCar = new CarNode();
            ModelRealty = new RealtyNode();
            OrderRegisterWith = string.Empty;
            ModelOther = new OtherNode();
        }

        /// <summary>
        /// Created in the constructor. Unlike the form fields below, it carries no Display
        /// attribute, so it has no label or code.
        /// </summary>
        public BaseMotionArguments Arguments { get; set; }

        //------------------------------First Colum------------------------------

        [Display(Name = "T1", ShortName = "כתובת")]
        public string Address { get; set; } //כתובת

        /// <summary>
        /// Several bool flags here come in opposite pairs, such as IsOfficialRecieverMessage with
        /// IsNoMessage, IsReductionCapital with IsNotReductionCapital, and IsYes with IsNo. Each is
        /// still a separate property, and nothing in this class keeps a pair exclusive: both can be
        /// true or both false.
        /// </summary>
        [Display(Name = "C3", ShortName = "כונס הנכסים מסר")]
        public bool IsOfficialRecieverMessage { get; set; } //כונס הנכסים מסר

        /// <summary>
        /// MessageDate and the other date-like fields are plain strings that start empty, so this
        /// class applies no date format, parsing or range check.
        /// </summary>
        [Display(Name = "T10", ShortName = "מסר בתאריך")]
        public string MessageDate { get; set; } //מסר בתאריך

        [Display(Name = "C4", ShortName = "לא מסר")]
        public bool IsNoMessage { get; set; } //לא מסר

        [Display(Name = "T13", ShortName = "צו נרשם בתאריך")]
        public string OfficialRecieverRecordetOn { get; set; } //צו נרשם בתאריך   

        [Display(Name = "C6", ShortName = "לא נרשם")]
        public bool IsNotRecorded { get; set; } //לא נרשם

        [Display(Name = "C11", ShortName = "בוצעה הקטנת קרן")]
        public bool IsReductionCapital { get; set; } //בוצעה הקטנת קרן

        [Display(Name = "C12", ShortName = "לא בוצעה הקטנת קרן")]
        public bool IsNotReductionCapital { get; set; } //לא בוצעה הקטנת קרן       

        [Display(Name = "T34", ShortName = "תוקף החלטה בתאריך")]
        public string ValidityDecision { get; set; } //תוקף החלטה בתאריך

        [Display(Name = "T7", ShortName = "מס'הליך מקדים")]
        public string NumberOfPreliminaryProceedings { get; set; } //מס'הליך מקדים

        /// <summary>
        /// NumberOfCar2 (T8) is a separate top-level value that is not linked to
        /// ModelCar.NumberOfCar (T6). Setting one leaves the other unchanged.
        /// </summary>
        [Display(Name = "T8", ShortName = "מס' רכב")]
        public string NumberOfCar2 { get; set; } //מס' רכב

        [Display(Name = "T9", ShortName = "מועד התפיסה ")]
        public string DateOfConception { get; set; } //מועד התפיסה

        [Display(Name = "T11", ShortName = "מועד האחסון")]
        public string StorageDate { get; set; } //מועד האחסון     

        /// <summary>
        /// StorageDateTime (T12) and StorageDate (T11) are independent strings with near-identical
        /// labels. Writing to one does not fill the other.
        /// </summary>
        [Display(Name = "T12", ShortName = "מועד אחסון")]
        public string StorageDateTime { get; set; } //מועד אחסון   

        /// <summary>
        /// The registry flags C8, C9, C10, C17 and C18 are independent bools, so any number of them
        /// can be true at the same time.
        /// </summary>
        [Display(Name = "C8", ShortName = " רשם המקרקעין")]
        public bool IsLandRegistry { get; set; } //רשם המקרקעין

        [Display(Name = "C9", ShortName = " רשם החברות")]
        public bool IsRegistrarOfCompanies { get; set; } // רשם החברות

        [Display(Name = "C10", ShortName = "רשם המשכונות ")]
        public bool IsRegistrarOfPledges { get; set; } //רשם המשכונות

        [Display(Name = "C17", ShortName = "משרד הרישוי ")]
        public bool IsOfficeLicensing { get; set; } //משרד הרישוי

        [Display(Name = "C18", ShortName = "מנהל מקרקעי ")]
        public bool IsDirectorOfLands { get; set; } //מנהל מקרקעי

        [Display(Name = "C13", ShortName = "צורך אישור רישום הצו ")]
        public bool IsOrder { get; set; } //צורך אישור רישום הצו

        [Display(Name = "C14", ShortName = "צורף תצהיר ")]
        public bool IsWasAttachedToTheAffidavit { get; set; } //צורף תצהיר

        [Display(Name = "C15", ShortName = "כן ")]
        public bool IsYes { get; set; } //כן

        [Display(Name = "C16", ShortName = "לא ")]
        public bool IsNo { get; set; } //לא    


        //------------------------------Second Colum ------------------------------

        [Display(Name = "C19", ShortName = "מקרקעין")]
        public bool IsRealty { get; set; } //מקרקעין  

        /// <summary>
        /// Not null after construction. Its members follow the same T/C coding as the parent, for
        /// example Block is T2 and IsApartment is C22.
        /// </summary>
        public RealtyNode ModelRealty { get; set; }

        [Display(Name = "C20", ShortName = "רכב")]
        public bool IsCar { get; set; } //רכב

        public CarNode ModelCar { get; set; }

        /// <summary>
        /// This parent-level IsOther (C21) is a different property from ModelRealty.IsOther (C26),
        /// even though both share the same label.
        /// </summary>
        [Display(Name = "C21", ShortName = "אחר")]
        public bool IsOther { get; set; } //אחר

        public OtherNode ModelOther { get; set; }

        [Display(Name = "T20", ShortName = "צו נרשם אצל")]
        public string OrderRegisterWith { get; set; } //צו נרשם אצל       

        [Display(Name = "C27", ShortName = "מרשם הזכויות")]
        public bool IsRegisterOfRights { get; set; } //מרשם הזכויות

        /// <summary>
        /// Shares its ShortName with IsOther (C21). Only the Name code C28 and the property name
        /// tell the two apart.
        /// </summary>
        [Display(Name = "C28", ShortName = "אחר")]
        public bool IsRegisterOther { get; set; } //אחר

        /// <summary>
        /// Nested inside P225, so it is a different type from the RealtyNode nested in P226, even
        /// though the members match. The Name codes also differ: Block is T2 here and T3 there.
        /// </summary>
        public class RealtyNode
        {
            /// <summary>
            /// Leaves no string member null. The five kind flags start false.
            /// </summary>
            public RealtyNode()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Units = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T2", ShortName = "גוש")]
            public string Block { get; set; } //גוש

            [Display(Name = "T3", ShortName = "חלקה")]
            public string Lot { get; set; } //חלקה

            [Display(Name = "T4", ShortName = "תת חלקה")]
            public string SubLot { get; set; } //תת חלקה

            [Display(Name = "T17", ShortName = "חלקים")]
            public string Units { get; set; } //חלקים

            [Display(Name = "T15", ShortName = "עיר")]
            public string City { get; set; } //עיר

            [Display(Name = "T16", ShortName = "מיקוד")]
            public string ZipCode { get; set; } //מיקוד

            /// <summary>
            /// The kind flags C22 to C26 are independent, so nothing here limits a property to a
            /// single kind.
            /// </summary>
            [Display(Name = "C22", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; } //דירת מגורים

            [Display(Name = "C23", ShortName = "מגרש")]
            public bool IsPlot { get; set; } //מגרש

            [Display(Name = "C24", ShortName = "נכס עסקי")]
            public bool IsBusinessProperty { get; set; } //נכס עסקי

            [Display(Name = "C25", ShortName = "אדמה חקלאית")]
            public bool IsAgriculturalLand { get; set; } //אדמה חקלאית

            [Display(Name = "C26", ShortName = "אחר")]
            public bool IsOther { get; set; } //אחר

            [Display(Name = "T18", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; } //פירוט אחר      
        }

        /// <summary>
        /// Every member is a string, including CarYear, so the year is neither parsed nor checked
        /// for range here.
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
            public string TypeCar { get; set; } //סוג רכב

            [Display(Name = "T6", ShortName = "מס' רכב")]
            public string NumberOfCar { get; set; } //מס' רכב

            [Display(Name = "T19", ShortName = "שנת יצור")]
            public string CarYear { get; set; } //שנת יצור
        }

        /// <summary>
        /// Holds one free-text value. Its code T14 fits between the parent's T13 and the realty
        /// node's T15.
        /// </summary>
        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T14", ShortName = "פירות אחר")]
            public string OtherDescriptions { get; set; } //פירות אחר    
        }
    }
}
