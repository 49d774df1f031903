/*
 * Builds the P217 model with IsMotion200 set and the header, asker and predicate copied from the
 * base model. It adds direct-debit details when the attorney's bank data passes the check, and
 * sets no arguments text or signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRecurrentWarningProduction
    {
        public dynamic InsertPdfP217_200(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P217 currentViewModel = new P217 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion200 = true

            };
            // All three tests must pass: Helper.nzInt of BankId above zero, Helper.nzInt of
            // BankBranchId above zero, and BankAccountNum at least two characters. If any fails,
            // the returned P217 keeps its default bank fields.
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
