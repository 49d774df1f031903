/*
 * Holds the data of a form that describes one person. It has boolean role flags, strings for name,
 * identification and address, and two nested nodes holding separate sets of bank and contact
 * details. Every member except Arguments, Credit and Debit carries a DataAnnotations Display
 * attribute with a field code as Name and a label as ShortName. The constructor creates Arguments
 * and both nodes and blanks the strings, so a new instance has no null members. No member contains
 * logic.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P223 : BaseMotion
    {
        public P223()
        {
            Arguments = new BaseMotionArguments();

            LastName = string.Empty;
            FirstName = string.Empty;
            Id = string.Empty;
            TypeId = string.Empty;
            Address = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            MailBox = string.Empty;
            NumberLicenseAdvocate = string.Empty;
            WorkingOffice = string.Empty;
            NumberLicenseAdvocate = string.Empty;
            NumberLicenseAdvocate = string.Empty;

            // The two nodes are created here so that paths such as Credit.Bank or Debit.Email can
            // be read on a new instance without a null check.
            Credit = new CreditNode();
            Debit = new DebitNode();
        
        }
        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// The role flags are independent bools. More than one can be true and none is required,
        /// since nothing in this class checks them.
        /// </summary>
        [Display(Name = "C1", ShortName = "זוכה")]
        public bool IsCreditor { get; set; }

        [Display(Name = "C2", ShortName = "חייב")]
        public bool IsDebtor { get; set; }

        [Display(Name = "C3", ShortName = "כונס נכסים")]
        public bool IsReceiver { get; set; }

        [Display(Name = "C4", ShortName = "בא כח זוכה")]
        public bool IsRepresentativeCreditor { get; set; }

        [Display(Name = "C5", ShortName = " בא כח חייב")]
        public bool IsRepresentativeDebtor { get; set; }

        [Display(Name = "C6", ShortName = "מסייע צד ג'")]
        public bool IsNurturingTheThirdParty { get; set; }

        [Display(Name = "C11", ShortName = "בא כוח צד ג'")]
        public bool IsRepresentativeTheThirdParty { get; set; }

        /// <summary>
        /// First and last names are kept as two separate strings, with no combined full-name
        /// property.
        /// </summary>
        [Display(Name = "T1", ShortName = "משפחה שם")]
        public string LastName { get; set; }

        [Display(Name = "T2", ShortName = "שם פרטי")]
        public string FirstName { get; set; }

        /// <summary>
        /// Id and TypeId are both text. An identifier with leading zeros or letters is kept as
        /// entered, and the kind of identifier is a free string, not an enumerated value.
        /// </summary>
        [Display(Name = "T3", ShortName = "מס' זיהוי")]
        public string Id { get; set; }

        [Display(Name = "T4", ShortName = "סוג זיהוי")]
        public string TypeId { get; set; }

        [Display(Name = "T5", ShortName = "כתובת")]
        public string Address { get; set; }

        [Display(Name = "T7", ShortName = "ישוב")]
        public string City { get; set; }

        [Display(Name = "T8", ShortName = "מיקוד")]
        public string ZipCode { get; set; }

        [Display(Name = "C7", ShortName = "שטחים")]
        public bool IsAreas { get; set; }

        /// <summary>
        /// This top-level MailBox is a property distinct from Debit.Mailbox, and the two are not
        /// kept in sync.
        /// </summary>
        [Display(Name = "T9", ShortName = "ת.ד.")]
        public string MailBox { get; set; }

        [Display(Name = "T10", ShortName = "מס' רשיון עוייד")]
        public string NumberLicenseAdvocate { get; set; }


        [Display(Name = "C8", ShortName = "עצמאי")]
        public bool IsIndependent { get; set; }

        [Display(Name = "C9", ShortName = "מטעם משרד")]
        public string WorkingOffice { get; set; }

        [Display(Name = "C10", ShortName = "מסירה אישית")]
        public bool IsPersonalDelivery { get; set; }


        public CreditNode Credit { get; set; }

        /// <summary>
        /// CreditNode and DebitNode repeat the bank, branch and account trio under different codes
        /// (T12 to T14 versus T15 to T17). The two sets are stored apart, so filling one never
        /// fills the other.
        /// </summary>
        public class CreditNode
        {
            public CreditNode()
            {
                Bank = string.Empty;
                BankBranch = string.Empty;
                AccountNumber = string.Empty;
            }

            [Display(Name = "T12", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T13", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T14", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }
        }

        public DebitNode Debit { get; set; }

        /// <summary>
        /// Adds phone, fax, e-mail and mailbox text to the bank trio. None of these strings is
        /// format-checked here.
        /// </summary>
        public class DebitNode
        {
            public DebitNode()
            {
                Bank = string.Empty;
                BankBranch = string.Empty;
                AccountNumber = string.Empty;
                Fax = string.Empty;
                Email = string.Empty;
                Mailbox = string.Empty;
                Phone = string.Empty;
            }

            [Display(Name = "T15", ShortName = "בנק")]
            public string Bank { get; set; }

            [Display(Name = "T16", ShortName = "סניף")]
            public string BankBranch { get; set; }

            [Display(Name = "T17", ShortName = "מס' חשבון")]
            public string AccountNumber { get; set; }

            [Display(Name = "T18", ShortName = "טלפון")]
            public string Phone { get; set; }

            [Display(Name = "T19", ShortName = "פקס")]
            public string Fax { get; set; }

            [Display(Name = "T21", ShortName = "כתובת דואר אלקטרוני")]
            public string Email { get; set; }

            [Display(Name = "T22", ShortName = "ת.ד. בלשכה")]
            public string Mailbox { get; set; }
        }
    }
}
