/*
 * Returns a P211 view model for motion 122 holding just the base motion's header, asker and
 * predicate. Unlike the other builders here, it takes a plain string parameter instead of the UI
 * motion model.
 */
using System;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionTransferToOtherUnit
    {
        public object InsertPdfP211_122(ObroRix.ViewModel.BaseMotion baseModel,
                                         string AttorneyPowerName)
        {           

            var model = new ObroRix.ViewModel.P211
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion122 = true
                
            };

            return model;
        }
    }
}
