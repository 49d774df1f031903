/*
 * Builds the P216 model for this motion: it copies the header, asker and predicate from the base
 * model and sets IsMotion55. If the attorney's bank data passes the check, it adds the
 * direct-debit fields, then clears the arguments text and signs with the attorney's name.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionForeclosureRenewed
    {
        public dynamic InsertPdfP216_55(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P216 currentViewModel = new P216 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion55 = true

            };
            // The block runs only if Helper.nzInt gives a bank ID and a branch ID above zero and
            // the account number is longer than one character. In that case
            // IsDirectDebitAuthorization is set and the three bank values are copied, with BankId
            // turned into a string.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
            && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // These two assignments run after the bank block on both paths, so every returned
            // model has empty arguments and the attorney's name as its signature.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
