/*
 * Builds the P226 model from the base model's header, asker and predicate. It marks the asker as
 * official receiver and puts the attorney's name and today's date into the arguments.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionSubmissionOfInterimReport
    {
        public dynamic InsertPdfP226_304(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P226 currentViewModel = new P226 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate

            };

            // The flag is set on the Asker object after construction. The date that follows is
            // DateTime.Now formatted dd/MM/yyyy, where '/' is the current culture's date
            // separator.
            currentViewModel.Asker.IsOfficialReciever = true;
            currentViewModel.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");

            return currentViewModel;
        }

    }
}
