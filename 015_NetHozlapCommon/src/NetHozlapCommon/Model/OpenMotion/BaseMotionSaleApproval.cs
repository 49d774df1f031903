/*
 * Sale approval for a car, given by number and int type, with the purchaser's identity kept flat
 * as text members.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionSaleApproval
    {
        public string CarNumber { get; set; }

        public int CarType { get; set; }

        public String PurchaseAuthenticationTypeID { get; set; }

        public String PurchaserIdentificationNumber { get; set; }

        public String PurchaserFirstName { get; set; }

        public String PurchaserLastName { get; set; }
    }
}
