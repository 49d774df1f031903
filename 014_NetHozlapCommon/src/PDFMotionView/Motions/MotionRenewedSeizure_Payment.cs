/*
 * Creates a P216 flagged as motion 55 from the header, asker and predicate of baseModel. The bank
 * fields are set only when the check below passes. The arguments text is cleared and the
 * attorney's Name signs the form, which is returned as object for the caller to cast.
 */
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.Shared;
using System;
using itextApp = iTextSharp.text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ObroRix.ViewModel;
namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRenewedSeizure_Payment
    {
        public object InsertPdfP216_55(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P216 _P216 = new P216();
            _P216.Header = baseModel.Header;
            _P216.Asker = baseModel.Asker;
            _P216.Predicate = baseModel.Predicate;
            _P216.IsMotion55 = true;

            int AttorneyPowerBankId = Helper.nzInt(AttorneyPower.AttorneyPower.BankId);
            int AttorneyPowerBankBranchId = Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId);

            // Bank id and branch id must both be above zero after nzInt, and the account number
            // must have more than one char. For example, a bank id that gives 0 skips all four
            // bank fields. A null BankAccountNum throws at Length.
            if (AttorneyPowerBankId > 0 && AttorneyPowerBankBranchId > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                _P216.IsDirectDebitAuthorization = true;
                _P216.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                _P216.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                _P216.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            };

            _P216.Arguments.Arguments = string.Empty;
            _P216.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return _P216;
        }
    }
}
