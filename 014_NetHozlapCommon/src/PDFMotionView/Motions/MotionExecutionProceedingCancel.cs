/*
 * Returns a new P214 that carries the base model's header, asker and predicate, with IsMotion62
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionExecutionProceedingCancel
    {
        public dynamic InsertPdfP214_62(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P214
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion62 = true,
            };
        }
    }
}
