using System;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using NetHameshpatDll.Properties;

namespace NetHameshpatDll
{
    /// <summary>
    /// Base of the court service proxies: each operation sends one request XML string and gets one
    /// reply XML string. When Settings.CourtServerUrl is set, the call goes to that server (same
    /// path) instead of the host in Url.
    /// </summary>
    public abstract class CourtSoapClient : SoapHttpClientProtocol
    {
        protected CourtSoapClient(string url) { Url = url; }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            string server = Settings.Default.CourtServerUrl;
            return base.GetWebRequest(string.IsNullOrEmpty(server) ? uri : new Uri(new Uri(server), uri.AbsolutePath));
        }

        protected string Call(string operation, string xml) => (string)Invoke(operation, new object[] { xml })[0];
    }
}

namespace NetHameshpatDll.WSGetPleaList
{
    [WebServiceBinding(Name = "PleasListSISoap", Namespace = "http://tempuri.org/")]
    public class PleasListSI : CourtSoapClient
    {
        public PleasListSI() : base(Settings.Default.NetHameshpatDll_WSGetPleaList_PleasListSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetPleaList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetPleaList(string xml) => Call("GetPleaList", xml);
    }
}

namespace NetHameshpatDll.WSGetDecisions
{
    [WebServiceBinding(Name = "DecisionSISoap", Namespace = "http://tempuri.org/")]
    public class DecisionSI : CourtSoapClient
    {
        public DecisionSI() : base(Settings.Default.NetHameshpatDll_WSGetDecisions_DecisionSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetDecisionList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetDecisionList(string xml) => Call("GetDecisionList", xml);
        [SoapDocumentMethod("http://tempuri.org/GetProcessList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetProcessList(string xml) => Call("GetProcessList", xml);
    }
}

namespace NetHameshpatDll.WSGetCaseParties
{
    [WebServiceBinding(Name = "CasePartiesSISoap", Namespace = "http://tempuri.org/")]
    public class CasePartiesSI : CourtSoapClient
    {
        public CasePartiesSI() : base(Settings.Default.NetHameshpatDll_WSGetCaseParties_CasePartiesSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetCaseParties", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetCaseParties(string xml) => Call("GetCaseParties", xml);
    }
}

namespace NetHameshpatDll.WSGetCaseSubmissions
{
    [WebServiceBinding(Name = "CaseSubmissionSISoap", Namespace = "http://tempuri.org/")]
    public class CaseSubmissionSI : CourtSoapClient
    {
        public CaseSubmissionSI() : base(Settings.Default.NetHameshpatDll_WSGetCaseSubmissions_CaseSubmissionSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetCaseSubmission", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetCaseSubmission(string xml) => Call("GetCaseSubmission", xml);
    }
}

namespace NetHameshpatDll.WSGetMeetings
{
    [WebServiceBinding(Name = "MeetingSISoap", Namespace = "http://tempuri.org/")]
    public class MeetingSI : CourtSoapClient
    {
        public MeetingSI() : base(Settings.Default.NetHameshpatDll_WSGetMeetings_MeetingSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetSittingsByCaseID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetSittingsByCaseID(string xml) => Call("GetSittingsByCaseID", xml);
    }
}

namespace NetHameshpatDll.WSGetOptionalSubmissions
{
    [WebServiceBinding(Name = "OptionalSubmissionsSISoap", Namespace = "http://tempuri.org/")]
    public class OptionalSubmissionsSI : CourtSoapClient
    {
        public OptionalSubmissionsSI() : base(Settings.Default.NetHameshpatDll_WSGetOptionalSubmissions_OptionalSubmissionsSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetOptionalSubmissions", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetOptionalSubmissions(string xml) => Call("GetOptionalSubmissions", xml);
    }
}

namespace NetHameshpatDll.WSGetDocument
{
    [WebServiceBinding(Name = "DocumentSISoap", Namespace = "http://tempuri.org/")]
    public class DocumentSI : CourtSoapClient
    {
        public DocumentSI() : base(Settings.Default.NetHameshpatDll_WSGetDocument_DocumentSI) { }
        [SoapDocumentMethod("http://tempuri.org/GetDocument", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetDocument(string xml) => Call("GetDocument", xml);
    }
}

namespace NetHameshpatDll.WSCaseFeeCalculate
{
    [WebServiceBinding(Name = "SoftwareCompaniesSISoap", Namespace = "http://tempuri.org/")]
    public class SoftwareCompaniesSI : CourtSoapClient
    {
        public SoftwareCompaniesSI() : base(Settings.Default.NetHameshpatDll_WSCaseFeeCalculate_SoftwareCompaniesSI) { }
        [SoapDocumentMethod("http://tempuri.org/CalcOpenCaseFee", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string CalcOpenCaseFee(string xml) => Call("CalcOpenCaseFee", xml);
        [SoapDocumentMethod("http://tempuri.org/CalcMotionFee", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string CalcMotionFee(string xml) => Call("CalcMotionFee", xml);
    }
}

namespace NetHameshpatDll.WSSystemTableRequest
{
    [WebServiceBinding(Name = "SystemTablesSoap", Namespace = "http://tempuri.org/")]
    public class SystemTables : CourtSoapClient
    {
        public SystemTables() : base(Settings.Default.NetHameshpatDll_WSSystemTableRequest_SystemTables) { }
        [SoapDocumentMethod("http://tempuri.org/GetSystemTable", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetSystemTable(string xml) => Call("GetSystemTable", xml);
    }
}
