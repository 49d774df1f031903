using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// מחלקה המייצגת סינון לטבלת EventEntity
    /// </summary>
    public class EntityFilter
    {

        public string CaseIdentifier { get; set; }
        public int? EventRowID { get; set; }
        public DateTime? DateEntityStart { get; set; }
        public DateTime? DateEntityEnd { get; set; }
        public DateTime? DateEventStart { get; set; }
        public DateTime? DateEventEnd { get; set; }
        public string SqlFilter { get; set; }


        /// <summary>
        /// מחזיר WHERE לשאילתה
        /// </summary>
        public string GetWhereStatment()
        {
            // Each condition is a complete SQL fragment. They are joined with AND, so the order of
            // Add calls sets their order in the clause.
            List<string> conditions = new List<string>();


            // EventRowID is the only property that reaches the clause. CaseIdentifier, the date
            // ranges and SqlFilter are not used here.
            if (EventRowID.HasValue)
            {
                // Concatenating the nullable int renders it as its numeric text, for example 42
                // gives "EventRowID = 42".
                conditions.Add("EventRowID = " + EventRowID);
            }

            // With one condition there is no separator. With none, Join returns an empty string.
            string whereStatment = String.Join(" AND ", conditions);

            // With no conditions, the result is an empty string rather than a bare "WHERE ", so
            // callers can append it unconditionally.
            if (String.IsNullOrEmpty(whereStatment))
                return "";

            return "WHERE " + whereStatment;
        }
    }
}
