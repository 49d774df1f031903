/*
 * Event row holding a row id, arrival, event and download times, case number and description,
 * event text, an integer event type and a unit id.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiEvent
    {
        public int RowID { get; set; }
        public DateTime DateArrived { get; set; }
        public DateTime EventDate { get; set; }
        public DateTime DateDownloaded { get; set; }
        public string CaseNumber { get; set; }
        public string CaseDescription { get; set; }
        public string Description { get; set; }
        public int EventType { get; set; }
        public int UnitId { get; set; }
    }
}
