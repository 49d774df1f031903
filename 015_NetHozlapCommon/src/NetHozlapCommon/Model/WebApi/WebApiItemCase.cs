namespace NetHozlapCommon.Model.WebApi
{
    /// <summary>
    /// A short case item for lists, keyed by TelveraCaseId.
    /// </summary>
    public class WebApiItemCase
    {
        public int TelveraCaseId { get; set; }
        public string CaseNumber { get; set; }
        public string DebtorCreditorNames { get; set; }
    }
}
