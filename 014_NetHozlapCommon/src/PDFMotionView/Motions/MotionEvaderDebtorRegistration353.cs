/*
 * Another P333 model, this time raising IsMotion353, with Header, Asker and Predicate copied from
 * the base model and no date or signer name set.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionEvaderDebtorRegistration353
    {
        public object InsertPdf333_353(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P333()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion353 = true,
            };
            return Motion;
        }
    }
}
