/*
 * Builds the P217 model with IsMotion201 set and the header, asker and predicate copied from the
 * base model. Only the attorney's bank details are read from the UI model, and no arguments text
 * or signature is set here.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionPersonalWarningDelivery
    {
        public dynamic InsertPdfP217_201(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P217 currentViewModel = new P217 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion201 = true

            };

            // The block runs when both IDs give a Helper.nzInt value above zero and the account
            // number has two or more characters. It then sets IsDirectDebitAuthorization and
            // copies the bank ID (as a string), the branch and the account number.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
              && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            return currentViewModel;
        }
    }
}
