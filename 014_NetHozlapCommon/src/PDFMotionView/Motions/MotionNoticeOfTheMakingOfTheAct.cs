/*
 * Builds the P215 model with IsMotion8 and IsRepresentativeCreditor both set, and copies the
 * header, asker and predicate from the base model. The only difference from the other P215
 * builders is the motion flag. The attorney's bank data may add direct-debit fields, and the
 * attorney's name becomes the signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionNoticeOfTheMakingOfTheAct
    {
        public dynamic InsertPdfP215_08(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P215 currentViewModel = new P215
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion8 = true,
                IsRepresentativeCreditor = true

            };

            // The direct-debit fields are filled only when the bank ID and branch ID give a
            // Helper.nzInt value above zero and the account number has at least two characters. If
            // any test fails, the P215's own defaults for those fields stay as they are.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
            && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            // Whichever path the bank check took, the arguments text is set to empty and the
            // signature to the attorney's name before the model is returned.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
