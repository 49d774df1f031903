/*
 * Returns a new P212 that carries the base model's header, asker and predicate, with IsMotion59
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionThirdPartyInvestigation
    {
        public dynamic InsertPdfP212_59(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion59 = true
            };
        }
    }
}
