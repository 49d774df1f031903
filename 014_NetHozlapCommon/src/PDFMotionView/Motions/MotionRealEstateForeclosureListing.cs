/*
 * Builds a P215 view model for motion 14 with the representative-creditor flag set. It adds bank
 * details from the attorney power when they qualify, then blanks the argument text and signs it
 * with the attorney name.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRealEstateForeclosureListing
    {
        public object InsertPdfP215_14(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            var model = new ObroRix.ViewModel.P215
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion14 = true,
                IsRepresentativeCreditor = true

            };

            // Bank and branch must give positive nzInt values and the account number must be
            // longer than one character. Otherwise the debit fields keep their initial values.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {

                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;

            }

            // The signature is written whether or not bank data was copied.
            model.Arguments.Arguments = string.Empty;
            model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return model;
        }
    }
}
