/*
 * Returns a new P214 that carries the base model's header, asker and predicate; it sets
 * IsEditProcess instead of an IsMotion flag.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionExecutionProceedingRenovation
    {
        public dynamic InsertPdfP214_63(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P214
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsEditProcess = true,

            };
        }
    }
}
