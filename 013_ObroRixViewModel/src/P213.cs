/*
 * Holds P213 form data directly on the outer class rather than in per-motion nodes: two flags,
 * IsMotion98 and IsMotion99, sit beside text fields and two lists, Agents of CodeAgents and
 * Motion99 of Motion99Node. The constructor creates both lists empty and sets every string
 * property to string.Empty, so a new instance has no null members. The two lists' Display
 * attributes use GroupName (list, table) instead of ShortName.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P213 : BaseMotion 
    {
        public P213()
        {
            this.Arguments = new BaseMotionArguments(); 
            this.Agents = new List<CodeAgents>();
            this.Motion99 = new List<Motion99Node>();
            this.Name = string.Empty;
            this.Address = string.Empty;
            this.InformationType = string.Empty;
            this.Bank = string.Empty;
            this.BankBranch = string.Empty;
            this.AccountNumber = string.Empty;
            this.LicenseNum = string.Empty;
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            this.PhoneNumder = string.Empty;
            this.Email = string.Empty;
            this.DescToNetwork = string.Empty;
        }

        #region Properties

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1",ShortName="מתן צו למסירת מידע")]
        public bool IsMotion98 { get; set; }

        
        [Display(Name = "l1",GroupName="list")]
        public List<CodeAgents> Agents { get; set; }
          
        [Display(Name = "T1",ShortName="שם")]
        public string Name { get; set; }

        [Display(Name = "T2",ShortName="כתובת")]
        public string Address { get; set; }

        [Display(Name = "T3",ShortName="סוג מידע")]
        public string InformationType { get; set; }

        /// <summary>
        /// The two transfer flags are separate bools, so both can be true or both false; nothing
        /// here keeps them mutually exclusive.
        /// </summary>
        [Display(Name = "C2",ShortName="העברת מידע נוסף לזוכה")]
        public bool IsTransferInformationToCreditor { get; set; }
        [Display(Name = "C3",ShortName="לא עברה מידע נוסף לזוכה")]
        public bool IsNotTransferInformationToCreditor { get; set; }
         
        [Display(Name = "C4",ShortName="עיון במידע")]
        public bool IsMotion99 { get; set; }

        /// <summary>
        /// Motion99 is a list rather than a single node, so the request can hold any number of
        /// rows, including none right after construction.
        /// </summary>
        [Display(Name = "w",GroupName="table")]
        public List<Motion99Node> Motion99 { get; set; }

        [Display(Name = "C5",ShortName="שובר")]
        public bool IsVoucher { get; set; }
        [Display(Name = "C6",ShortName="הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        [Display(Name = "T4",ShortName="בנק")]
        public string Bank { get; set; }
        [Display(Name = "T5",ShortName="סניף")]
        public string BankBranch { get; set; }
        [Display(Name = "T6",ShortName="מס' חשבון")]
        public string AccountNumber { get; set; }
        [Display(Name = "T7",ShortName="")]
        public string DescToNetwork { get; set; }
        [Display(Name = "L10",ShortName="מס' רשיון")]
        public string LicenseNum { get; set; }
        [Display(Name = "L11",ShortName="שם פרטי")]
        public string FirstName { get; set; }
        [Display(Name = "L12",ShortName="שם משפחה")]
        public string LastName { get; set; }
        /// <summary>
        /// L13 and L14 have no ShortName, unlike L10 to L12.
        /// </summary>
        [Display(Name = "L13")]
        public string PhoneNumder { get; set; }
        [Display(Name = "L14")]
        public string Email { get; set; }

        #endregion


        #region Nodes

        /// <summary>
        /// Each CodeAgents pairs an integer AgentsID with a bool; a new instance has AgentsID 0 and
        /// Agents false until they are set.
        /// </summary>
        public class CodeAgents
        {
            public CodeAgents() 
            {
            }

            public int AgentsID { get; set; }
            public bool Agents { get; set; }
        }
        /// <summary>
        /// Both fields of a Motion99Node start as string.Empty, so a row added without values still
        /// holds non-null text.
        /// </summary>
        public class Motion99Node 
        {
            public Motion99Node()
            {
                this.NameAgents = string.Empty;
                this.NumberInformation = string.Empty;
            }

            public string NameAgents { get; set; }
            public string NumberInformation { get; set; }
        }
   
        #endregion
    }
}
