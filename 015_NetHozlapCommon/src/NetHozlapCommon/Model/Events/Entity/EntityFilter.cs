/*
 * Builds an SQL WHERE clause from optional filter values. Each property that is set adds one
 * condition, and the conditions are joined with AND.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;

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
            // Conditions are added in the order of the checks below, which fixes their order in
            // the output.
            List<string> conditions = new List<string>();


            // The columns are EntityDB's; the event dates are those of the entity's row in Events.
            // SqlFilter is not used here.
            if (EventRowID.HasValue)
            {
                conditions.Add("EventRowID = " + EventRowID);
            }

            // A null or empty identifier adds no condition. Any other value is passed through
            // Helper.SqlSafe and then wrapped in single quotes.
            if (!String.IsNullOrEmpty(CaseIdentifier))
                conditions.Add("CaseNumber = '" + Helper.SqlSafe(CaseIdentifier) + "'");
            // Both DateCreated bounds are inclusive (>= and <=), so setting the start and end
            // gives a closed range.
            if (DateEntityStart.HasValue)
                conditions.Add("DateCreated >= '" + Helper.ToMsSqlDateTime(DateEntityStart.Value) + "'");
            if (DateEntityEnd.HasValue)
                conditions.Add("DateCreated <= '" + Helper.ToMsSqlDateTime(DateEntityEnd.Value) + "'");
            // Event dates filter through IN subqueries on Events. Setting both the start and the
            // end adds two separate conditions, and both must hold.
            if (DateEventStart.HasValue)
                conditions.Add("EventRowID IN (SELECT RowID FROM Events WHERE EventDate >= '" + Helper.ToMsSqlDateTime(DateEventStart.Value) + "')");
            if (DateEventEnd.HasValue)
                conditions.Add("EventRowID IN (SELECT RowID FROM Events WHERE EventDate <= '" + Helper.ToMsSqlDateTime(DateEventEnd.Value) + "')");

            // Example: EventRowID = 7 with CaseIdentifier "A" yields "EventRowID = 7 AND
            // CaseNumber = 'A'" if SqlSafe leaves "A" unchanged.
            string whereStatment = String.Join(" AND ", conditions);

            // With nothing set, the result is an empty string rather than a bare "WHERE ".
            if (String.IsNullOrEmpty(whereStatment))
                return "";

            return "WHERE " + whereStatment;
        }
    }
}
