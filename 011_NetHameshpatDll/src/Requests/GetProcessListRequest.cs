/*
 * Sends a process-list query for one court case to a SOAP service and turns the reply into a list
 * of entity records. A caller writes the request file with BuildXMLRequestFile, passes its path
 * and a response path to BuildXMLResponceFile, then calls ReadFromResponceFile on the response
 * path to fill Res. The case fields from RequestHeader2 and the CaseType code decide which case
 * identification block is written. BuildXMLResponceFile creates the service client with InitWS and
 * tears it down with ClearWS around its one call, and the st, cer and Localcert fields hold that
 * client and its certificate in between.
 */
namespace NetHameshpatDll.Requests
{
    using NetHameshpatDll.Responses;
    using System;
    using System.IO;
    using System.Threading;
    using System.Xml;
    public class GetProcessListRequest : RequestHeader2, IDisposable
    {
        /// <summary>
        /// Optional callback. When it is set, both InitWS overloads call it with the service URL
        /// and a fixed label before the call is made.
        /// </summary>
        public ReportPorgress EventReportProgress;
        /// <summary>
        /// Service client, either created or taken over by an InitWS overload, and released by
        /// ClearWS or Dispose.
        /// </summary>
        private NetHameshpatDll.WSGetDecisions.DecisionSI st;
        /// <summary>
        /// Supplies the client certificate. Localcert holds what GetCertificate returned; when that
        /// is null, no certificate is attached to the client.
        /// </summary>
        private CertificateClass cer;
        private System.Security.Cryptography.X509Certificates.X509Certificate Localcert;
        public int DocumentTypeID;
        public int IsSubmittedWithinMotionOrPlea;
        public GetProcessListResponse Res;

        /// <summary>
        /// Releases the client and certificate and drops the callback. The null checks let it run
        /// after ClearWS has already cleared st, or when InitWS was never called.
        /// </summary>
        public void Dispose()
        {
            this.EventReportProgress = null;
            if (this.st != null)
                this.st.Dispose();
            if (this.Localcert != null)
                this.Localcert.Dispose();
            this.st = null;
            this.cer = null;
            this.Localcert = null;
        }

        /// <summary>
        /// RequestId is an int that starts at 0, so it becomes 1. UserType and UserId keep the
        /// values from the RequestHeader2 field initializers, and CaseType stays 0.
        /// </summary>
        public GetProcessListRequest()
        {
            if (this.RequestId == 0)
                this.RequestId = 1;
        }

        /// <summary>
        /// Identifies the case by a single ID: CaseType 0 makes BuildXMLRequestFile write only a
        /// CaseID element.
        /// </summary>
        public GetProcessListRequest(string caseID)
        {
            this.CaseID = caseID;
            if (this.RequestId == 0)
                this.RequestId = 1;
            this.UserType = "תז";
            this.UserId = NetHameshpatDll.Properties.Settings.Default.UserID;
            this.CaseType = 0;
        }

        /// <summary>
        /// The four strings are read by position. With isNewType they become numerator group,
        /// number, month and year (CaseType 1); otherwise they become previous court, case type,
        /// year and number (CaseType 2). For example, (a, b, c, d, false) sets PreviousCourtID to a
        /// and PreviousCaseNumber to d.
        /// </summary>
        public GetProcessListRequest(string x1, string x2, string x3, string x4, bool isNewType)
        {
            if (isNewType)
            {
                this.NumeratorGroupID = x1;
                this.CaseNumber = x2;
                this.CaseMonth = x3;
                this.CaseYear = x4;
                this.CaseType = 1;
            }
            else
            {
                this.PreviousCourtID = x1;
                this.PreviousCaseTypeID = x2;
                this.PreviousCaseYear = x3;
                this.PreviousCaseNumber = x4;
                this.CaseType = 2;
            }
            if (this.RequestId == 0)
                this.RequestId = 1;
            this.UserType = "תז";
            this.UserId = NetHameshpatDll.Properties.Settings.Default.UserID;
        }

