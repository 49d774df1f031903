/*
 * Builds a P218 model for motion 309 from the base model's three parts. It sets an empty Arguments
 * text and the attorney-power name as Signature on the existing Arguments object, with no creation
 * date.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionBillingLoyalReceiverDebtVerse
    {
        public object InsertPdfP218_309(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var Motion = new P218
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion309 = true,
                Arguments = { Arguments = string.Empty, Signature = AttorneyPower.AttorneyPower.Name }
            };

            return Motion;
        }
    }
}
