/*
 * Models a form with two sections. IsMotion310 (C1) goes with Motion310Node, a set of six
 * restriction check boxes. IsMotion58 (C2) goes with Motion58Node, a passport and debt record. The
 * constructor creates both nodes before Arguments; the order has no effect because none of them
 * depends on another. The six restriction flags are independent, so any subset may be selected.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P506 : BaseMotion
    {
        public P506()
        {
            Motion310 = new Motion310Node();
            Motion58 = new Motion58Node();
            Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = " ")]
         public bool IsMotion310 { get; set; }
         public Motion310Node Motion310{ get; set; }

        [Display(Name = "C2", ShortName = "עיכוב יציאה מהארץ")]
        public bool IsMotion58 { get; set; }
        public Motion58Node Motion58 { get; set; }
   
        public class Motion310Node
        {
            /// <summary>
            /// There is nothing to set: the node holds only bools, which default to false, so a new
            /// node has no restriction selected.
            /// </summary>
            public Motion310Node()
            {
                
            }

            /// <summary>
            /// Each ShortName in this node ends with a space, and that space is part of the stored
            /// label text.
            /// </summary>
            [Display(Name = "C3", ShortName = "הגבלות דרכון ")]
            public bool IsRestrictionsPassword { get; set; }

            [Display(Name = "C4", ShortName = "הגבלות רישיון נהיגה ")]
            public bool IsDriversLicenseRestrictions { get; set; }

            [Display(Name = "C5", ShortName = "הגבלות יציאה מהארץ ")]
            public bool IsExitRestrictions { get; set; }


            [Display(Name = "C6", ShortName = "הגבלות בנק ישראל ")]
            public bool IsRestrictionsBankIsrael { get; set; }

            [Display(Name = "C7", ShortName = "הגבלות כרטיסי חיוב ")]
            public bool IsRestrictionsOnDebitCards { get; set; }

            [Display(Name = "C8", ShortName = "הגבלות רשם החברות ")]
            public bool IsRestrictionsRegistrarOfCompanies { get; set; }

        }

        public class Motion58Node
        {
            public Motion58Node()
            {
                FirstNameForeign = string.Empty;
                LastNameForeign = string.Empty;
                CountryPassport = string.Empty;
                DateOfIssuanceOfPassport = string.Empty;
                DateOfValidityOfPassport = string.Empty;
                SeizureSum = string.Empty;
                PassportNumber = string.Empty;
                BirthDate = string.Empty;
            }

            [Display(Name = "T1", ShortName = "שם פרטי לועזי")]
            public string FirstNameForeign { get; set; }

            [Display(Name = "T2", ShortName = "שם משפחה לועזי")]
            public string LastNameForeign { get; set; }

            [Display(Name = "T3", ShortName = "ארץ דרכון")]
            public string CountryPassport { get; set; }

            /// <summary>
            /// Dates are plain strings, so whatever text the form supplies is stored without being
            /// parsed or format-checked.
            /// </summary>
            [Display(Name = "T4", ShortName = "תאריך הוצאת הדרכון")]
            public string DateOfIssuanceOfPassport { get; set; }
            
            [Display(Name = "T5", ShortName = "תאריך תוקף הדרכון")]
            public string DateOfValidityOfPassport { get; set; }

            /// <summary>
            /// Property order differs from code order: T7 and T8 come before T6 here. The code, not
            /// the position, identifies each field.
            /// </summary>
            [Display(Name = "T7", ShortName = "מספר דרכון")]
            public string PassportNumber { get; set; }
            
            [Display(Name = "T8", ShortName = "תאריך לידה")]
            public string BirthDate { get; set; }

            /// <summary>
            /// SeizureSum is text, so an amount like "1,250.50" keeps its separators and is not
            /// checked as a number.
            /// </summary>
            [Display(Name = "T6", ShortName = "סכום החוב בתיק")]
            public string SeizureSum { get; set; }

            [Display(Name = "C9", ShortName = "תצהיר")]
            public bool IsDeclaretion { get; set; }
        }

    }
}
