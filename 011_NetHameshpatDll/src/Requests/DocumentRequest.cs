/*
 * Fetches one document, optionally with its attachments, from the document web service and turns
 * the reply into a DocumentResponse. BuildXMLRequestFile writes a namespaced request holding
 * DocumentID and the GetAttachments text. BuildXMLResponceFile sends that file's text through a
 * proxy prepared by InitWS, releases it with ClearWS, saves the reply and hands it to
 * ReadFromResponceFile. The proxy, the certificate helper and the certificate are meant to live in
 * fields only between InitWS and ClearWS. A failed service call is recorded in LastErr and
 * RefToLastError instead of being thrown, and each signed envelope in the reply is appended to
 * Res.DocumentList.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using NetHameshpatDll.Responses;
using NetHameshpatDll.WSGetDocument;
using System.Security.Cryptography.X509Certificates;

namespace NetHameshpatDll.Requests
{
    public class DocumentRequest : RequestHeader
    {
        /// <summary>
        /// Optional callback; InitWS invokes it with the chosen service URL and a fixed label
        /// before the call.
        /// </summary>
        public ReportPorgress EventReportProgress = null;
        public int DocumentID = 0;
        /// <summary>
        /// Sent as it stands as the text of the GetAttachments element, so it must already be in
        /// the form the service expects; the default is the lowercase word true.
        /// </summary>
        public string GetAttachments = "true";
        /// <summary>
        /// Error description when the web service call fails
        /// </summary>
        public string LastErr = "";
        /// <summary>
        /// The proxy, certificate helper and certificate are set by InitWS and cleared by ClearWS;
        /// outside that span st is null.
        /// </summary>
        private DocumentSI st;
        private CertificateClass cer;
        private X509Certificate Localcert;
        /// <summary>
        /// Replaced by a new DocumentResponse each time ReadFromResponceFile runs.
        /// </summary>
        public DocumentResponse Res;

        public DocumentRequest()
        {
            // RequestId becomes 1 only while it is still 0. UserType is a fixed string and UserId
            // comes from the application settings, the same in all three constructors.
            if (RequestId == 0) RequestId = 1;
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        public DocumentRequest(int documentID)
        {
            this.DocumentID = documentID;
            GetAttachments = "true";
            if (RequestId == 0) RequestId = 1;
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        /// <summary>
        /// get_attachments replaces the default text. A null value here makes BuildXMLRequestFile
        /// throw when it calls ToString on it.
        /// </summary>
        public DocumentRequest(int documentID,string get_attachments)
        {
            this.DocumentID = documentID;
            GetAttachments = get_attachments;
            if (RequestId == 0) RequestId = 1;
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        public override void BuildXMLRequestFile(string Path)
        {
            XmlDocument xdoc = new XmlDocument();
            XmlTextWriter xtextWriter = new XmlTextWriter(Path, System.Text.Encoding.UTF8);
            xtextWriter.Formatting = Formatting.Indented;
            // The root is written in the request namespace, and each element below is created in
            // that same namespace. The saved file therefore declares the namespace once on the
            // root, and the children inherit it.
            xtextWriter.WriteStartElement("GetDocumentRequest", "http://tempuri.org/DocumentRequest.xsd");
            xtextWriter.Close();

            xdoc.Load(Path);
            XmlNode root = xdoc.DocumentElement;

            #region Header
            // An element created without the namespace would be serialized with an empty xmlns and
            // fall outside the request namespace, so every CreateElement call here passes it.
            XmlElement RequestHeader = xdoc.CreateElement("RequestHeader", "http://tempuri.org/DocumentRequest.xsd");
            root.AppendChild(RequestHeader);

            XmlElement RequestId = xdoc.CreateElement("RequestId", "http://tempuri.org/DocumentRequest.xsd");
            RequestHeader.AppendChild(RequestId);
            XmlText text = xdoc.CreateTextNode(this.RequestId.ToString());
            RequestId.AppendChild(text);

            XmlElement UserType = xdoc.CreateElement("UserType", "http://tempuri.org/DocumentRequest.xsd");
            RequestHeader.AppendChild(UserType);
            text = xdoc.CreateTextNode(this.UserType);
            UserType.AppendChild(text);

            // In this request the header element is spelled UserId.
            XmlElement UserID = xdoc.CreateElement("UserId", "http://tempuri.org/DocumentRequest.xsd");
            RequestHeader.AppendChild(UserID);
            text = xdoc.CreateTextNode(this.UserId);
            UserID.AppendChild(text);
            #endregion

            #region Body

            XmlElement RequestData = xdoc.CreateElement("RequestData", "http://tempuri.org/DocumentRequest.xsd");
            root.AppendChild(RequestData);

            XmlElement DocumentID = xdoc.CreateElement("DocumentID", "http://tempuri.org/DocumentRequest.xsd");
            RequestData.AppendChild(DocumentID);
            text = xdoc.CreateTextNode(this.DocumentID.ToString());
            DocumentID.AppendChild(text);

            XmlElement GetAttachments = xdoc.CreateElement("GetAttachments", "http://tempuri.org/DocumentRequest.xsd");
            RequestData.AppendChild(GetAttachments);
            text = xdoc.CreateTextNode(this.GetAttachments.ToString());
            GetAttachments.AppendChild(text);
            #endregion


            // Save writes the full tree back over the skeleton at the same path.
            xdoc.Save(Path);
        }

        public void InitWS()
        {
            // Each InitWS call builds a fresh proxy and loads the certificate again; any earlier
            // proxy in st is simply replaced.
            this.st = new DocumentSI();
            this.cer = new CertificateClass();
            this.Localcert = cer.GetCertificate();
            this.st.PreAuthenticate = true;
            this.st.AllowAutoRedirect = true;
            // The tick count gives this proxy its own connection group, so its HTTP connections
            // are not shared with other proxies.
            this.st.ConnectionGroupName = DateTime.Now.Ticks.ToString();
            this.st.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DocumentSI.asmx";
            // RunAsDemo switches the endpoint to the test host over plain HTTP; otherwise the
            // secure endpoint set just above is used.
            if (RunAsDemo)
            {
                this.st.Url = "http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DocumentSI.asmx";
            }
            // Together the two half-second sleeps add about one second before every call.
            System.Threading.Thread.Sleep(500);
            if (this.EventReportProgress != null)
            {

                // Progress listeners receive the final URL, after the demo switch, plus a fixed
                // label string.
                this.EventReportProgress.Invoke(this.st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");
            }
            // With no certificate available the proxy is still used, only without a client
            // certificate.
            if (Localcert != null)
            {
                this.st.ClientCertificates.Add(Localcert);
            }
            st.PreAuthenticate = true;

            System.Threading.Thread.Sleep(500);
            // 600000 ms is 600 seconds, so a call may wait up to ten minutes before it times out.
            st.Timeout = 600000;
        }

        public void ClearWS()
        {
            // The helper's certificate is reset only when one was loaded, but cer itself is used
            // without a check when its Localcert is cleared, so ClearWS must follow InitWS.
            if ((Localcert != null) && (this.cer.Localcert != null))
            {
                this.cer.Localcert.Reset();
            }
            this.cer.Localcert = null;
            if (this.st != null)
            {
                this.st.Dispose();
            }


            this.st = null;

            GC.Collect();
        }

        public override void BuildXMLResponceFile(string RequestFilePath, string ResponseFilePath)
        {
            
            // RefToLastError is cleared first, so it stays empty after a successful call.
            RefToLastError = "";
            System.IO.FileInfo rf = new FileInfo(RequestFilePath);
            long requestLength = rf.Length;
            FileStream request_fs = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
            StreamReader request_reader = new StreamReader(request_fs);
            // The request file is read whole and sent as a single string.
            string req_txt = request_reader.ReadToEnd();
            request_fs.Close();
            request_fs.Dispose();
            string res_txt="";

            // InitWS runs outside the try, so a failure while loading the certificate or building
            // the proxy throws to the caller instead of being stored in LastErr.
            this.InitWS();

            try
            {
                // Only the service call is guarded. Its exception message goes into LastErr and
                // RefToLastError, and the method returns with no response file written and Res
                // unchanged.
                res_txt = this.st.GetDocument(req_txt);
            }
            catch (Exception ex)
            {

                LastErr = ex.Message;
                RefToLastError = this.LastErr;
                ResponseFilePath = "";
                return;
            }
            
            // ClearWS is reached only after a successful call.
            this.ClearWS();
            
                string createText = res_txt;
                string justFileName = Path.GetFileName(ResponseFilePath);
                // FileMode.Create replaces any earlier response at this path.
                FileStream fs = new FileStream(ResponseFilePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(createText);
                sw.Close();
                fs.Close();
                fs.Dispose();

                if (System.IO.File.Exists(ResponseFilePath))
                {
                    // Parsing starts after the writer is closed, so the whole reply is on disk.
                    this.ReadFromResponceFile(ResponseFilePath);
                    return;
                }
                else
                {
                    ResponseFilePath = "";
                }
        }
        

        public override void ReadFromResponceFile(string ResponseFile)
        {
            Res = new DocumentResponse();
            // Ignoring whitespace lets the Read after a start tag land straight on its text node.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(ResponseFile, settings);
            while (reader.Read())
            {
                // Fields are matched by lower-cased name wherever they appear. Self-closing
                // elements are skipped, so the matching fields in Res keep their defaults.
                if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                {
                    switch (reader.Name.ToLower())
                    {
                        case "errordescription":
                            reader.Read();
                            // When the node after a start tag is not text, for example a child
                            // element, the field is left unset.
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            Res.ErrorDescription = reader.Value;
                            break;

                        case "messageid":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            string MessageId = reader.Value;
                            // ErrorID is taken only when MessageId has text.
                            if (MessageId != null && MessageId != "") Res.ErrorID = reader.Value;
                            break;

                        case "documentid":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            // int.Parse throws on text that is not a whole number, and the
                            // exception leaves this method.
                            Res.DocumentID = int.Parse(reader.Value);
                            break;

                        case "documentdesc":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            Res.DocumentDesc = reader.Value;
                            break;

                        case "documenttype":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            Res.DocumentType = int.Parse(reader.Value);
                            break;

                        case "includeddate":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            // DateTime.Parse reads the text using the current culture; text it
                            // cannot parse throws.
                            Res.IncludedDate = DateTime.Parse(reader.Value);
                            break;

                        case "applicantname":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            Res.ApplicantName = reader.Value;
                            break;

                        case "fileurl":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            Res.FileURL = reader.Value;
                            break;

                        case "isattachment":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            // Boolean.Parse accepts true or false in any letter case; other text
                            // throws.
                            Res.isAttachment = Boolean.Parse(reader.Value);
                            break;

                        case "documentenvelope":
                            // Each DocumentEnvelope start tag gets its own new Document_Envelope,
                            // so several envelopes in one reply become several list entries.
                            Document_Envelope d = new Document_Envelope();
                            reader.Read();
                            // The inner loop moves forward until it reaches a node named
                            // DocumentEnvelope, which is this envelope's own end tag.
                            while (reader.Name.ToLower() != "documentenvelope")
                            {
                                if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                {
                                    // Child names are matched case-insensitively. A matched
                                    // child's text is copied as a plain string, with no parsing,
                                    // into the property of d with the same name.
                                    switch (reader.Name.ToLower())
                                    {
                                        case "signaturepackage":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.SignaturePackage = reader.Value;
                                            break;

                                        case "signature":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.Signature = reader.Value;
                                            break;

                                        case "signedinfo":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.SignedInfo = reader.Value;
                                            break;

                                        case "signaturevalue":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.SignatureValue = reader.Value;
                                            break;

                                        case "keyinfo":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.KeyInfo = reader.Value;
                                            break;

                                        case "object":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.Object = reader.Value;
                                            break;

                                        case "documentoriginname":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.DocumentOriginName = reader.Value;
                                            break;

                                        case "documentextension":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.DocumentExtension = reader.Value;
                                            break;

                                        case "documentcreationdate":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            // The creation date is kept as raw text and is not
                                            // parsed, unlike IncludedDate above.
                                            d.DocumentCreationDate = reader.Value;
                                            break;

                                        case "documentcontent":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            // The content is stored exactly as the element's text,
                                            // with no decoding.
                                            d.DocumentContent = reader.Value;
                                            break;

                                        case "certificate":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.Certificate = reader.Value;
                                            break;

                                        case "subject":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.Subject = reader.Value;
                                            break;

                                        case "issuer":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.Issuer = reader.Value;
                                            break;

                                        case "certbase64":
                                            reader.Read();
                                            if (reader.NodeType != XmlNodeType.Text)
                                                break;
                                            d.CertBase64 = reader.Value;
                                            break;
                                    }
                                }
                                // This moves one node per pass. After a value has been read, it
                                // lands on that field's end tag, which the next pass steps over.
                                reader.Read();
                            }

                            if (d != null) Res.DocumentList.Add(d);
                            // The outer loop's next read steps past the closing DocumentEnvelope
                            // tag, so an envelope right after this one is still read.
                            break;
                    }
                }
            }

            reader.Close();
        }
    }
}
