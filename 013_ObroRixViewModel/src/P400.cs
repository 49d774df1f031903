/*
 * Models a form with two summons sections: IsMotion159 (C1) with Motion159Node, and IsMotion59
 * (C7) with Motion59Node. The constructor builds both nodes and Arguments up front, so a path such
 * as Motion59.City can be read on a fresh instance and yields an empty string. No field code
 * repeats across the top level and both nodes, so each C or T code names one property in the whole
 * form.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P400 : BaseMotion
    {
        public P400()
        {
            Arguments = new BaseMotionArguments();
            Motion59 = new Motion59Node();
            Motion159 = new Motion159Node();
        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשה לזימון חייב")]
        public bool IsMotion159 { get; set; }
        public Motion159Node Motion159{ get; set; }

        /// <summary>
        /// The codes run across the whole form rather than restarting per node, and C2–C4 are taken
        /// by Motion159Node's check boxes.
        /// </summary>
        [Display(Name = "C7", ShortName = "בקשה לזימון צד שלישי לחקירה")]
        public bool IsMotion59 { get; set; }
        public Motion59Node Motion59 { get; set; }


        public class Motion159Node
        {
            public Motion159Node()
            {
                WhatLanguage = string.Empty;
            }

            [Display(Name = "C2", ShortName = "לחקירה")]
            public bool IsInvestigation { get; set; }

            [Display(Name = "C3", ShortName = "בירור")]
            public bool IsInquiry { get; set; }

            [Display(Name = "C4", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; }

            /// <summary>
            /// The yes and no answers to the interpreter question are two separate bools (C20 and
            /// C21). The class does not tie them together, so a fresh instance has both false and
            /// neither box ticked.
            /// </summary>
            [Display(Name = "C20", ShortName = "האם לא נדרש מתורגמן בדיון")]
            public bool IsAninterpreterRequired_NO { get; set; }

            [Display(Name = "C21", ShortName = "האם נדרש מתורגמן בדיון")]
            public bool IsAninterpreterRequired_YES { get; set; }

            /// <summary>
            /// The language text is independent of the two flags. It is kept even when
            /// IsAninterpreterRequired_YES is false, because nothing here clears it.
            /// </summary>
            [Display(Name = "T10", ShortName = "נא ציין באיזו שפה")]
            public string WhatLanguage { get; set; }
        }

        public class Motion59Node
        {
            public Motion59Node()
            {
                OtherDetails = string.Empty;
                TypeIdentifecation = string.Empty;
                NumberIdentifecation = string.Empty;
                FirstName = string.Empty;
                LastName = string.Empty;
                Street = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                PhoneNumber = string.Empty;
                WhatLanguage = string.Empty;
            }

            /// <summary>
            /// These are three independent role check boxes. OtherDetails (T1) holds free text
            /// beside IsOther but is neither cleared nor checked against it.
            /// </summary>
            [Display(Name = "C17", ShortName = "צד גי")]
            public bool IsOtherSide { get; set; }

            [Display(Name = "C18", ShortName = "מחזיק")]
            public bool IsHolder { get; set; }

            [Display(Name = "C19", ShortName = "אחר")]
            public bool IsOther { get; set; }

            [Display(Name = "T1", ShortName = "פירות אחר")]
            public string OtherDetails { get; set; }

            [Display(Name = "T2", ShortName = "סוג זיהוי")]
            public string TypeIdentifecation { get; set; }

            [Display(Name = "T3", ShortName = "מס'מזהה")]
            public string NumberIdentifecation { get; set; }

            [Display(Name = "T4", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T5", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T6", ShortName = "רחי")]
            public string Street { get; set; }

            [Display(Name = "T8", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T9", ShortName = "מיקוד")]
            public string ZipCode { get; set; }


            [Display(Name = "T31", ShortName = "מס' טלפון")]
            public string PhoneNumber { get; set; }

            /// <summary>
            /// This is the same interpreter pair as in Motion159Node, but under C22 and C23, with
            /// the language under T11 instead of T10. This way the two sections map to distinct
            /// form fields.
            /// </summary>
            [Display(Name = "C22", ShortName = "האם לא נדרש מתורגמן בדיון")]
            public bool IsAninterpreterRequired_NO { get; set; }

            [Display(Name = "C23", ShortName = "האם נדרש מתורגמן בדיון")]
            public bool IsAninterpreterRequired_YES { get; set; }

            [Display(Name = "T11", ShortName = "נא ציין באיזו שפה")]
            public string WhatLanguage { get; set; }
        }


    }
}
