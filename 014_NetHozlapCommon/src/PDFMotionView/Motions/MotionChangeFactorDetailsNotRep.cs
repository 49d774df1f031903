/*
 * Returns a P219 view model for motion 307 with the base motion's header, asker and predicate,
 * empty argument text, and the attorney power's name as the signature.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionChangeFactorDetailsNotRep
    {
        public object InsertPdfP219_307(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            // The nested Arguments initializer sets properties on the object the P219 constructor
            // already created, so that object must not be null.
            var model = new ObroRix.ViewModel.P219
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion307 = true,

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