        /// <summary>
        /// First writes only an empty root element through XmlTextWriter and closes it so the file
        /// exists. It then reloads that file into an XmlDocument, appends the RequestHeader and
        /// RequestData children, and saves over the same file.
        /// </summary>
        public override void BuildXMLRequestFile(string filename)
        {
            XmlDocument xmlDocument1 = new XmlDocument();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
            xmlTextWriter.WriteStartElement("GetProcessListRequest");
            xmlTextWriter.Close();
            xmlDocument1.Load(filename);
            XmlNode documentElement = xmlDocument1.DocumentElement;
            XmlElement element1 = xmlDocument1.CreateElement("RequestHeader");
            documentElement.AppendChild(element1);
            XmlElement element2 = xmlDocument1.CreateElement("RequestId");
            element1.AppendChild(element2);
            XmlText textNode1 = xmlDocument1.CreateTextNode(this.RequestId.ToString());
            element2.AppendChild(textNode1);
            XmlElement element3 = xmlDocument1.CreateElement("UserType");
            element1.AppendChild(element3);
            XmlText textNode2 = xmlDocument1.CreateTextNode(this.UserType);
            element3.AppendChild(textNode2);
            XmlElement element4 = xmlDocument1.CreateElement("UserId");
            element1.AppendChild(element4);
            XmlText textNode3 = xmlDocument1.CreateTextNode(this.UserId);
            element4.AppendChild(textNode3);
            XmlElement element5 = xmlDocument1.CreateElement("RequestData");
            documentElement.AppendChild(element5);
            XmlElement element6 = xmlDocument1.CreateElement("CaseIdentification");
            element5.AppendChild(element6);
            // Only one of the three blocks below can match; a CaseType other than 0, 1 or 2 leaves
            // CaseIdentification empty. Each value goes through ToString, so a null field in the
            // chosen block throws NullReferenceException, and the file then holds only the empty
            // root written above.
            if (this.CaseType == 0)
            {
                XmlElement element7 = xmlDocument1.CreateElement("CaseID");
                element6.AppendChild(element7);
                XmlText textNode4 = xmlDocument1.CreateTextNode(this.CaseID.ToString());
                element7.AppendChild(textNode4);
            }
            if (this.CaseType == 1)
            {
                XmlElement element7 = xmlDocument1.CreateElement("NewCaseIdentification");
                element6.AppendChild(element7);
                XmlElement element8 = xmlDocument1.CreateElement("NumeratorGroupID");
                element7.AppendChild(element8);
                XmlText textNode4 = xmlDocument1.CreateTextNode(this.NumeratorGroupID.ToString());
                element8.AppendChild(textNode4);
                XmlElement element9 = xmlDocument1.CreateElement("CaseNumber");
                element7.AppendChild(element9);
                XmlText textNode5 = xmlDocument1.CreateTextNode(this.CaseNumber.ToString());
                element9.AppendChild(textNode5);
                XmlElement element10 = xmlDocument1.CreateElement("CaseMonth");
                element7.AppendChild(element10);
                XmlText textNode6 = xmlDocument1.CreateTextNode(this.CaseMonth.ToString());
                element10.AppendChild(textNode6);
                XmlElement element11 = xmlDocument1.CreateElement("CaseYear");
                element7.AppendChild(element11);
                XmlText textNode7 = xmlDocument1.CreateTextNode(this.CaseYear.ToString());
                element11.AppendChild(textNode7);
            }
            if (this.CaseType == 2)
            {
                XmlElement element7 = xmlDocument1.CreateElement("OldCaseIdentification");
                element6.AppendChild(element7);
                XmlElement element8 = xmlDocument1.CreateElement("PreviousCourtID");
                element7.AppendChild(element8);
                XmlText textNode4 = xmlDocument1.CreateTextNode(this.PreviousCourtID.ToString());
                element8.AppendChild(textNode4);
                XmlElement element9 = xmlDocument1.CreateElement("PreviousCaseTypeID");
                element7.AppendChild(element9);
                XmlText textNode5 = xmlDocument1.CreateTextNode(this.PreviousCaseTypeID.ToString());
                element9.AppendChild(textNode5);
                XmlElement element10 = xmlDocument1.CreateElement("PreviousCaseYear");
                element7.AppendChild(element10);
                XmlText textNode6 = xmlDocument1.CreateTextNode(this.PreviousCaseYear.ToString());
                element10.AppendChild(textNode6);
                XmlElement element11 = xmlDocument1.CreateElement("PreviousCaseNumber");
                element7.AppendChild(element11);
                XmlText textNode7 = xmlDocument1.CreateTextNode(this.PreviousCaseNumber.ToString());
                element11.AppendChild(textNode7);
            }
            xmlDocument1.Save(filename);
        }

