/*
 * Cancel motion with an int flag for cancelling all limitations and the shared limitations node.
 * The constructor creates that node, so its list is ready to fill.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionLimitUnlimitedDebtorCancel
    {
        public BaseMotionLimitUnlimitedDebtorCancel()
        {
            LimitedDebtorLimitations = new LimitedDebtorLimitationsNode();
        }

        public int CancelAllDebtorLimitations { get; set; }

        public LimitedDebtorLimitationsNode LimitedDebtorLimitations { get; set; }
    }
}
