/*
 * Holds one account-activity row of a case in the older layout as public fields, each tagged with
 * a Display attribute whose Name is a Hebrew label. The class only stores data: MustUpdate and
 * GetPreviewString give fixed answers and read no field.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AccountActivityOldPageForLawyer
    {
        [Display(Name = "מזהה תנועה תיק")]
        public int                                       BankPageID               ;

        [Display(Name = "תאריך ערך של התנועה")]
        public System.DateTime        PaymentDate              ;

        [Display(Name = "תאריך ביצוע התנועה")]
        public System.DateTime        RegistryDate             ;

        [Display(Name = "תאור")]
        public string                                    ReasonDesc               ;

        /// <summary>
        /// Holds a single amount labelled for both debit and credit, unlike the two separate fields
        /// of AccountActivityPageForLawyer.
        /// </summary>
        [Display(Name = "חובה/זכות")]
        public double                     Sum        ;

        [Display(Name = "מאזן")]
        public double                            DebtBalance;

        [Display(Name = "חייב")]
        public int                                       DebtorID ;

        /// <summary>
        /// Besides the label, this attribute carries GroupName, Description and a Prompt that joins
        /// two names with a colon. Nothing in this class reads any of them.
        /// </summary>
        [Display(Name = "קרן", 
            GroupName = "rt_FinancialDebtFundType.DebtFundTypeID", 
            Description = "DebtFundTypeDesc", Prompt = "DebtFundCaseFromID:DebtFundCaseToID")]
        public int DebtFundID;

        [Display(Name = "סיבה")]
        public string                                    VoucherIDDesc;

        [Display(Name = "הליך")]
        public string                              Referance;

        [Display(Name = "תיק אחר")]
        public string                                    OtherCase        ;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
