/*
 * Returns a new P220 that carries the base model's header, asker and predicate, with IsMotion102
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionDecreaseDebt
    {
        public dynamic InsertPdfP220_102(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P220
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion102 = true,
            };
        }
    }
}
