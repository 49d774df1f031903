/*
 * Holds the form state for a group of motions as plain properties. Each motion has a bool
 * selection flag, and motions 119, 136, 308 and 309 also get a nested node class holding their
 * extra fields. Every property carries a Display attribute whose Name is a code (C on bool fields,
 * T on string fields) and whose ShortName is the Hebrew label; no code repeats anywhere in the
 * class, nested nodes included. The constructor builds every node up front, and each node
 * constructor sets its strings to empty, so a new instance has no null node or text field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P218 : BaseMotion
    {

        /// <summary>
        /// Building all four nodes here lets callers write into fields such as
        /// Motion136.SumResistance straight away. The Is... flags keep their default false, so a
        /// new instance has no motion selected.
        /// </summary>
        public P218()
        {
            Arguments = new BaseMotionArguments();
            Motion119 = new Motion119Node();
            Motion136= new Motion136Node();
            Motion308 = new Motion308Node();
            Motion309 = new Motion309Node();


        }
        public BaseMotionArguments Arguments { get; set; }


        //הגנה בביצוע	פלט 105


        [Display(Name = "C1", ShortName = "התנגדות לביצוע שטר")]
        public bool IsMotion105 { get; set; }

        /// <summary>
        /// Motions 105, 106 and 135 are flag-only: unlike 136 they have no node, so selecting them
        /// records nothing beyond the bool.
        /// </summary>
        [Display(Name = "C2", ShortName = "התנגדות לביצוע תביעה")]
        public bool IsMotion106 { get; set; }




        [Display(Name = "C3", ShortName = "הארכת מועד והתנגדות לביצוע שטר")]
        public bool IsMotion135 { get; set; }


        [Display(Name = "C4", ShortName = "הארכת מועד והתנגדות לביצוע תביעה")]
        public bool IsMotion136 { get; set; }

        /// <summary>
        /// The node exists whether or not IsMotion136 is set, and its fields keep their values when
        /// the flag is false, so readers must check the flag to know whether the data applies.
        /// </summary>
        public Motion136Node Motion136 { get; set; }
        public class Motion136Node
        {
            public Motion136Node()
            {
                // Each text field starts as an empty string rather than null, so reading an
                // untouched node gives "" for every string.
                DateDelevaryWarning = String.Empty;
                StatusDelevary = String.Empty;
                WillBeDiscussed = String.Empty;
                SumResistance = String.Empty;
                LegalClaim = String.Empty;
                ListNotes = String.Empty;

            }

            /// <summary>
            /// The delivery date is kept as free text; nothing in this class parses it or checks
            /// its format.
            /// </summary>
            [Display(Name = "T1", ShortName = "מועד מסירת אזהרה")]
            public string DateDelevaryWarning { get; set; }


            /// <summary>
            /// IsComplete and IsPartial are two independent flags, so an instance may have both,
            /// either or neither set.
            /// </summary>
            [Display(Name = "C5", ShortName = "מלא")]
            public bool IsComplete { get; set; }

            [Display(Name = "C6", ShortName = "חלקי")]
            public bool IsPartial { get; set; }

            [Display(Name = "T4", ShortName = "סטטוט מסירה")]
            public string StatusDelevary { get; set; }


            [Display(Name = "T5", ShortName = "בימייש בו יתקיים הדיון")]
            public string WillBeDiscussed { get; set; }





            /// <summary>
            /// The sum is stored as a string, so no numeric range or format is enforced here.
            /// </summary>
            [Display(Name = "T6", ShortName = "סכום ההתנגדות")]
            public string SumResistance { get; set; }


            [Display(Name = "T7", ShortName = "תובענות")]
            public string LegalClaim { get; set; }

            [Display(Name = "T8", ShortName = "רשימת השטרות")]
            public string ListNotes { get; set; }


            /// <summary>
            /// This flag is separate from Motion119Node.IsDeclaration, which has its own code C12,
            /// so each motion tracks its declaration on its own.
            /// </summary>
            [Display(Name = "C7", ShortName = "תצהיר")]
            public bool IsDeclaration { get; set; }


            [Display(Name = "C8", ShortName = "העתק הבקשה לביצוע")]
            public bool IsCopyRequest { get; set; }





            [Display(Name = "C9", ShortName = "צילום ת.ז")]
            public bool IsCopyPassport { get; set; }


            [Display(Name = "C10", ShortName = "התנגדות לביצוע שטר")]
            public bool IsResistanceToCheque { get; set; }






        }

        //טענת פרעתי בביצוע


        [Display(Name = "C11", ShortName = "בקשה בטענת פרעתי")]
        public bool IsMotion119 { get; set; }

        public Motion119Node Motion119 { get; set; }

        public class Motion119Node
        {
            public Motion119Node()
            {
                // Only the text field needs setting; IsDeclaration keeps its default false.
                Argument= String.Empty;

            }

            [Display(Name = "T9", ShortName = "נימוקים")]
            public string Argument { get; set; }

            [Display(Name = "C12", ShortName = "תצהיר")]
            public bool IsDeclaration { get; set; }

        }


        //בקשה לחיוב בחוב הפסוק


        [Display(Name = "C13", ShortName = "בקשה לחיוב בחוב הפסוק")]
        public bool IsMotion309 { get; set; }

        public Motion309Node Motion309 { get; set; }
        /// <summary>
        /// Has the same seven text fields as Motion308Node, but under codes T11 to T17 instead of
        /// T18 to T24, plus two flags of its own. The two classes share no type, so a field change
        /// in one has to be repeated in the other by hand.
        /// </summary>
        public class Motion309Node
        {

            public Motion309Node()
            {
                TypeIdentification = string.Empty;
                NumberIdentification = string.Empty;

                FirstName = string.Empty;
                LastName = string.Empty;
                StreetAndNumberhome = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
            }


            /// <summary>
            /// IsTrustee and IsReceiver are independent bools; nothing here ties one to the other.
            /// </summary>
            [Display(Name = "C14", ShortName = "נאמן")]
            public bool IsTrustee { get; set; }



            [Display(Name = "C15", ShortName = "כונס נכסים")]
            public bool IsReceiver { get; set; }

            [Display(Name = "T11", ShortName = "סוג זיהוי")]
            public string TypeIdentification { get; set; }

            [Display(Name = "T12", ShortName = "מס' מזהה")]
            public string NumberIdentification { get; set; }

            [Display(Name = "T13", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T14", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T15", ShortName = "רחי ומס' בית")]
            public string StreetAndNumberhome { get; set; }

            [Display(Name = "T16", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T17", ShortName = "מיקום")]
            public string ZipCode { get; set; }



        }



        [Display(Name = "C16", ShortName = "")]
        public bool IsMotion308 { get; set; }

        public Motion308Node Motion308 { get; set; }
        /// <summary>
        /// Mirrors Motion309Node's text fields without the trustee and receiver flags; its strings
        /// are likewise initialised to empty in its constructor.
        /// </summary>
        public class Motion308Node
        {

            public Motion308Node()
            {
                TypeIdentification = string.Empty;
                NumberIdentification = string.Empty;

                FirstName = string.Empty;
                LastName = string.Empty;
                StreetAndNumberhome = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
            }

            [Display(Name = "T18", ShortName = "סוג זיהוי")]
            public string TypeIdentification { get; set; }

            [Display(Name = "T19", ShortName = "מס' מזהה")]
            public string NumberIdentification { get; set; }

            [Display(Name = "T20", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T21", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T22", ShortName = "רחי ומס' בית")]
            public string StreetAndNumberhome { get; set; }

            [Display(Name = "T23", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T24", ShortName = "מיקום")]
            public string ZipCode { get; set; }

        }




    }
}
