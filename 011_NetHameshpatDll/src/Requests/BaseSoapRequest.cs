using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace NetHameshpatDll.Requests
{
    class BaseSoapRequest
    {
        public string CallWebService(string url, string soapAction, string xmlBody, X509Certificate localCertificate)
        {
            string tempUrl = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/PleasListSI.asmx";
            string tempSoapAction = "http://tempuri.org/GetPleaList";

            // A null or empty argument keeps the built-in default, so callers can override only
            // the URL or only the action.
            if (!string.IsNullOrEmpty(url))
            {
                tempUrl = url;
            }

            if (!string.IsNullOrEmpty(soapAction))
            {
                tempSoapAction = soapAction;
            }

            // create the XML document containing the SOAP XML
            XmlDocument soapEnvelopeXml = CreateSoapEnvelope(xmlBody);

            // create a web request to the URL of the web service
            HttpWebRequest webRequest = CreateWebRequest(tempUrl, tempSoapAction);

            string soapResult;

            // attach certificate to the request in order to authenticate for the webService if necessary
            if (localCertificate != null)
            {
                X509Certificate2Collection cerCollection = new X509Certificate2Collection();
                cerCollection.Add(localCertificate);
                webRequest.ClientCertificates = cerCollection;
            }

            // These two settings are process-wide on ServicePointManager, so they also apply to
            // every other HTTP connection this process opens afterwards.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // insert the SOAP XML into the webrequest; this opens the connection, so it comes
            // after the certificate and the protocol are set
            InsertSoapEnvelopeIntoWebRequest(soapEnvelopeXml, webRequest);

            // get the response from the webservice, and wait for it
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                // GetResponse throws a WebException on an error status, so this only reads
                // successful replies. They are returned unparsed.
                using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                {
                    soapResult = rd.ReadToEnd();
                }
                return soapResult;
            }
        }

        private HttpWebRequest CreateWebRequest(string url, string action)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Headers.Add("SOAPAction", action);
            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Accept = "text/xml";
            webRequest.Method = "POST";

            return webRequest;
        }

        private XmlDocument CreateSoapEnvelope(string xmlBody)
        {
            XmlDocument soapEnvelopeDocument = new XmlDocument();
            // xmlBody is inserted into the envelope as raw text, so it must already be well-formed
            // XML. LoadXml throws an XmlException otherwise, before any network call is made. A
            // null or empty body gives an empty soap:Body.
            soapEnvelopeDocument.LoadXml($@"
                <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                        <soap:Body>
                            {xmlBody}
                        </soap:Body>
                </soap:Envelope>");

            return soapEnvelopeDocument;
        }

        private void InsertSoapEnvelopeIntoWebRequest(XmlDocument soapEnvelopeXml, HttpWebRequest webRequest)
        {
            // Opening and writing the request stream sends the body. This must finish before
            // GetResponse, because the request's headers and certificates cannot be changed once
            // the stream is open.
            using (Stream stream = webRequest.GetRequestStream())
            {
                soapEnvelopeXml.Save(stream);
            }
        }
    }
}
