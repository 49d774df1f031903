/*
 * Builds a P222 view model for motion 73 with the questionnaire-and-documents option set. It adds
 * direct-debit bank details when the attorney power's bank data qualifies, then blanks the
 * argument text and signs it with the attorney name.
 */
using System;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionConsolidationCasesUnderChapterVII3Of
    {
        public object InsertPdfP222_73(BaseMotion baseModel,
                                        UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // The nested Motion73 initializer sets a flag on the object P222 already holds rather
            // than replacing that object.
            var model = new ObroRix.ViewModel.P222
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion73 = true,

               Motion73 =
               {

                   IsQuestionnaireAndDocuments = true

               }

            };

            // Bank and branch must give positive nzInt values, and the account number must be
            // longer than one character. A single-character number skips the block.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {

                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;

            }

            // This runs whether or not the bank block ran, so the signature is always set.
            model.Arguments.Arguments = string.Empty;
            model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;


            return model;
        }

    }
}
