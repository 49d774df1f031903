/*
 * Returns a new P212 that carries the base model's header, asker and predicate, with IsMotion159
 * set.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionSummitDebtorForInvestigation
    {
        public dynamic InsertPdfP212_159(BaseMotion baseModel, string AttorneyPowerName)
        {
            return  new P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion159 = true,

            };
        }
    }
}
