/*
 * Holds a motion form's data as flat properties. These cover a header with unit, case number and
 * DateOfMotion, party and agent names, asset and payment options, a small table, a list of
 * CodeAgents rows, contact fields, and a second set of options. Unlike P229 and P231, it derives
 * from no base type and has no Arguments. The constructor empties all 31 string properties and
 * creates an empty Agents list, so only DateOfMotion and the booleans rely on defaults. Display
 * Names mix C, T and S codes with lowercase names and a GroupName.
 */
namespace ObroRix.ViewModel
{
    //Model for Motion300
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class P300
    {
        public P300()
        {
            // The list is empty, not null, so rows can be added at once. List permits duplicate
            // AgentsID values, and nothing here prevents them.
            Agents = new List<CodeAgents>();
            UnitName = String.Empty;
            CaseNum = String.Empty;
            
            CreditorFirstName = String.Empty;
            CreditorLastName = String.Empty;
            DebtorFirstName = String.Empty;
            DebtorLastName = String.Empty;
            DebtorNumber = String.Empty;
            AgentsFirstName = String.Empty;
            AgentsLastName = String.Empty;
            NumberLicenseAdvocate = String.Empty;
            TotalAmount = String.Empty;
            OtherProperty = String.Empty;
            BankId = String.Empty;
            BankBranchId = String.Empty;
            AccountNumber = String.Empty;
            Signature = String.Empty;
            Quentity = String.Empty;
            QuentityItem = String.Empty;
            Total = String.Empty;
            TotalItem = String.Empty;
            CaseNumFromUnitedCase = String.Empty;
            PhoneNumberCreditor = String.Empty;
            EmailCreditor = String.Empty;
            SideNumber = String.Empty;
            EmailLaw = String.Empty;
            PhoneNumderLaw = String.Empty;
            EmailDebtor = String.Empty;
            PhoneNumberDebtor = String.Empty;
            FullNameLaw = String.Empty;
            DateCreated = String.Empty;
            SumMounth = String.Empty;
        }
        #region Common
        [Display(Name = "T1", ShortName = "לשכת ההוצאה לפועל")]
        public String UnitName { get; set; }
        [Display(Name = "T3", ShortName = "תיק מספר")]
        public String CaseNum { get; set; }
        /// <summary>
        /// This is a DateTime, unlike DateCreated, so it needs no initializer, but it reads as
        /// DateTime.MinValue until assigned.
        /// </summary>
        [Display(Name = "T2", ShortName = "תאריך הבקשה")]
        public DateTime DateOfMotion { get; set; }
        #endregion

        #region Motion55
        [Display(Name = "C1", ShortName = "בקשה זוכה לעיקול ברישום אצל צד ג")]
        public Boolean IsMotion56 { get; set; }
        [Display(Name = "T4", ShortName = "שם פרטי הזוכה")]
        public String CreditorFirstName { get; set; }
        [Display(Name = "T5", ShortName = "שם משפחה הזוכה")]
        public String CreditorLastName { get; set; }
        [Display(Name = "T6", ShortName = "שם פרטי החייב")]
        public String DebtorFirstName { get; set; }
        /// <summary>
        /// T8 is declared before T7, so position does not give the code.
        /// </summary>
        [Display(Name = "T8", ShortName = "שם משפחה החייב")]
        public String DebtorLastName { get; set; }
        [Display(Name = "T7", ShortName = "מספר החייב")]
        public String DebtorNumber { get; set; }
        [Display(Name = "T9", ShortName = "שם פרטי בייכ הזוכה")]
        public String AgentsFirstName { get; set; }
        [Display(Name = "T10", ShortName = "שם משפחה בייכ הזוכה")]
        public String AgentsLastName { get; set; }
        [Display(Name = "T16", ShortName = "מס' רשיון עוייד")]
        public String NumberLicenseAdvocate { get; set; }
        [Display(Name = "T11", ShortName = "הנכסים לעיקול בסך")]
        public String TotalAmount { get; set; }

        //Tax
        [Display(Name = "C9", ShortName = "נכס מסויים")]
        public Boolean IsTaxOther { get; set; }
        [Display(Name = "T12", ShortName = "נכס אחר")]
        public String OtherProperty { get; set; }
        [Display(Name = "C2", ShortName = "שובר")]
        public Boolean IsVoucher { get; set; }
        [Display(Name = "C3", ShortName = "הרשאה לחיוב חשבון")]
        public Boolean IsDirectDebitAuthorization { get; set; }
        [Display(Name = "T13", ShortName = "מס' בנק")]
        public String BankId { get; set; }
        [Display(Name = "T14", ShortName = "מס' סניף")]
        public String BankBranchId { get; set; }
        [Display(Name = "T15", ShortName = "מס'חשבון")]
        public String AccountNumber { get; set; }
        /// <summary>
        /// This is the same kind of C-coded flag as the others, despite lacking the Is prefix.
        /// </summary>
        [Display(Name = "C4", ShortName = "כספים")]
        public Boolean Finance { get; set; }
        [Display(Name = "C5", ShortName = "כל הנכסים")]
        public Boolean AllAssets { get; set; }

        /// <summary>
        /// S1 differs from the table's s1 only by case, so a case-insensitive lookup by Name finds
        /// both Signature and QuentityItem.
        /// </summary>
        [Display(Name = "S1", ShortName = "חתימה")]
        public String Signature { get; set; }

        #region Table
        [Display(Name = "quentity", ShortName = "")]
        public String Quentity { get; set; }
        [Display(Name = "total", ShortName = "")]
        public String Total { get; set; }
        [Display(Name = "s1", ShortName = "")]
        public String QuentityItem { get; set; }
        [Display(Name = "s2", ShortName = "")]
        public String TotalItem { get; set; }
        /// <summary>
        /// This is the only collection and the only property with a GroupName, and each element is
        /// one CodeAgents row.
        /// </summary>
        [Display(Name = "l", GroupName = "list")]
        public List<CodeAgents> Agents { get; set; }
        #endregion

        #region Token
        /// <summary>
        /// Token codes run from T26 down to T17 in declaration order, and T23 to T26 set no
        /// ShortName. Together with T30 below, T1 to T26 are used and T27 to T29 are not.
        /// </summary>
        [Display(Name = "T26" )]
        public String DateCreated { get; set; }
        [Display(Name = "T25" )]
        public String FullNameLaw { get; set; }
        [Display(Name = "T24")]
        public String PhoneNumderLaw { get; set; }
        [Display(Name = "T23")]
        public String EmailLaw { get; set; }
        [Display(Name = "T22", ShortName = "מספר מעמד")]
        public String SideNumber { get; set; }
        [Display(Name = "T21", ShortName = "מס' טלפון")]
        public String PhoneNumberDebtor { get; set; }
        [Display(Name = "T20", ShortName = "מייל")]
        public String EmailDebtor { get; set; }
        [Display(Name = "T19", ShortName = "מייל")]
        public String EmailCreditor { get; set; }
        [Display(Name = "T18", ShortName = "מס' טלפון")]
        public String PhoneNumberCreditor { get; set; }
        [Display(Name = "T17", ShortName = "מסי תיק פרטני")]
        public String CaseNumFromUnitedCase { get; set; }
        #endregion

        #endregion

        #region Motion56
        /// <summary>
        /// IsMotion55 sits in the region labelled Motion56, and IsMotion56 in the one labelled
        /// Motion55, but code sees only the property name and the Display Name.
        /// </summary>
        [Display(Name = "C6", ShortName = "עיקול מתחדש")]
        public Boolean IsMotion55 { get; set; }
        [Display(Name = "C7", ShortName = "משכורת")]
        public Boolean IsSalary { get; set; }
        [Display(Name = "C8", ShortName = "אחר")]
        public Boolean IsOther { get; set; }
        [Display(Name="T30", ShortName="סכום חודשי")]
        public String SumMounth { get; set;}

        #endregion

        #region תקנה 55
        /// <summary>
        /// Holds one row of the Agents list, and the empty constructor leaves AgentsID at 0 and
        /// Agents false.
        /// </summary>
        public class CodeAgents
        {
            public CodeAgents()
            { 
            
            }
            public int AgentsID { get; set; }
            /// <summary>
            /// This is a single Boolean, not the list that P300.Agents names.
            /// </summary>
            public Boolean Agents { get; set; }
        }
	#endregion

    }
}
