/*
 * Builds a P224 view model for motion 131 from the base motion, the creditor's name and ID, one
 * debtor's name and ID, and arguments stamped with today's date and the attorney's name and
 * identity number.
 */
using System;
using System.Linq;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAppointmentOfAReceiverForCar
    {
        public object InsertPdfP224_131(ObroRix.ViewModel.BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion caseModel,
                                         Data.TelveraRepository.TelveraCaseParty[] debtors)
        {
            
            var model = new ObroRix.ViewModel.P224
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion131 = true

            };

            // The full name is first and last name joined by a single space.
            model.CreditorFullName = caseModel.Creditor.FirstName + " " + caseModel.Creditor.LastName;
            model.CreditorIDNum = caseModel.Creditor.AuthenticationId;


            // With an empty debtor array, neither branch runs and the debtor fields keep their
            // initial values.
            if (debtors.Count() == 1)
            {

                model.DebtorFullName1 = debtors[0].FirstName + " " + debtors[0].LastName;
                model.DebtorIDNum1 = debtors[0].AuthenticationId;

            }

            if (debtors.Count() > 1)
            {

                model.DebtorFullName1 = debtors[1].FirstName + " " + debtors[1].LastName;
                model.DebtorIDNum1 = debtors[1].AuthenticationId;

            }

            // The date comes from the local clock, formatted as day/month/year with a four-digit
            // year.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.FullName = caseModel.AttorneyPower.Name;
            model.Arguments.IDLawyer = caseModel.AttorneyPower.IdentityNumber;

            return model;
        }

    }
}
