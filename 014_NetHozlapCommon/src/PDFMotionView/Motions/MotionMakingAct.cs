/*
 * Builds the P215 model for this motion with IsMotion9 and IsRepresentativeCreditor set, and
 * copies the header, asker and predicate from the base model. The attorney's bank details can add
 * the direct-debit fields. The arguments text is then cleared and the attorney's name is used as
 * the signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionMakingAct
    {
        public dynamic InsertPdfP215_09(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P215 currentViewModel = new P215 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion9 = true,
                IsRepresentativeCreditor = true

            };

            // There are three tests: Helper.nzInt of BankId above zero, Helper.nzInt of
            // BankBranchId above zero, and BankAccountNum at least two characters long. For
            // example, IDs giving 12 and 3 with an account of "1" still fail the length test, so
            // no direct debit is set.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
              && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            // These run after the bank block, so every model that comes back has empty arguments
            // and the attorney's name as its signature.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
