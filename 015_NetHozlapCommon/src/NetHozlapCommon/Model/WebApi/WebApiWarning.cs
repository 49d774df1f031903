/*
 * Warning record holding an id, HTML body, case id, delivery mode and date, transmission status
 * text, result and numeric status id, and party names.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiWarning
    {
        public int ID { get; set; }
        public string Html { get; set; }
        public string CaseHozlapID { get; set; }
        public string DeliveryMode { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string TransmissionStatus { get; set; }
        public string TransmissionResult { get; set; }
        public int TransmissionStatusID { get; set; }
        public string DebtorCreditorNames { get; set; }
    }
}
