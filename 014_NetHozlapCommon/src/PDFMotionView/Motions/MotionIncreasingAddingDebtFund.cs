/*
 * Returns a P220 view model for motion 101 from the base header, asker and predicate, with blank
 * argument text and the attorney power's name as the signature.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionIncreasingAddingDebtFund
    {
        public object InsertPdfP220_101(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            // Arguments = { ... } sets properties on the existing instance, which P220 must have
            // created for this to succeed.
            var model = new ObroRix.ViewModel.P220
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,

                Arguments =
                {

                    Arguments = string.Empty,
                    Signature = Attorney.AttorneyPower.Name

                }

            };

            return model;
        }

    }
}
