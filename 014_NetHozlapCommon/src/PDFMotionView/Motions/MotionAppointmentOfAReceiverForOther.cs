/*
 * Builds the P224 form model for a receiver appointment marked IsOther. It combines the base
 * model's parties with the creditor, one debtor and the attorney-power name and identity number
 * from the case model.
 */
using System.Linq;
using ObroRix.ViewModel;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAppointmentOfAReceiverForOther
    {
        public object InsertPdfP224(BaseMotion baseModel, UIModelMotion caseModel, TelveraCaseParty[] debtors)
        {
            var Motion = new P224();

            Motion.Header = baseModel.Header;
            Motion.Asker = baseModel.Asker;
            Motion.Predicate = baseModel.Predicate;
            Motion.IsOther = true;

            // First and last names are joined with one space, so an empty part leaves a leading or
            // trailing space.
            Motion.CreditorFullName = caseModel.Creditor.FirstName + " " + caseModel.Creditor.LastName;
            Motion.CreditorIDNum = caseModel.Creditor.AuthenticationId;


            // With exactly one debtor the first entry is used; with none, both debtor fields keep
            // their initial values.
            if (debtors.Count() == 1)
            {
                Motion.DebtorFullName1 = debtors[0].FirstName + " " + debtors[0].LastName;
                Motion.DebtorIDNum1 = debtors[0].AuthenticationId;
            }
            // With two or more debtors the second entry (index 1) fills DebtorFullName1; for three
            // debtors that is debtors[1], and the first is not written.
            if (debtors.Count() > 1)
            {
                Motion.DebtorFullName1 = debtors[1].FirstName + " " + debtors[1].LastName;
                Motion.DebtorIDNum1 = debtors[1].AuthenticationId;
            }
            Motion.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = caseModel.AttorneyPower.Name;
            Motion.Arguments.IDLawyer = caseModel.AttorneyPower.IdentityNumber;
            return Motion;
        }
    }
}
