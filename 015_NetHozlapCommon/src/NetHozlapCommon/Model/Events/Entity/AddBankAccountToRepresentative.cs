/*
 * Carries a bank account to attach to a representative: a licence number plus bank, branch and
 * account numbers. Bank and branch are ints, while the account number is a string and so keeps
 * leading zeros. MustUpdate always returns true and GetPreviewString always returns an empty
 * string.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AddBankAccountToRepresentative
    {
        [Display(Name="מספר רישיון")]
        public string                              LegalEntityNumber;
        
        [Display(Name="מספר בנק", GroupName = "dt_Bank", Description = "Value")]
        public int                                 BankID;
        
        [Display(Name="מספר סניף")]
        public int                                 BankBranchID;

        [Display(Name="מספר חשבון")]
        public string                              AccountNumber;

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
