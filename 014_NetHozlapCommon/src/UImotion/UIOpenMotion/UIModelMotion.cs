/*
 * Bundles the current case, its creditor and debtor parties, and the attorney power into one
 * settable object.
 */
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public class UIModelMotion
    {

        public TelveraCase CurrentCase { get; set; }
        public TelveraCaseParty Creditor { get; set; }

        public TelveraCaseParty Debtor { get; set; }
        public TelveraAttorneyPower AttorneyPower { get; set; }

    }
}
