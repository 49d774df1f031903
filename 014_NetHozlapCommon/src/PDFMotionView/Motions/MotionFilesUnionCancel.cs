/*
 * Builds the P222 model with IsMotion154 set and the header, asker and predicate copied from the
 * base model. Only the attorney's bank details are read from the UI model; this method sets no
 * arguments text or signature.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionFilesUnionCancel
    {
        public dynamic InsertPdfP222_154(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P222 currentViewModel = new P222 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion154 = true

            };

            // All three must hold: Helper.nzInt of the bank and branch IDs above zero, and an
            // account number of two or more characters. For example, a branch result of 0 skips
            // the block and the P222 keeps its default bank fields. BankId is converted to a
            // string, while the branch and account number are copied as they are.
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
