namespace NetHameshpatDll.Requests
{
    /// <summary>Progress callback of the requests: the text and where it was reported from.</summary>
    public delegate void ReportPorgress(string s, string sender);
}

namespace InternetSignedXML
{
}