        /// <summary>
        /// Adopts a client built elsewhere instead of creating one. stRef must be a DecisionSI or
        /// the cast throws InvalidCastException. No certificate is loaded here, so cer and
        /// Localcert stay as they were.
        /// </summary>
        public void InitWS(object stRef)
        {
            this.st = (NetHameshpatDll.WSGetDecisions.DecisionSI)stRef;
            if (EventReportProgress != null)
            {
                EventReportProgress(st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");
            };
        }

        /// <summary>
        /// Builds a fresh client for the single call that BuildXMLResponceFile makes.
        /// </summary>
        public void InitWS()
        {
            this.st = new NetHameshpatDll.WSGetDecisions.DecisionSI();
            this.cer = new CertificateClass();
            this.Localcert = this.cer.GetCertificate();
            this.st.PreAuthenticate = true;
            // The tick count gives each client its own connection group name, so its connections
            // are not pooled with those of other clients.
            this.st.ConnectionGroupName = System.DateTime.Now.Ticks.ToString();
            this.st.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DecisionSI.asmx";
            // RunAsDemo switches the endpoint to the test service.
            if (this.RunAsDemo)
                this.st.Url = "http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DecisionSI.asmx";
            Thread.Sleep(500);
            if (this.EventReportProgress != null)
                this.EventReportProgress(this.st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");
            // With no certificate, the call goes out without a client certificate.
            if (this.Localcert != null)
                this.st.ClientCertificates.Add(this.Localcert);
            this.st.PreAuthenticate = true;
            Thread.Sleep(500);
            // 600000 ms is ten minutes before the call times out.
            this.st.Timeout = 600000;
        }

        /// <summary>
        /// Expects the state left by InitWS(): it dereferences cer and st without null checks, so
        /// it throws NullReferenceException when called after the InitWS(object) overload or a
        /// second time. It ends by forcing a garbage collection.
        /// </summary>
        public void ClearWS()
        {
            if (this.Localcert != null)
                this.cer.Localcert.Reset();
            this.cer.Localcert = null;
            this.cer = null;
            this.st.Dispose();
            this.st = null;
            GC.Collect();
        }

        /// <summary>
        /// Reads the request file as text, sends it through GetProcessList, and writes the reply
        /// text to ResponseFilePath, replacing any existing file. ResponseFilePath is passed by ref
        /// but never reassigned. Res is not filled here, so ReadFromResponceFile must be called on
        /// the response path afterwards.
        /// </summary>
        public override void BuildXMLResponceFile(string RequestFilePath, ref string ResponseFilePath)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(RequestFilePath);
                long length = fileInfo.Length;
                FileStream fileStream = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
                string str1 = new StreamReader(fileStream).ReadToEnd();
                fileStream.Close();
                fileStream.Dispose();
                this.InitWS();
                string str2 = this.st.GetProcessList(str1);
                this.ClearWS();
                Path.GetFileName(ResponseFilePath);
                FileStream fileStream1 = new FileStream(ResponseFilePath, FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fileStream1);
                streamWriter.Write(str2);
                streamWriter.Close();
                fileStream1.Close();
                fileStream1.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, from reading the file through the service call to writing the
                // reply, is caught and only recorded here, for example
                // "{GetProcessListRequest.BuildXmlReponseFile} <message> {<service URL>}". The URL
                // part is empty when no client exists. Callers must check LastError. When the call
                // itself fails, ClearWS does not run and st keeps the client until Dispose.
                this.LastError = "{GetProcessListRequest.BuildXmlReponseFile} " + ex.Message + " {" + (this.st != null ? this.st.Url : "") + "}";
            }
        }

        /// <summary>
        /// Scans the whole reply in one forward pass. Any messageid node with non-empty text sets
        /// Res.ErrorID, and a later one overwrites an earlier one. Each entitydata element yields
        /// one EntityData appended to Res.EntityDataList. Parse failures are not caught, so a
        /// malformed number, date or boolean throws and leaves Res partly filled.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {
            this.Res = new GetProcessListResponse();
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreWhitespace = true;
            XmlReader xmlReader = XmlReader.Create(ResponseFile, xmlReaderSettings);
            while (xmlReader.Read())
            {
                if (xmlReader.Name.ToLower() == "messageid")
                {
                    // Steps onto the child node. Only a text child is taken, so an empty element
                    // leaves ErrorID unchanged.
                    xmlReader.Read();
                    if (xmlReader.NodeType == XmlNodeType.Text)
                    {
                        string str = xmlReader.Value;
                        if (str != null && str != "")
                            this.Res.ErrorID = xmlReader.Value;
                    }
                }
                if (xmlReader.Name.ToLower() == "entitydata")
                {
                    GetProcessListResponse.EntityData entityData = new GetProcessListResponse.EntityData();
                    // Reads children until the next node named entitydata, which is this block's
                    // end tag, so the fields of one block do not spill into the next entry.
                    // Elements with other names fall to the default case and are skipped.
                    while (xmlReader.Read() && !(xmlReader.Name.ToLower() == "entitydata"))
                    {
                        // Empty elements have no text child and are skipped, leaving that field at
                        // its default.
                        if (xmlReader.NodeType == XmlNodeType.Element && !xmlReader.IsEmptyElement)
                        {
                            switch (xmlReader.Name.ToLower().ToLower())
                            {
                                case "processgroupid":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.ProcessGroupID = int.Parse(xmlReader.Value);
                                        // continue resumes the inner while loop, not the switch.
                                        continue;
                                    }
                                    continue;
                                case "processnumber":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.ProcessNumber = int.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "entityid":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.EntityID = int.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "entitytype":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.EntityType = int.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "entitydisplayname":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.EntityDisplayName = xmlReader.Value;
                                        continue;
                                    }
                                    continue;
                                case "entitydate":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        // DateTime.Parse uses the current culture, so the same
                                        // date text can parse differently, or fail, on machines
                                        // with other regional settings.
                                        entityData.EntityDate = System.DateTime.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "isprocessopeningentity":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        // bool.Parse accepts only "true" or "false" in any letter
                                        // case; "1" or "0" throws FormatException.
                                        entityData.IsProcessOpeningEntity = bool.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "documentid":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.DocumentID = int.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                case "documenttypeid":
                                    xmlReader.Read();
                                    if (xmlReader.NodeType == XmlNodeType.Text)
                                    {
                                        entityData.DocumentTypeID = int.Parse(xmlReader.Value);
                                        continue;
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }
                    // Added even when none of the known fields appeared, so an empty block gives
                    // an entry with default values.
                    this.Res.EntityDataList.Add(entityData);
                }
            }
            xmlReader.Close();
        }
    }
}
