/*
 * Holds one debtor's details for a motion payload: a delivery flag and a nested details node,
 * which in turn owns an address node. Both nested nodes are created by field initializers, so they
 * are never null on a new instance and callers can set their members directly.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionAdditionDebtor
    {
        public DebtorDetailsNode DebtorDetails = new DebtorDetailsNode();

        public string IsPersonalDelivery { get; set; }


        public class DebtorDetailsNode
        {
            public int AuthenticationTypeID { get; set; }

            public string LegalEntityNumber { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }

            public DebtorAddressNode DebtorAddress = new DebtorAddressNode();

            public class DebtorAddressNode
            {
                public string StreetAndBuilding { get; set; }

                public string CityID { get; set; }

                public string ZipCode { get; set; }

                public string AddressDesc { get; set; }

                /// <summary>
                /// This flag is text here, while the debt-claim address keeps the same flag as a
                /// bool.
                /// </summary>
                public string IsTerritories { get; set; }
            }
        }
    }
}
