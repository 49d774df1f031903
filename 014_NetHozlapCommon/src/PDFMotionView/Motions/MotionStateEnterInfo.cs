/*
 * Builds the P216 model with IsMotion340 set and the header, asker and predicate copied from the
 * base model. If the attorney's bank data passes the check, it fills the direct-debit fields, then
 * clears the arguments text and uses the attorney's name as the signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionStateEnterInfo
    {
        public dynamic InsertPdfP216_340(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P216 currentViewModel = new P216  {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion340 = true

            };

            // The block runs only when Helper.nzInt gives a bank ID and a branch ID above zero and
            // the account number has at least two characters. It then sets
            // IsDirectDebitAuthorization and copies BankId (as a string), the branch and the
            // account number.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
              && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // These come after the bank block and run on both paths, so every returned model has
            // empty arguments and the attorney's signature.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;


            return currentViewModel;
        }
    }
}
