/*
 * Returns a P218 view model for motion 308 carrying the base header, asker and predicate, plus
 * empty argument text and the attorney power's name as the signature.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionThirdPartyDebtObligationVerse
    {
        public object InsertPdfP218_308(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // The nested initializer fills the Arguments object P218 holds from construction,
            // without replacing it.
            var model = new ObroRix.ViewModel.P218
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion308 = true,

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
