/*
 * Builds a P216 view model for motion 56 from the base motion. It adds direct-debit bank details
 * from the attorney power when they qualify, then blanks the argument text and signs it with the
 * attorney name.
 */
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionThirdPartySeizureManualRegistration
    {
        public object InsertPdfP216_56(ObroRix.ViewModel.BaseMotion baseModel,
                                  UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

             var model = new ObroRix.ViewModel.P216
             {

                 Header = baseModel.Header,
                 Asker = baseModel.Asker,
                 Predicate = baseModel.Predicate,

                 IsMotion56 = true

             };

             // Positive nzInt bank and branch values and an account number longer than one
             // character are all required. If any of them fails, the debit fields are left unset.
             if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
             {

                 model.IsDirectDebitAuthorization = true;
                 model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                 model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                 model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;

             }

             // These lines run after the bank check regardless of its outcome, so the signature is
             // always written.
             model.Arguments.Arguments = string.Empty;
             model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

             return model;

         }       

    }
}
