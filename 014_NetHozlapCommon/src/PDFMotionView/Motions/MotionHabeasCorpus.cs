/*
 * Maps baseModel's header, asker and predicate into a new P217 flagged as motion 60. The
 * attorney's bank details are added only when the check below passes. The arguments text is
 * cleared, the attorney's Name is set as signature, and the form is returned as object for the
 * caller to cast.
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
    public class MotionHabeasCorpus
    {
        public object InsertPdfP217_60(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P217 _P217 = new P217();
            _P217.Header = baseModel.Header;
            _P217.Asker = baseModel.Asker;
            _P217.Predicate = baseModel.Predicate;
            _P217.IsMotion60 = true;

            int AttorneyPowerBankId = Helper.nzInt(AttorneyPower.AttorneyPower.BankId);
            int AttorneyPowerBankBranchId = Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId);

            // The bank id and branch id must both give nzInt results above zero, and the account
            // number needs at least two chars. Otherwise none of the four bank fields is assigned.
            // BankAccountNum must not be null for the Length read.
            if (AttorneyPowerBankId > 0 && AttorneyPowerBankBranchId > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                _P217.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                _P217.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                _P217.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                _P217.IsDirectDebitAuthorization = true;
            };

            _P217.Arguments.Arguments = string.Empty;
            _P217.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return _P217;
        }
    }
}
