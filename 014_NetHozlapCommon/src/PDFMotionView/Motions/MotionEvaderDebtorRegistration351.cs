/*
 * Same P333 construction as motion 350, but raising IsMotion351; the three parts are copied from
 * the base model and nothing is written into Arguments.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionEvaderDebtorRegistration351
    {
        public object InsertPdf333_351(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P333()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion351 = true,
            };
            return Motion;
        }
    }
}
