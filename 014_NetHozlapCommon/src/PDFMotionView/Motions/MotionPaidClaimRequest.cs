/*
 * Returns a P218 view model for motion 119 carrying the base header, asker and predicate, plus
 * blank argument text signed with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionPaidClaimRequest
    {
        public object InsertPdfP218_119(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // The nested initializer writes into the Arguments object that P218 creates itself, so
            // that object must not be null.
            var model = new ObroRix.ViewModel.P218
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion119 = true,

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
