/*
 * Lists cars for an official-receiver motion. It reuses the receiver and security node types from
 * the real-estate receiver model, and all of them are created by field initializers.
 */
using System;
using System.Collections.Generic;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDetailsCarOfficialReceiver
    {
       /// <summary>
       /// Written as a CarList wrapper with one CarDetails element per car. An empty list still
       /// writes the wrapper.
       /// </summary>
       public List<CarDetails> CarList = new List<CarDetails>();

       public class CarDetails
       {
            public String CarNumber { get; set; }

            public String CarType { get; set; }

           public String IsOfficialReceiverAppointed {get;set;}
       }

        public BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode ReceiverDetails = new BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode();

        public BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode ReceiverGuaranteeDetails = new BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode();

        public String AdditionalAttachmentDesc { get; set; }
    }
}
