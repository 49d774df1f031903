/*
 * Builds the P229 model from the base model's header, asker and predicate. It marks the asker as
 * official receiver and stamps the model with today's date and the attorney's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionSubmissionOfFinalReportReceivership
    {
        public dynamic InsertPdfP229_305(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P229 currentViewModel = new P229 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate

            };

            // The flag is set through the Asker reference the new model holds, after it has been
            // taken from the base model. The date below is local time in dd/MM/yyyy form.
            currentViewModel.Asker.IsOfficialReciever = true;
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            currentViewModel.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            return currentViewModel;
        }
    }
}
