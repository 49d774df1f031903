/*
 * Holds one motion's form data: a flag, the argument object and a detail node, with the
 * constructor creating the last two. The node combines three role bools with identity, contact and
 * bank fields, all held as strings. Every one of its fourteen strings is set to empty in the
 * constructor, so none is null on a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P411 : BaseMotion
    {
        public P411()
        {
            Arguments = new BaseMotionArguments();
            Motion307 = new Motion307Node();
        }
               
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשה לשינוי פרטי גורם שאינו בא כח")]
        public bool IsMotion307 { get; set; }
        public Motion307Node Motion307 { get; set; }
        /// <summary>
        /// The constructor initialises the strings in a different order from their declarations.
        /// This has no effect, because each assignment is independent.
        /// </summary>
        public class Motion307Node
        {
            public Motion307Node()
            {
                OtherNotes = String.Empty;
                FirstName = String.Empty;
                LastName = String.Empty;
                IDnum = String.Empty;
                Bank = String.Empty;
                IDnumType = String.Empty;
                BankBranch = String.Empty;
                AccountNumber = String.Empty;
                PhoneNumder = String.Empty;
                Address = String.Empty;
                City = String.Empty;
                ZipCode = String.Empty;
                BoxNumber = String.Empty;
                Email = String.Empty;
            }

            /// <summary>
            /// IsDebtor, IsCreditor and IsOther are independent bools. Nothing keeps them
            /// exclusive, and OtherNotes is not cleared when IsOther is false.
            /// </summary>
            [Display(Name = "C2", ShortName = "")]
            public bool IsDebtor { get; set; }

            [Display(Name = "C3", ShortName = "")]
            public bool IsCreditor { get; set; }

            [Display(Name = "C4", ShortName = "")]
            public bool IsOther { get; set; }

            [Display(Name = "T1", ShortName = "")]
            public string OtherNotes { get; set; }

            [Display(Name = "T2", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T3", ShortName = "שם משפחה")]
            public string LastName { get; set; }

            /// <summary>
            /// IDnum and IDnumType are strings. IDnum keeps any leading zeros, and IDnumType is
            /// free text rather than a fixed set of values.
            /// </summary>
            [Display(Name = "T4", ShortName = "")]
            public string IDnum { get; set; }

            [Display(Name = "T5", ShortName = "")]
            public string IDnumType { get; set; }

            /// <summary>
            /// T6 and T11 set no ShortName, so DisplayAttribute.GetShortName falls back to the Name
            /// and returns "T6" here and "T11" for Email.
            /// </summary>
            [Display(Name = "T6")]
            public string PhoneNumder { get; set; }

            [Display(Name = "T7", ShortName = "כתובת")]
            public string Address { get; set; }

            [Display(Name = "T8", ShortName = "")]
            public string City { get; set; }

            [Display(Name = "T9", ShortName = "")]
            public string ZipCode { get; set; }

            [Display(Name = "T10", ShortName = "")]
            public string BoxNumber { get; set; }

            [Display(Name = "T11")]
            public string Email { get; set; }

            [Display(Name = "T12", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T13", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T14", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }
        }
    }
}
