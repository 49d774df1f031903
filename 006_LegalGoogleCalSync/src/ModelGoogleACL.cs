namespace LegalGoogleCalSync
{
    /// <summary>
    /// The pair of keys read from the host (the NetSync user name and password).
    /// </summary>
    public class ModelGoogleACL
    {
        public string Key1 { get; set; }
        public string Key2 { get; set; }
    }
}
