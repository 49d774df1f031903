/*
 * Builds the P300 model straight from the UI motion model instead of a base model. It takes the
 * case number, unit name, creditor and debtor names, debtor number, and the attorney's name split
 * into first and last part plus the license number. It then replaces a null unit name with an
 * empty string and adds direct-debit bank details when the attorney's bank data passes the check.
 * Finally it clears the signature.
 */
using System;
using System.Linq;
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionThirdPartySeizure
    {
        public dynamic InsertPdfP300(UImotion.UIOpenMotion.UIModelMotion model)
        {
            
            // The unit name is looked up only when UnitId is not null: the first Units entry whose
            // Key equals Helper.nzInt(UnitId) supplies the Value. The attorney name is split at
            // its first space. For example, "Ab Cd Ef" gives first "Ab" and last " Cd Ef", with
            // the leading space kept. A name with no space goes whole into both fields. The
            // license number is passed through Helper.nzInt and turned into a string.
            P300 currentViewModel=new P300
            {
                DateOfMotion =        System.DateTime.Now,
                CaseNum =             model.CurrentCase.CaseHozNum ?? string.Empty,
                UnitName =            (model.CurrentCase.UnitId != null)
                                  ? Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(model.CurrentCase.UnitId)).Value
                                  : string.Empty,          
                IsMotion56 =          true,
                CreditorFirstName =   (model.Creditor.FirstName != string.Empty)?model.Creditor.FirstName:string.Empty,
                CreditorLastName =     (model.Creditor.LastName != string.Empty) ? model.Creditor.LastName : string.Empty,
                DebtorFirstName =      (model.Debtor.FirstName != string.Empty) ? model.Debtor.FirstName : string.Empty,
                DebtorLastName =        (model.Debtor.LastName != string.Empty) ? model.Debtor.LastName : string.Empty,
                DebtorNumber =          (model.Debtor.OrdinalNumber.ToString() != string.Empty) ? model.Debtor.OrdinalNumber.ToString() : string.Empty,
                AgentsFirstName =      (model.AttorneyPower.Name.IndexOf(' ') != -1) ? model.AttorneyPower.Name.Substring(0, model.AttorneyPower.Name.IndexOf(' ')) : model.AttorneyPower.Name,
                AgentsLastName =        (model.AttorneyPower.Name.IndexOf(' ') != -1) ? model.AttorneyPower.Name.Substring(model.AttorneyPower.Name.IndexOf(' ')) : model.AttorneyPower.Name,
                NumberLicenseAdvocate = Helper.nzInt(model.AttorneyPower.LicenseNumber).ToString()
            };

            // The lookup can yield null, and this step turns a null unit name into an empty string
            // before the model is returned.
            currentViewModel.UnitName = currentViewModel.UnitName ?? string.Empty;

            // All three tests must pass: Helper.nzInt of BankId above zero, Helper.nzInt of
            // BankBranchId above zero, and an account number of at least two characters.
            if (Helper.nzInt(model.AttorneyPower.BankId) > 0 && Helper.nzInt(model.AttorneyPower.BankBranchId) > 0
      && model.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.BankId = model.AttorneyPower.BankId.ToString();
                // Unlike the other builders, which copy the branch as it is, this one stores the
                // branch as the string form of its Helper.nzInt result.
                currentViewModel.BankBranchId = Helper.nzInt(model.AttorneyPower.BankBranchId).ToString();
                currentViewModel.AccountNumber = model.AttorneyPower.BankAccountNum;
                currentViewModel.IsDirectDebitAuthorization = true;
            }
            // The signature is set to empty after the bank block, so no attorney name is used as
            // the signature here.
            currentViewModel.Signature = string.Empty;


            return currentViewModel;
        }
    }
}
