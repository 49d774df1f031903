/*
 * Builds a P217 view model for motion 142 from the base motion's header, asker and predicate. It
 * also adds direct-debit bank details from the attorney power when those details qualify.
 */
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAddAnInjunction
    {
        public object InsertPdfP217_142(ObroRix.ViewModel.BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            var model = new ObroRix.ViewModel.P217
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion142 = true
            };

            // Bank and branch need positive nzInt values, and the account number must be exactly 9
            // characters long. An 8-character number leaves the debit fields as the model created
            // them.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length == 9)
            {

                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                model.IsDirectDebitAuthorization = true;

            }

            return model;

        }
    }
}
