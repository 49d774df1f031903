/*
 * Builds a P213 view model for motion 99 from the base header, asker and predicate, the attorney's
 * license number and name, and empty last-name, phone and email fields. It then adds qualifying
 * bank details and signs blank arguments with the attorney name.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionReviewTheInformation
    {
        public object InsertPdfP213_99(BaseMotion baseModel,
                                        UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            var model = new ObroRix.ViewModel.P213
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion99 = true,

                LicenseNum = AttorneyPower.AttorneyPower.LicenseNumber,      
                FirstName = AttorneyPower.AttorneyPower.Name,      
                LastName = string.Empty,      
                PhoneNumder = string.Empty,      
                Email = string.Empty

            };

            // Any account number of two or more characters passes, with positive nzInt bank and
            // branch values. The bank details go to the Bank and BankBranch fields of P213, not
            // BankId and BankBranchId.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {

                model.IsDirectDebitAuthorization = true;

                model.Bank = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranch = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

             // The signature is set after the bank check on every path.
             model.Arguments.Arguments = string.Empty;
             model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return model;
        }

    }
}
