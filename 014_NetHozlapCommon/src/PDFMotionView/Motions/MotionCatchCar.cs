/*
 * Fills a new P215 for motion 32 from the header, asker and predicate of baseModel and marks the
 * creditor as represented. Bank details go in only when the check below passes. The arguments text
 * is cleared, the attorney's Name becomes the signature, and the form is returned as object.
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
    public class MotionCatchCar
    {
        public object InsertPdfP215_32(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P215 _P215 = new P215();
            _P215.Header = baseModel.Header;
            _P215.Asker = baseModel.Asker;
            _P215.Predicate = baseModel.Predicate;
            _P215.IsMotion32 = true;
            _P215.IsRepresentativeCreditor = true;

            int AttorneyPowerBankId = Helper.nzInt(AttorneyPower.AttorneyPower.BankId);
            int AttorneyPowerBankBranchId = Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId);

            // Example: if nzInt gives 12 and 34 and the account is "5678", all four bank fields
            // are set. A branch that gives 0, or a one-char account, skips them. The Length read
            // needs a non-null account number.
            if (AttorneyPowerBankId > 0 && AttorneyPowerBankBranchId > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                _P215.IsDirectDebitAuthorization = true;
                _P215.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                _P215.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                _P215.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            };

            _P215.Arguments.Arguments = string.Empty;
            _P215.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return _P215;
        }
    }
}
