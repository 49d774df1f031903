/*
 * Returns a P219 view model for motion 111 built from the base header, asker and predicate, with
 * blank argument text signed with the attorney power's name.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionChangeRepresentation
    {
        public object InsertPdfP219_111(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // Arguments = { ... } fills the existing Arguments instance instead of assigning a new
            // one, so the constructor must provide it.
            var model = new ObroRix.ViewModel.P219
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion111 = true,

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
