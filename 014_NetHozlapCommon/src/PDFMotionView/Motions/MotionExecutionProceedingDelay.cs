/*
 * Returns a new P214 that carries the base model's header, asker and predicate, with IsMotion61
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionExecutionProceedingDelay
    {
        public dynamic InsertPdfP214_61(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P214
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion61 = true,

            };
        }
    }
}
