/*
 * Builds a P333 form model for motion 350 by copying Header, Asker and Predicate from the base
 * model and raising IsMotion350; no Arguments values are written.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionEvaderDebtorRegistration
    {
        public object InsertPdf333_350(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P333()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion350 = true,
            };
            return Motion;
        }
    }
}
