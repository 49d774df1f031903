/*
 * Carries an information order identifier with a departure date and an arrival date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class InOutInfoData
    {
        /// <summary>
        /// A string, matching OrderId on InformationOrder and its reply records.
        /// </summary>
        [Display(Name = "מספר צו מידע")]
        public string OrderId;

        [Display(Name = "תאריך יציאה")]
        public DateTime DepartureDate;

        [Display(Name = "תאריך כניסה")]
        public DateTime ArrivalDate;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
