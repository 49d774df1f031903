/*
 * Builds the P211 model with IsMotion306 set and the header, asker and predicate copied from the
 * base model; no bank details are read.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionDecisionIntheAbsence
    {
        public dynamic InsertPdfP211_306(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            P211 currentViewModel = new P211
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion306=true,


            };

            // The arguments text is cleared and the attorney's name becomes the signature.
            currentViewModel.Arguments.Arguments = string.Empty;
            currentViewModel.Arguments.Signature = Attorney.AttorneyPower.Name;

            return currentViewModel;
        }
    }
}
