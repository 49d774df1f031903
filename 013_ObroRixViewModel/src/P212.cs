/*
 * Holds the form data for a P212 motion: four IsMotion* flags on the outer class each pair with a
 * nested node carrying that request's details, and the constructor creates all four nodes so none
 * starts null. Node constructors set every string field to string.Empty, and bool fields default
 * to false. Display attributes label each property with a code Name and a Hebrew ShortName, and no
 * Name code repeats within the class and its nodes.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P212 : BaseMotion 
    {
        /// <summary>
        /// Nodes are built regardless of the flags, so reading p.Motion59.FirstName on a fresh
        /// instance yields string.Empty rather than throwing.
        /// </summary>
        public P212()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion159 = new Motion159Node();
            this.Motion59 = new Motion59Node();
            this.Motion112 = new Motion112Node();
            this.Motion113 = new Motion113Node();
        }

        #region Properties   
        
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1",ShortName="בקשה לזימון חייב")]
        public bool IsMotion159 { get; set; }         
        public Motion159Node Motion159 { get; set; }

        [Display(Name = "C7",ShortName="בקשה לזימון צד שלישי לחקירה")]
        public bool IsMotion59 { get; set; }
        public Motion59Node Motion59 { get; set;}

        /// <summary>
        /// The Display Name codes do not follow declaration order (C1, C7, C5, C6), so any ordering
        /// by code would differ from the order of the properties.
        /// </summary>
        [Display(Name = "C5",ShortName="בקשה לדחיית מועד דיון")]
        public bool IsMotion112 { get; set; }
        public Motion112Node Motion112 { get; set; }

        [Display(Name = "C6",ShortName = "בקשה לביטול מועד דיון")]
        public bool IsMotion113 { get; set; }
        public Motion113Node Motion113 { get; set; }

        #endregion


        #region Node

        /// <summary>
        /// Motion159Node has only bool options, so its empty constructor leaves all three false;
        /// they are independent and may all be true together.
        /// </summary>
        public class Motion159Node
        {
            public Motion159Node() { }


            [Display(Name = "C2",ShortName="לחקירה")]
            public bool IsInvestigation { get; set; }
            [Display(Name = "C3",ShortName="בירור")]
            public bool IsInquiry { get; set; }
            [Display(Name = "C4",ShortName="דירת מגורים")]
            public bool IsApartment { get; set; }
            
        }

        /// <summary>
        /// IsOtherSide, IsHolder and IsOther are separate bools, so nothing here enforces choosing
        /// only one; the constructor sets all ten string fields to string.Empty.
        /// </summary>
        public class Motion59Node
        {
            public Motion59Node() 
            {
                this.OtherDetails = string.Empty;
                this.TypeIdentifecation = string.Empty;
                this.NumberIdentifecation = string.Empty;
                this.FirstName = string.Empty;
                this.LastName = string.Empty;
                this.Street = string.Empty;
                this.City = string.Empty;
                this.ZipCode = string.Empty;
                this.PhoneNumber = string.Empty;
                this.Email = string.Empty;
            }

            [Display(Name = "C17",ShortName = "צד גי")]
            public bool IsOtherSide { get; set; }
            [Display(Name = "C18",ShortName="מחזיק")]
            public bool IsHolder { get; set; }
            [Display(Name = "C19",ShortName="אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T1",ShortName="פירות אחר")]
            public string OtherDetails { get; set; }
            [Display(Name = "T2",ShortName="סוג זיהוי")]
            public string TypeIdentifecation { get; set; }
            [Display(Name = "T3",ShortName="מס'מזהה")]
            public string NumberIdentifecation { get; set; }
            [Display(Name = "T4",ShortName="שם פרטי")]
            public string FirstName { get; set; }
            [Display(Name = "T5",ShortName="שם משפחה")]
            public string LastName { get; set; }
            [Display(Name = "T6",ShortName="רחי")]
            public string Street { get; set; }
            [Display(Name = "T8",ShortName="ישוב")]
            public string City { get; set; }
            [Display(Name = "T9",ShortName="מיקוד")]
            public string ZipCode { get; set; }
            /// <summary>
            /// PhoneNumber and Email use A-prefixed Name codes, while the other text fields use T
            /// codes; their values are stored as given, with no format check.
            /// </summary>
            [Display(Name = "A31",ShortName="מס' טלפון")]
            public string PhoneNumber { get; set; }
            [Display(Name = "A32",ShortName="מייל")]
            public string Email { get; set; }
         
        }

        /// <summary>
        /// All five fields are strings, so dates and times are kept as entered, with no parsing and
        /// no check that FromDate comes before ToDate.
        /// </summary>
        public class Motion112Node
        {
            public Motion112Node() 
            {
                this.Date = string.Empty;
                this.Time = string.Empty;
                this.CategoryType = string.Empty;
                this.FromDate = string.Empty;
                this.ToDate = string.Empty;
            }

            [Display(Name = "T10",ShortName="תאריך ")]
            public string Date { get; set; }
            [Display(Name = "T11",ShortName="שעה")]
            public string Time { get; set; }
            [Display(Name = "T14",ShortName="סוג")]
            public string CategoryType { get; set; }
            [Display(Name = "T15",ShortName="מתאריך דיון")]
            public string FromDate { get; set; }
            [Display(Name = "T18",ShortName="עד תאריך דיון")]
            public string ToDate { get; set; }

        }

        /// <summary>
        /// Motion113Node mirrors the first three fields of Motion112Node but is a separate type
        /// with its own Name codes (T21, T22, T26), so a change to one does not carry over to the
        /// other.
        /// </summary>
        public class Motion113Node
        {
            public Motion113Node() 
            {
                this.Date = string.Empty;
                this.Time = string.Empty;
                this.CategoryType = string.Empty;
            }

            [Display(Name = "T21",ShortName="תאריך ")]
            public string Date { get; set; }
            [Display(Name = "T22",ShortName="שעה")]
            public string Time { get; set; }
            [Display(Name = "T26",ShortName="סוג")]
            public string CategoryType { get; set; }

        }

        #endregion
    }
}
