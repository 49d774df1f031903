/*
 * Sitting row holding a database id, sitting type, meeting date and a separate start time string.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiSitting
    {
        public int dbID { get; set; }
        public string SittingType { get; set; }
        public DateTime MeetingDate { get; set; }
        public string StartTime { get; set; }
    }
}
