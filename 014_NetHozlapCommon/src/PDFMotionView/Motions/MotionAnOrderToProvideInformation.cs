/*
 * Builds a P213 view model for motion 98 from the base header, asker and predicate, the attorney's
 * license number and name, and empty last-name, phone and email fields. Bank details from the
 * attorney power are added only when they qualify.
 */
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAnOrderToProvideInformation
    {
        public object InsertPdfP213_98(ObroRix.ViewModel.BaseMotion baseModel,
                                        UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            var model = new ObroRix.ViewModel.P213
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion98 = true,

                LicenseNum = AttorneyPower.AttorneyPower.LicenseNumber,      
                FirstName = AttorneyPower.AttorneyPower.Name,      
                LastName = string.Empty,      
                PhoneNumder = string.Empty,      
                Email = string.Empty

            };

            // Unlike the exact 9-character rule for motion 142, any account number longer than one
            // character passes here. For example, a 2-character number with positive bank and
            // branch values sets the debit fields.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {

                model.IsDirectDebitAuthorization = true;

                model.Bank = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranch = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            return model;
        }
    }
}
