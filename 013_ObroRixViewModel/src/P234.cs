/*
 * Models a form with two optional sections, each switched by a top-level flag (IsMotion309 as C1,
 * IsMotion308 as C2) and backed by its own node object. The constructor allocates both nodes and
 * every string starts empty, so a serializer or binder finds a complete object tree even when a
 * section is unticked. Codes do not repeat across the top level and both nodes (C1–C4, T1–T14).
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P234 : BaseMotion
    {
        public P234()
        {
            Arguments = new BaseMotionArguments();
            Motion308 = new Motion308Node();
            Motion309 = new Motion309Node();
        }
        public BaseMotionArguments Arguments { get; set; }



        /// <summary>
        /// These two flags have an empty ShortName, so their attributes carry only the code and no
        /// label text.
        /// </summary>
        [Display(Name = "C1", ShortName = "")]
        public bool IsMotion309 { get; set; }
        public Motion309Node Motion309 { get; set; }
   

        [Display(Name = "C2", ShortName = "")]
        public bool IsMotion308 { get; set; }
        public Motion308Node Motion308 { get; set; }
          

        /// <summary>
        /// Motion309Node and Motion308Node have the same shape but map to different field codes
        /// (T1–T7 here, T8–T14 there). That is why each keeps its own class and attributes.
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
            /// Motion309Node has two role check boxes (C3, C4) that Motion308Node lacks. They are
            /// independent bools, so both or neither may be set.
            /// </summary>
            [Display(Name = "C3", ShortName = "נאמן")]
            public bool IsTrustee { get; set; }

            [Display(Name = "C4", ShortName = "כונס נכסים")]
            public bool IsReceiver { get; set; }

            [Display(Name = "T1", ShortName = "סוג זיהוי")]
            public string TypeIdentification { get; set; }

            [Display(Name = "T2", ShortName = "מס' מזהה")]
            public string NumberIdentification { get; set; }

            [Display(Name = "T3", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T4", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T5", ShortName = "רחי ומס' בית")]
            public string StreetAndNumberhome { get; set; }

            [Display(Name = "T6", ShortName = "ישוב")]
            public string City { get; set; }

            /// <summary>
            /// ZipCode is a string, so leading zeros are kept as entered: "01234" stays "01234".
            /// </summary>
            [Display(Name = "T7", ShortName = "מיקום")]
            public string ZipCode { get; set; }


        }

        public class Motion308Node
        {
            /// <summary>
            /// Same defaults as Motion309Node: every string empty. There are no bools to set
            /// because this node has none.
            /// </summary>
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


            [Display(Name = "T8", ShortName = "סוג זיהוי")]
            public string TypeIdentification { get; set; }

            [Display(Name = "T9", ShortName = "מס' מזהה")]
            public string NumberIdentification { get; set; }

            [Display(Name = "T10", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T11", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            [Display(Name = "T12", ShortName = "רחי ומס' בית")]
            public string StreetAndNumberhome { get; set; }

            [Display(Name = "T13", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T14", ShortName = "מיקום")]
            public string ZipCode { get; set; }



        }




    }
}
