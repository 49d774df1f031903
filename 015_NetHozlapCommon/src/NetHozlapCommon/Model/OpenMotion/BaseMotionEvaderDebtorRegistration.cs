/*
 * Evader-debtor registration holds only a personal-delivery flag, stored as an int that defaults
 * to 0.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionEvaderDebtorRegistration
    {
        public int IsPersonalDelivery { get; set; }
    }
}
