/*
 * Returns a P211 view model for motion 302 holding the base motion's header, asker and predicate,
 * with empty argument text signed with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionGivingEffectToAADecisionOfAcompromiseOrArrangement
    {
        public object InsertPdfP211_302(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion attorney)
        {
            // The nested initializer writes Arguments and Signature into the object P211 already
            // holds, without replacing that object.
            var model = new ObroRix.ViewModel.P211
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion302 = true,

                Arguments =
                {

                    Arguments = string.Empty,
                    Signature = attorney.AttorneyPower.Name

                }

            };


            return model;
        }

    }
}
