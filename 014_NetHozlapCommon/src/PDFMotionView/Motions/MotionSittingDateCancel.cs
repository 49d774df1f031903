/*
 * Returns a new P212 that carries the base model's header, asker and predicate, with IsMotion113
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionSittingDateCancel
    {
        public dynamic InsertPdfP212_113(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion113 = true,

            };
        }
    }
}
