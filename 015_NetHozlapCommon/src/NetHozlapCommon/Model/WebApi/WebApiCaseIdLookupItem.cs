/*
 * Lookup pair linking a DbId to a case id, both integers.
 */
namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiCaseIdLookupItem
    {
        public int DbId { get; set; }
        public int TelveraCaseId { get; set; }
    }
}
