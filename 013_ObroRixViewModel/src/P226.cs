/*
 * Holds the values of a second form as a view model built the same way. Each property has a
 * Display attribute giving a Hebrew ShortName label and a Name code, with T codes on strings and C
 * codes on bools, and no code repeats within the class and its nested classes. Realty, car and
 * other details sit in nested nodes next to the parent flags IsRealty, IsCar and IsOther. The
 * constructor sets every string to empty and creates every nested object, so a new instance has no
 * null members.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P226 : BaseMotion
    {
        /// <summary>
        /// Assigns each string and object member once. The order does not matter because no
        /// assignment reads another member. The bool properties keep their default of false.
        /// </summary>
        public P226()
        {
            Address = string.Empty;
            Arguments = new BaseMotionArguments();
            VehicleStorage = string.Empty;
            DateOfApplicationForRemovalProperty = string.Empty;
            DiscussionWasHeldDate = string.Empty;
            DiscussionWith = string.Empty;
            Payments = string.Empty;
            EvacuationWasCanceledBeforeTheDate = string.Empty;
            Detail = string.Empty;
            DateOfIssueOfChattel = string.Empty;
            StorageSpaceForBelongings = string.Empty;
            ChattelDetail = string.Empty;
            WasGivenAnEvictionNoticeWith = string.Empty;
            WasGivenAnEvictionNoticeDate = string.Empty;
            ModelRealty = new RealtyNode();
            ModelCar = new CarNode();
            ModelOther = new OtherNode();
        }

        /// <summary>
        /// Created in the constructor. Unlike the form fields, it carries no Display attribute.
        /// </summary>
        public BaseMotionArguments Arguments { get; set; }

        //----------------------------------First Colum----------------------------------

        [Display(Name = "T2", ShortName = "כתובת")]
        public string Address { get; set; } //כתובת         

        [Display(Name = "T8", ShortName = "מקום אחסון הרכב")]
        public string VehicleStorage { get; set; } //מקום אחסון הרכב

        /// <summary>
        /// IsDebtorResponseFiled and IsDebtorResponseNotFiled are separate bools. Nothing here
        /// stops both from being true, or both false.
        /// </summary>
        [Display(Name = "C3", ShortName = "תגובת החייבים הוגשה")]
        public bool IsDebtorResponseFiled { get; set; } //תגובת החייבים הוגשה

        [Display(Name = "C4", ShortName = "תגובת החייבים לא הוגשה")]
        public bool IsDebtorResponseNotFiled { get; set; } //תגובת החייבים לא הוגשה

        [Display(Name = "C5", ShortName = "הגישו הסתיגות")]
        public bool IsFiledADemurrer { get; set; } //הגישו הסתיגות  

        [Display(Name = "T14", ShortName = "תאריך בקשה לפינוי הנכס")]
        public string DateOfApplicationForRemovalProperty { get; set; } //תאריך בקשה לפינוי הנכס   

        /// <summary>
        /// Shares its label with the string DateOfApplicationForRemovalProperty (T14). The bool
        /// (C1) and the date string are stored independently, so setting the date does not set the
        /// flag.
        /// </summary>
        [Display(Name = "C1", ShortName = "תאריך בקשה לפינוי הנכס")]
        public bool IsDateOfApplicationForRemovalProperty { get; set; } //תאריך בקשה לפינוי הנכס

        /// <summary>
        /// The flag IsWasGivenAnEvictionNotice (C7) sits alongside two strings for whom the notice
        /// was given to and on which date. Those strings start empty and can be filled whatever the
        /// flag's value.
        /// </summary>
        [Display(Name = "C7", ShortName = "נמסרה הודעת פינוי")]
        public bool IsWasGivenAnEvictionNotice { get; set; } //נמסרה הודעת פינוי

        [Display(Name = "T20", ShortName = "נמסרה הודעת פינוי לידי")]
        public string WasGivenAnEvictionNoticeWith { get; set; } //נמסרה הודעת פינוי לידי       

        [Display(Name = "T30", ShortName = "נמסרה הודעת פינוי בתאריך")]
        public string WasGivenAnEvictionNoticeDate { get; set; } //נמסרה הודעת פינוי בתאריך

        [Display(Name = "C8", ShortName = "לא נמסרה")]
        public bool IsNotGiven { get; set; } //לא נמסרה  

        /// <summary>
        /// The blank line between this attribute and the property does not detach it. The Display
        /// attribute still applies to IsDiscussionWasHeld.
        /// </summary>
        [Display(Name = "C9", ShortName = "התקיים דיון ")]

        public bool IsDiscussionWasHeld { get; set; } //התקיים דיון כדי   

        [Display(Name = "T21", ShortName = " התקיים דיון בתאריך ")]
        public string DiscussionWasHeldDate { get; set; } //התקיים דיון בתאריך      

        [Display(Name = "C10", ShortName = "לא התקיים")]
        public bool IsNotDiscussionWasHeld { get; set; } //לא התקיים  

        /// <summary>
        /// Free-text participant list, kept as one string with no structure imposed here.
        /// </summary>
        [Display(Name = "T24", ShortName = "דיון בהשתתפות")]
        public string DiscussionWith { get; set; } //דיון בהשתתפות           

        /// <summary>
        /// IsThePropertyFaces (C11) and IsThePropertyNotFaces (C12) form another opposite pair that
        /// this class does not keep exclusive.
        /// </summary>
        [Display(Name = "C11", ShortName = "הנכס פונה")]
        public bool IsThePropertyFaces { get; set; } //הנכס פונה

        [Display(Name = "C12", ShortName = "הנכס לא פונה ")]
        public bool IsThePropertyNotFaces { get; set; } //הנכס לא פונה  

        //-------------------------------Second Colum-------------------------------

        [Display(Name = "T39", ShortName = "כל התשלומים")]
        public string Payments { get; set; } //כל התשלומים  

        /// <summary>
        /// Pairs with the string of the same label below. The flag is C2 and the date is T9, and
        /// the two are independent properties.
        /// </summary>
        [Display(Name = "C2", ShortName = "בוטל פינוי קודם בתאריך")]
        public bool IsEvacuationWasCanceledBeforeTheDate { get; set; } //בוטל פינוי קודם בתאריך  

        [Display(Name = "T9", ShortName = "בוטל פינוי קודם בתאריך")]
        public string EvacuationWasCanceledBeforeTheDate { get; set; } //בוטל פינוי קודם בתאריך 

        [Display(Name = "T10", ShortName = "פרט")]
        public string Detail { get; set; } //פרט     

        [Display(Name = "T11", ShortName = "תאריך הוצאת המיטלטלין")]
        public string DateOfIssueOfChattel { get; set; } //תאריך הוצאת המיטלטלין

        /// <summary>
        /// Chattel date, storage place and detail (T11 to T13) are three separate strings with no
        /// link between them.
        /// </summary>
        [Display(Name = "T12", ShortName = "מקום אחסון המיטלטלין")]
        public string StorageSpaceForBelongings { get; set; } //מקום אחסון המיטלטלין

        [Display(Name = "T13", ShortName = "פרט המיטלטלין")]
        public string ChattelDetail { get; set; } //פרט המיטלטלין    

        /// <summary>
        /// Three affidavit flags exist. IsWasAttachedToTheAffidavit (C6) and
        /// IsWasAttachedToTheAffidavitYes (C13) share the same label and differ only by code, and
        /// C14 is the negative. All three are independent bools.
        /// </summary>
        [Display(Name = "C6", ShortName = "צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavit { get; set; } //צורף תצהיר 

        [Display(Name = "C13", ShortName = "צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitYes { get; set; } //צורף תצהיר 

        [Display(Name = "C14", ShortName = "לא צורף תצהיר")]
        public bool IsWasAttachedToTheAffidavitNo { get; set; } //לא צורף תצהיר

        //-------------------------------Second Colum -------------------------------

        [Display(Name = "C19", ShortName = "מקרקעין")]
        public bool IsRealty { get; set; } //מקרקעין  

        /// <summary>
        /// Not null after construction. Its Block, Lot and SubLot codes are T3 to T5, one higher
        /// than in P225, because T2 is taken by Address here.
        /// </summary>
        public RealtyNode ModelRealty { get; set; }

        [Display(Name = "C20", ShortName = "רכב")]
        public bool IsCar { get; set; } //רכב

        /// <summary>
        /// Its codes (T6, T7, T19) follow the realty node's codes. None of them repeats a code used
        /// on the parent.
        /// </summary>
        public CarNode ModelCar { get; set; }

        [Display(Name = "C21", ShortName = "אחר")]
        public bool IsOther { get; set; } //אחר

        /// <summary>
        /// Holds the single free-text value under code T1. That code is not used elsewhere in this
        /// class.
        /// </summary>
        public OtherNode ModelOther { get; set; }

        /// <summary>
        /// C27 to C30 are independent bools. IsAReductionInTheDebtReserveWasMade and its negative
        /// C29 are not kept exclusive.
        /// </summary>
        [Display(Name = "C27", ShortName = "הצדדים הגיעו להסדר")]
        public bool IsThePartiesReachedAnAgreement { get; set; } //הצדדים הגיעו להסדר    

        [Display(Name = "C28", ShortName = "בוצעה הקטנת קרן חוב")]
        public bool IsAReductionInTheDebtReserveWasMade { get; set; } //בוצעה הקטנת קרן חוב   

        [Display(Name = "C29", ShortName = "לא בוצעה הקטנת קרן חוב")]
        public bool IsNotAReductionInTheDebtReserveWasMade { get; set; } //לא בוצעה הקטנת קרן חוב 

        [Display(Name = "C30", ShortName = "דף חשבון עדכני")]
        public bool IsUpdatedAccountPage { get; set; } //דף חשבון עדכני


        /// <summary>
        /// Nested inside P226, so it is a separate type from P225's RealtyNode with the same
        /// members but different codes (Block is T3 here, T2 there). Copying between the two needs
        /// member-by-member assignment.
        /// </summary>
        public class RealtyNode
        {
            /// <summary>
            /// Sets every string member to empty. The kind flags C22 to C26 start false.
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

            [Display(Name = "T3", ShortName = "גוש")]
            public string Block { get; set; } //גוש

            [Display(Name = "T4", ShortName = "חלקה")]
            public string Lot { get; set; } //חלקה

            [Display(Name = "T5", ShortName = "תת חלקה")]
            public string SubLot { get; set; } //תת חלקה

            [Display(Name = "T17", ShortName = "חלקים")]
            public string Units { get; set; } //חלקים

            [Display(Name = "T15", ShortName = "עיר")]
            public string City { get; set; } //עיר

            [Display(Name = "T16", ShortName = "מיקוד")]
            public string ZipCode { get; set; } //מיקוד

            /// <summary>
            /// Any combination of the five kind flags can be true, because none of them is checked
            /// against the others.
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

            /// <summary>
            /// Free text for a kind beyond the listed flags. It is filled independently of IsOther
            /// (C26).
            /// </summary>
            [Display(Name = "T18", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; } //פירוט אחר  
        }

        /// <summary>
        /// Every member is a string, so the vehicle number and the year keep whatever text is
        /// given, with no format or range check.
        /// </summary>
        public class CarNode
        {
            public CarNode()
            {
                TypeCar = string.Empty;
                NumberOfCar = string.Empty;
                CarYear = string.Empty;
            }

            [Display(Name = "T6", ShortName = "סוג רכב")]
            public string TypeCar { get; set; } //סוג רכב

            [Display(Name = "T7", ShortName = "מס' רכב")]
            public string NumberOfCar { get; set; } //מס' רכב

            [Display(Name = "T19", ShortName = "שנת יצור")]
            public string CarYear { get; set; } //שנת יצור
        }

        /// <summary>
        /// Holds one string that starts empty. Its code T1 is the lowest T code in this class.
        /// </summary>
        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T1", ShortName = "פירות אחר")]
            public string OtherDescriptions { get; set; } //פירות אחר     
        }
    }
}
