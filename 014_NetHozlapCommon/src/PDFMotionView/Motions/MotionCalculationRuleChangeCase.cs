/*
 * Builds a P220 view model for motion 104 from the base motion, then leaves the argument text
 * empty and signs it with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionCalculationRuleChangeCase
    {
        public object InsertPdfP220_104(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            var model = new ObroRix.ViewModel.P220
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion104 = true

            };


            // These lines write into the Arguments object already present on the new model; they
            // do not create it.
            model.Arguments.Arguments = string.Empty;
            model.Arguments.Signature = Attorney.AttorneyPower.Name;

            return model;
        }

    }
}
