/*
 * Returns a P211 view model for motion 988 with the base header, asker and predicate, empty
 * argument text, and the attorney power's name as the signature.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionGeneralRequest
    {
        public object InsertPdfP211_988(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion attorney)
        {
            // Arguments is filled in place by the nested initializer, so P211 must create that
            // object in its constructor.
            var model = new ObroRix.ViewModel.P211
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion988 = true,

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
