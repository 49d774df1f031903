/*
 * Builds the P216 model for this motion: it copies the header, asker and predicate from the base
 * model and sets IsMotion341. When the attorney's stored bank details pass a check, it also fills
 * in the direct-debit fields, then sets the arguments text and the signature name.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionCancelStateEnterInfo
    {
        public dynamic InsertPdfP216_341(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P216 currentViewModel = new P216 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion341 = true
            };

            // Direct debit is filled in only when three tests pass: Helper.nzInt of BankId is
            // above zero, Helper.nzInt of BankBranchId is above zero, and the account number has
            // at least two characters. Because && short-circuits, the length is read only after
            // both ID tests pass.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
             && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // The arguments text is cleared and the signature takes the attorney's name, whether
            // or not the bank block ran.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
