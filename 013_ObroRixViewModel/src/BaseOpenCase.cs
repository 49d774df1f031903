/*
 * Groups the parts of a case-opening form into one object: a header, a footer, an attorney section
 * and lists of debtors and creditors. The constructor fills every slot, so none starts null, and
 * both lists start empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class BaseOpenCase
    {
        public BaseOpenCaseHeader Header { get; set; }
        public BaseOpenCaseFooter Footer { get; set; }
        public BaseOpenCaseAttorney Attorney { get; set; }

        /// <summary>
        /// Debtors and Creditor carry identical Display values, so the attribute alone does not
        /// tell the two lists apart.
        /// </summary>
        [Display(Name = "w", GroupName = "table")]
        public List<BaseOpenCaseDebtor> Debtors { get; set; }

        [Display(Name = "w", GroupName = "table")]
        public List<BaseOpenCaseCreditor> Creditor { get; set; }

        public BaseOpenCase()
        {
            Header = new BaseOpenCaseHeader();
            Footer = new BaseOpenCaseFooter();
            Creditor = new List<BaseOpenCaseCreditor>();
            Attorney = new BaseOpenCaseAttorney();
            Debtors = new List<BaseOpenCaseDebtor>();
        }
    }
}
