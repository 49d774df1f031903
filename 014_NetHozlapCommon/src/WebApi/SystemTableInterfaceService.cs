// SOAP client of the court's system-table service that TableTasks calls; URL from the setting "SystemTableServiceUrl".
using System.Web.Services;
using System.Web.Services.Protocols;

namespace NetHozlapCommon.NhSystemTables
{
    [WebServiceBinding(Name = "SystemTableInterfaceServiceSoap", Namespace = "http://tempuri.org/")]
    public class SystemTableInterfaceService : SoapHttpClientProtocol
    {
        public static string ServiceUrl = System.Configuration.ConfigurationManager.AppSettings["SystemTableServiceUrl"] ?? "http://127.0.0.1:8085/SystemTables.asmx";

        public SystemTableInterfaceService() { Url = ServiceUrl; }

        [SoapDocumentMethod]
        public string GetResponse(string request, string signature, int messageType) => (string)Invoke("GetResponse", new object[] { request, signature, messageType })[0];
    }
}
