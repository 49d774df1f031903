/*
 * Builds the P215 model with IsMotion15 and IsRepresentativeCreditor set, and copies the header,
 * asker and predicate from the base model. It adds direct-debit details when the attorney's bank
 * data passes the check, then clears the arguments text and uses the attorney's name as the
 * signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRightsArisingCaveat
    {
        public dynamic InsertPdfP215_15(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P215 currentViewModel = new P215 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion15 = true,
                IsRepresentativeCreditor = true

            };

            // All three tests are needed: Helper.nzInt of BankId above zero, Helper.nzInt of
            // BankBranchId above zero, and an account number of two or more characters. For
            // example, a bank result of 0 stops the check before the account length is read.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0
               && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                currentViewModel.IsDirectDebitAuthorization = true;
                currentViewModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                currentViewModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                currentViewModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            // These run on both paths after the bank block, so the signature is always the
            // attorney's name and the arguments text is empty.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
