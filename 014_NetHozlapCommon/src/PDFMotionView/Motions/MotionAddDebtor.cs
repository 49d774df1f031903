/*
 * Returns a P219 view model for motion 100 that holds only the base motion's header, asker and
 * predicate plus the motion flag. The return type is object, so callers must cast it to reach its
 * fields.
 */
using System;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAddDebtor
    {
        public object InsertPdfP219_100(ObroRix.ViewModel.BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            
            var model = new ObroRix.ViewModel.P219
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion100 = true
            };            
            
            return model;
        }
    }
}
