/*
 * Builds a P223 model from the base model's Header, Asker and Predicate only; no flag, date or
 * signer name is set.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionAddingAssetOfCase
    {
        public object InsertPdfP223(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P223
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
            };
            return Motion;
        }
    }
}
