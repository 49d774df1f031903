/*
 * Builds the P225 model from the base model's header, asker and predicate. It marks the asker as
 * official receiver and stamps today's date and the attorney's name into the arguments.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionPrimaryReceiverReport
    {
        public dynamic InsertPdfP225(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            P225 currentViewModel = new P225 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate

            };

            // The flag is set on the Asker object that the new model holds, after that object is
            // assigned from the base model.
            currentViewModel.Asker.IsOfficialReciever = true;
            // The date comes from DateTime.Now (local time) and uses two-digit day, two-digit
            // month and four-digit year. In a .NET custom format the '/' is the current culture's
            // date separator.
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            currentViewModel.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            return currentViewModel;
        }
    }
}
