/*
 * Holds the form state for motions 111, 110, 307 and 100, each as a bool selection flag next to a
 * node object holding that motion's fields. It uses the same Display convention as P218: Name is a
 * code (C on bool, T on string), ShortName is the Hebrew label, and no code repeats within the
 * class. Motion111Node nests two further nodes, NewAgents and AgentsThereCase, each paired with
 * its own flag. Construction runs top down, with P219 creating the four nodes and Motion111Node
 * creating its two, and every string starts empty, so a fresh instance has no null node or text
 * down to the deepest field.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P219:BaseMotion
    {
        /// <summary>
        /// All node properties have public setters, so the null-free state is guaranteed only right
        /// after construction; a caller may later assign any node to null.
        /// </summary>
        public P219()
        {
            Arguments = new BaseMotionArguments();
            Motion111 = new Motion111Node();
            Motion110 = new Motion110Node();
            Motion307 = new Motion307Node();
            Motion100 = new Motion100Node();
        }
        public BaseMotionArguments Arguments { get; set; }


        //בקשה לשינוי פרטי בא כח

        [Display(Name = "C1", ShortName = "בקשה לשינוי יצוג")]
        public bool IsMotion111 { get; set; }

        /// <summary>
        /// The node is created regardless of IsMotion111; the flag alone marks whether the motion
        /// is chosen.
        /// </summary>
        public Motion111Node Motion111 { get; set; }

        public class Motion111Node
        {
            public Motion111Node()
            {

                // The current representative's details and licence number start empty and are
                // plain strings, with no format check in this class.
                Private = string.Empty;
                NumberLicense=string.Empty;
                AgentsThereCase = new AgentsThereCaseNode();
                NewAgents = new NewAgentsNode();
            }
            [Display(Name = "T1", ShortName = "פרטי בא כח נוכחי")]
            public string Private { get; set; }

            [Display(Name = "T2", ShortName = "מס' רשיון")]
            public string NumberLicense { get; set; }

            /// <summary>
            /// IsCancel, IsSwap and IsAdd are independent bools, so several can be true at once;
            /// this class does not pick one.
            /// </summary>
            [Display(Name = "C2", ShortName = "ביטול")]
            public bool IsCancel { get; set; }


            [Display(Name = "C3", ShortName = "החלפה")]
            public bool IsSwap { get; set; }


            [Display(Name = "C4", ShortName = "הוספת בא כח")]
            public bool IsAdd { get; set; }


            /// <summary>
            /// These three scope flags are likewise independent of each other and of the action
            /// flags above.
            /// </summary>
            [Display(Name = "C5", ShortName = "קישור לכל הגורמים הלא מיוצגים באותו צד")]
            public bool IsLinkAllAgents { get; set; }


            [Display(Name = "C6", ShortName = "החלפת בא כח לכל מיוצגיו")]
            public bool IsSwapAgents { get; set; }


            [Display(Name = "C7", ShortName = "ביטול קשר לכל מיוצגיו")]
            public bool IsCancelLinkAllAgents { get; set; }


            /// <summary>
            /// IsNewAgents and IsAgentsThereCase mark which nested node applies. Both nodes are
            /// always constructed and keep their values whichever flag is set, so a reader has to
            /// consult the flag before using either node.
            /// </summary>
            [Display(Name = "C8", ShortName = "גורם חדש")]
            public bool IsNewAgents { get; set; }
            public NewAgentsNode NewAgents { get; set; }
            /// <summary>
            /// Pairs the new party's bank details with two document flags. Its codes (T6 to T8, C12
            /// and C13) come from the same numbering as the outer class, which is why they skip the
            /// values used by AgentsThereCaseNode.
            /// </summary>
            public class NewAgentsNode
            {
                public NewAgentsNode()
                {
                    Bank = string.Empty;
                    BankBranch = string.Empty;
                    AccountNumber = string.Empty;

                }

                [Display(Name = "T6", ShortName = "בנק")]
                public string Bank { get; set; }

                [Display(Name = "T7", ShortName = "סניף")]
                public string BankBranch { get; set; }

                [Display(Name = "T8", ShortName = "מס' חשבון")]
                public string AccountNumber { get; set; }

                [Display(Name = "C12", ShortName = "יפוי כח")]
                public bool IsPowerOfAttorney { get; set; }

                [Display(Name = "C13", ShortName = "מכתב הסכמה מהלקוח להחלפת ייצוג")]
                public bool IsLetterOfAcceptance { get; set; }
            }


            [Display(Name = "C9", ShortName = "גורם בתיק")]
            public bool IsAgentsThereCase { get; set; }
            public AgentsThereCaseNode AgentsThereCase { get; set; }
            /// <summary>
            /// Holds an existing party's licence number, name and office text, with two flags for
            /// how the party works.
            /// </summary>
            public class AgentsThereCaseNode
            {
                public AgentsThereCaseNode()
                {
                    NumberLicenseAdvocate = string.Empty;
                    FullName = string.Empty;
                    OfficeDetails = string.Empty;
                }
                [Display(Name = "T3", ShortName = "מס' רשיון עוייד")]
                public string NumberLicenseAdvocate { get; set; }

                [Display(Name = "T4", ShortName = "שם מלא")]
                public string FullName { get; set; }


                /// <summary>
                /// IsIndependent and IsWorkOffice are separate bools; OfficeDetails is kept
                /// whatever their values are.
                /// </summary>
                [Display(Name = "C10", ShortName = "עצמאי")]
                public bool IsIndependent { get; set; }


                [Display(Name = "C11", ShortName = "מטעם משרד")]
                public bool IsWorkOffice { get; set; }

                [Display(Name = "T5", ShortName = "פרטי משרד")]
                public string OfficeDetails { get; set; }

            }




        }

        //בקשה לשינוי חשבון בנק לבא כוח

        [Display(Name = "C25", ShortName = "בקשה לשינוי חשבון בנק לבא כוח")]
        public bool IsMotion110 { get; set; }


        public Motion110Node Motion110 { get; set; }

        /// <summary>
        /// Its bank fields repeat those of NewAgentsNode and Motion307Node under different codes
        /// (T10 to T12 here, T6 to T8 and T20 to T22 there). The three share no type, so a change
        /// to bank fields must be made in each class.
        /// </summary>
        public class Motion110Node
        {


            public Motion110Node()
            {

                NumberLicenseAdvocate = string.Empty;
                Bank = string.Empty;
                BankBranch = string.Empty;
                AccountNumber = string.Empty;

            }
            [Display(Name = "T9", ShortName = "מס' רשיון עוייד")]
            public string NumberLicenseAdvocate { get; set; }

            [Display(Name = "T10", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T11", ShortName = "סניף")]
            public string BankBranch { get; set; }

            /// <summary>
            /// Keeping the account number as a string preserves leading zeros that a numeric type
            /// would drop.
            /// </summary>
            [Display(Name = "T12", ShortName = "מסי חשבון")]
            public string AccountNumber { get; set; }


        }


        //בקשה לשינוי פרטי גורם שאינו בא כח

        [Display(Name = "C15", ShortName = "בקשה לשינוי פרטי גורם שאינו בא כח")]
        public bool IsMotion307 { get; set; }


        public Motion307Node Motion307 { get; set; }

        public class Motion307Node
        {


            public Motion307Node()
            {

                Bank = string.Empty;
                BankBranch = string.Empty;
                AccountNumber = string.Empty;

            }

            [Display(Name = "T20", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T21", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T22", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }


        }



        //בקשה להוספת חייב/עבר

        [Display(Name = "C21", ShortName = "בקשה להוספת חייב/עבר")]
        public bool IsMotion100 { get; set; }


        public Motion100Node Motion100 { get; set; }

        /// <summary>
        /// Gathers identity, contact and address text plus delivery and role flags for the party
        /// being added; all seven strings are initialised to empty below.
        /// </summary>
        public class Motion100Node
        {


            public Motion100Node()
            {

                NumberCodeId = string.Empty;
                FirstName = string.Empty;
                LastName = string.Empty;


                Address = string.Empty;
                City = string.Empty;

                PhoneNumder = string.Empty;
                Email = string.Empty;


            }
            [Display(Name = "T24", ShortName = "מס' מזהה")]
            public string NumberCodeId { get; set; }

            [Display(Name = "T25", ShortName = "שם פרטי")]
            public string FirstName { get; set; }

            [Display(Name = "T26", ShortName = "שם משפחה")]
            public string LastName { get; set; }


            /// <summary>
            /// The personal-delivery flag and the mail-delivery flag (C28) are independent, so both
            /// or neither may be set.
            /// </summary>
            [Display(Name = "C24", ShortName = "האם מסירה אישית של אזהרה")]
            public bool IsPersonalDelivery { get; set; }



            [Display(Name = "C28", ShortName = "משלוח אזהרה בדואר")]
            public bool IsMailDelivery { get; set; }

            [Display(Name = "T17", ShortName = "כתובת")]
            public string Address { get; set; }


            [Display(Name = "T18", ShortName = "ישוב")]
            public string City { get; set; }

            /// <summary>
            /// PhoneNumder and Email carry only a Name code and no ShortName label, unlike the
            /// other fields in this node.
            /// </summary>
            [Display(Name = "T13")]
            public string PhoneNumder { get; set; }

            [Display(Name = "T14")]
            public string Email { get; set; }


            /// <summary>
            /// IsCreditor and IsCreditorOutputDelay are two separate flags with no rule here
            /// linking them.
            /// </summary>
            [Display(Name = "C26", ShortName = "חייב")]
            public bool IsCreditor { get; set; }


            [Display(Name = "C27", ShortName = "חייב ערב לעיכוב יציאה")]
            public bool IsCreditorOutputDelay { get; set; }



        }



    }


}
