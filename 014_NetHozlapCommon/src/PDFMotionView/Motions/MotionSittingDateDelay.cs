/*
 * Returns a new P212 that carries the base model's header, asker and predicate, with IsMotion112
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionSittingDateDelay
    {
        public dynamic InsertPdfP212_112(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion112 = true,

            };
        }
    }
}
