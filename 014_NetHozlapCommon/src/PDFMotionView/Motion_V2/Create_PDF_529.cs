/*
 * Flattens the header and predicate of the base motion into a P529 form model and adds the
 * attorney's name and identity number from the UI model. The asker is not used.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_529
    {
        public object InsertPdfP529(ObroRix.ViewModel.BaseMotion baseModel,
            NetHozlapCommon.UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
     
            // FullName joins the first and last name with one space. A null part adds nothing, so
            // if both parts are null the result is a single space.
            return new P529
            {
                 CaseNum=baseModel.Header.CaseNum,
                 UnitName=baseModel.Header.UnitName,
                 City=baseModel.Predicate.City,
                 IdNum=baseModel.Predicate.IdNum,
                  PhoneNumber=baseModel.Predicate.PhoneNumber,
                    StreetAndHousedNum=baseModel.Predicate.StreetAndHousedNum,
                    FullName=baseModel.Predicate.NameFirst+" "+baseModel.Predicate.NameLast,
                Arguments =
                {
                    FullName = Attorney.AttorneyPower.Name,
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    IDLawyer = Attorney.AttorneyPower.IdentityNumber

                }
            };

        }
    }
}
