/*
 * Builds the P222 form model for motion 74 from the base model's parts. Bank fields are added only
 * when the attorney-power record passes the bank, branch and account checks. No Arguments values
 * are written.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAddCaseToUnion
    {
        public object InsertPdfP222_74(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P222();
            
                Motion.Header = baseModel.Header;
                Motion.Asker = baseModel.Asker;
                Motion.Predicate = baseModel.Predicate;
                Motion.IsMotion74 = true;
                
                // Helper.nzInt must give more than zero for both ids, and the account number needs
                // at least two characters; && reads Length only after both id checks pass. For
                // example, ids 12 and 345 with account "7" fail, so no bank fields are set.
                if( Helper.nzInt(AttorneyPower.AttorneyPower.BankId)>0
                    && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId)>0
                    && AttorneyPower.AttorneyPower.BankAccountNum.Length>1)
                {
                Motion.IsDirectDebitAuthorization = true;
                // BankId is stored as text, while the branch id and account number are assigned as
                // they are.
                Motion.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                Motion.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId ;
                Motion.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                }
            return Motion;
        }
    }
}
