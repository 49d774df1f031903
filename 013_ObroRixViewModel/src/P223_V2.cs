/*
 * Holds the field values for one motion form as a flat set of bool flags and string fields. Each
 * field carries a DataAnnotations Display attribute whose Name holds a code with a C or T prefix
 * and whose ShortName holds a label. The constructor creates Arguments and sets every string
 * property to string.Empty, so a new instance has no null strings and all its flags are false. The
 * class holds data only: it has no methods, and nothing here checks that flags and their related
 * text fields agree.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P223_V2:BaseMotion
    {
        /// <summary>
        /// Runs before any caller can touch the properties; the bool properties are not assigned
        /// here and keep their default of false.
        /// </summary>
        public P223_V2()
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
            Bank = string.Empty;
            BankBranch = string.Empty;
            AccountNumber = string.Empty;
            DebtBank = string.Empty;
            DebtBankBranch = string.Empty;
            DebtAccountNumber = string.Empty;
            Phone = string.Empty;
            Fax = string.Empty;
            Email = string.Empty;
            Mailbox = string.Empty;
        }

        #region arguments
        public BaseMotionArguments Arguments { get; set; }
        #endregion

        #region Rrderings
        /// <summary>
        /// C2
        /// </summary>
        [Display(Name = "C2", ShortName = "")]
        public bool IsMotion100 { get; set; }

        /// <summary>
        /// Carries Name C1 but is declared after the C2 member, so anything that walks properties
        /// in declaration order will not see them sorted by code.
        /// </summary>
        [Display(Name ="C1", ShortName = "זוכה")]
        public bool IsCreditor { get; set; }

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

        [Display(Name = "C12", ShortName = "אזהרה בדואר רשום")]
        public bool IsWarningRegisteredMail { get; set; }

        [Display(Name = "T1", ShortName = "משפחה שם")]
        public string LastName { get; set; }

        [Display(Name = "T2", ShortName = "שם פרטי")]
        public string FirstName { get; set; }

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

        [Display(Name = "T9", ShortName = "ת.ד.")]
        public string MailBox { get; set; }

        [Display(Name = "T10", ShortName = "מס' רשיון עוייד")]
        public string NumberLicenseAdvocate { get; set; }

        [Display(Name = "C8", ShortName = "עצמאי")]
        public bool IsIndependent { get; set; }

        /// <summary>
        /// Holds text even though its Name code starts with C, the prefix the other members here
        /// use only on bool properties; the constructor starts it as an empty string.
        /// </summary>
        [Display(Name = "C9", ShortName = "מטעם משרד")]
        public string WorkingOffice { get; set; }


        [Display(Name = "C10", ShortName = "מסירה אישית")]
        public bool IsPersonalDelivery { get; set; }

        [Display(Name = "T12", ShortName = "בנק")]
        public string Bank { get; set; }

        [Display(Name = "T13", ShortName = "סניף")]
        public string BankBranch { get; set; }

        [Display(Name = "T14", ShortName = "מס' חשבון")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// DebtBank, DebtBankBranch and DebtAccountNumber reuse the ShortName labels of Bank,
        /// BankBranch and AccountNumber, so only the Name codes T15 to T17 versus T12 to T14 tell
        /// the two sets apart.
        /// </summary>
        [Display(Name = "T15", ShortName = "בנק")]
        public string DebtBank { get; set; }

        [Display(Name = "T16", ShortName = "סניף")]
        public string DebtBankBranch { get; set; }



        [Display(Name = "T17", ShortName = "מס' חשבון")]
        public string DebtAccountNumber { get; set; }

        [Display(Name = "T18", ShortName = "טלפון")]
        public string Phone { get; set; }

        [Display(Name = "T19", ShortName = "פקס")]
        public string Fax { get; set; }

        [Display(Name = "T21", ShortName = "כתובת דואר אלקטרוני")]
        public string Email { get; set; }

        /// <summary>
        /// Mailbox differs from MailBox only by letter case; C# treats them as two separate
        /// properties, and the attributes map MailBox to T9 and Mailbox to T22.
        /// </summary>
        [Display(Name = "T22", ShortName = "ת.ד. בלשכה")]
        public string Mailbox { get; set; }

        [Display(Name = "C13", ShortName = "צילום כרטיס אשראי")]
        public bool IsPhotoCreditCard { get; set; }

        [Display(Name = "C14", ShortName = "צילום שיק")]
        public bool IsCopyChic { get; set; }

        [Display(Name = "C15", ShortName = "אישור מהבנק")]
        public bool IsBankApproval { get; set; }
        #endregion
    }
}
