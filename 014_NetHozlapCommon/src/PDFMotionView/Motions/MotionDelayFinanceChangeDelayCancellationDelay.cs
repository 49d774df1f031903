/*
 * Returns a P220 view model for motion 86 built from the base header, asker and predicate, with
 * empty argument text signed with the attorney power's name.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionDelayFinanceChangeDelayCancellationDelay
    {
        public object InsertPdfP220_86(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion Attorney)
        {
            // The Arguments initializer sets fields on the instance P220 already holds, so that
            // instance must be created by P220 itself.
            var model = new ObroRix.ViewModel.P220
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion86 = true,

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
