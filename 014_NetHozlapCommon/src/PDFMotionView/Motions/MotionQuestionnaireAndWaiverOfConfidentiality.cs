/*
 * Fills a P529 model with flat fields instead of the nested header, asker and predicate: case
 * number and unit name from the header, and the predicate's city, ID, phone, street and joined
 * full name. The attorney's name and identity number and today's date go into the arguments.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionQuestionnaireAndWaiverOfConfidentiality
    {
        public dynamic InsertPdfP529(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            // FullName joins the first name and last name with one space. For example, "A" and "B"
            // become "A B".
            P529 currentViewModel = new P529
            {
                CaseNum = baseModel.Header.CaseNum,
                UnitName = baseModel.Header.UnitName,
                City = baseModel.Predicate.City,
                IdNum = baseModel.Predicate.IdNum,
                PhoneNumber = baseModel.Predicate.PhoneNumber,
                StreetAndHousedNum = baseModel.Predicate.StreetAndHousedNum,
                FullName = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast,

            };

            currentViewModel.Arguments.FullName = Attorney.AttorneyPower.Name;
            // This is today's local date in day/month/four-digit-year form; the '/' follows the
            // current culture's date separator.
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            currentViewModel.Arguments.IDLawyer = Attorney.AttorneyPower.IdentityNumber;

            return currentViewModel;
        }
    }
}
