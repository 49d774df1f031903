/*
 * Returns a P231 view model for motion 196 holding the base header, asker and predicate, with
 * blank argument text signed with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRevivingCaseDebtor
    {
        public object InsertPdfP231_196(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // Arguments = { ... } writes into the instance P231 creates, so that instance must
            // exist after construction.
            var model = new ObroRix.ViewModel.P231
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion196 = true,

                Arguments =
                {

                    Arguments = string.Empty,
                    Signature = AttorneyPower.AttorneyPower.Name

                }

            };

            return model;
        }

    }
}
