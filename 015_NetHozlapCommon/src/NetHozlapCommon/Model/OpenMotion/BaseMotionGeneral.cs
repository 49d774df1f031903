/*
 * General motion with the debtor's current debt sum, a sub-motion type and a description, all
 * stored as text.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionGeneral
    {
        public String DebtorCurrentDebtSum { get; set; }

        public String SubMotionTypeID { get; set; }

        public String GeneralDesc { get; set; }
    }
}
