/*
 * Case summary row with a row id, case number and description, creation time and entity count.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class LegalWebCaseEvents
    {
        public int RowID { get; set; }
        public string CaseNumber { get; set; }
        public string CaseDescription { get; set; }
        public DateTime DateCreated { get; set; }
        public int EntityCount { get; set; }
    }
}
