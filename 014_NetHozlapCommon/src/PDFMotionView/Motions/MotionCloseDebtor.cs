/*
 * Returns a P214 view model for motion 71 holding the base header, asker and predicate, with empty
 * argument text and the attorney power's name as the signature.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionCloseDebtor
    {
        public object InsertPdfP214_71(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            // Arguments is filled in place by the nested initializer, which relies on P214
            // creating that object during construction.
            var model = new ObroRix.ViewModel.P214
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion71 = true,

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
