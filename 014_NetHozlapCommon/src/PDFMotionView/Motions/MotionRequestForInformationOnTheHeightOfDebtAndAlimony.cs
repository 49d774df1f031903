/*
 * Builds the P174 model from the base model's parts, then rewrites the asker's and predicate's
 * street fields so each also begins with its city. It signs the model with the attorney's name and
 * identity number and today's date.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRequestForInformationOnTheHeightOfDebtAndAlimony
    {
        public dynamic InsertPdf174(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            P174 currentViewModel = new P174 
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

            };

            // The city is put in front of the street with one space. For example, city "A" and
            // street "B 5" become "A B 5".
            currentViewModel.Asker.StreetAndHousedNum = baseModel.Asker.City + " " + baseModel.Asker.StreetAndHousedNum;
            // The predicate uses three spaces between the parts, so the same input gives "A   B
            // 5". Both lines read from baseModel, and the model built above holds the same Asker
            // and Predicate references.
            currentViewModel.Predicate.StreetAndHousedNum = baseModel.Predicate.City + "   " + baseModel.Predicate.StreetAndHousedNum;
            
            currentViewModel.Arguments.FullName = Attorney.AttorneyPower.Name;
            // This is the local date in dd/MM/yyyy form; the '/' is the current culture's date
            // separator.
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            currentViewModel.Arguments.IDLawyer = Attorney.AttorneyPower.IdentityNumber;
           
            


            return currentViewModel;
        }
    }
}
