/*
 * View model for opening an enforcement case. On top of BaseOpenCase it holds four ordinal-number
 * strings for two creditors and two debtors, emptied in the constructor. Its shape matches P0001
 * apart from two added flags.
 */
using System;
using ObroRix;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// פתיחת תיק הוצאה לפועל
    /// </summary>
    public class P600 : BaseOpenCase
    {
        public P600()
        {
            OrdinalNumberCreditor1 = String.Empty;
            OrdinalNumberCreditor2 = String.Empty;
            OrdinalNumberDebtor1 = String.Empty;
            OrdinalNumberDebtor2 = String.Empty;
        }
        #region Extra
        [Display(Name = "N1")]
        public string OrdinalNumberCreditor1 { get; set; }
        [Display(Name = "N2")]
        public string OrdinalNumberCreditor2 { get; set; }
        [Display(Name = "N3")]
        public string OrdinalNumberDebtor1 { get; set; }
        [Display(Name = "N4")]
        public string OrdinalNumberDebtor2 { get; set; }
        /// <summary>
        /// Both flags start false, and nothing in this class links them to the ordinal fields
        /// above.
        /// </summary>
        [Display(Name = "addCred")]
        public bool IsAddCreditors { get; set; }
        [Display(Name = "addDebt")]
        public bool IsAddDebtors { get; set; }
        #endregion
    }
}
