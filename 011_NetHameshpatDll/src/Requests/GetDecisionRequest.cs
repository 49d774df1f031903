/*
 * Creates a decision-list request file from case identifiers, posts its text to a SOAP proxy that
 * requires a client certificate, stores the raw reply on disk, and reads decision records and the
 * reply's message id from that file. The three public steps chain through files:
 * BuildXMLRequestFile writes the request, BuildXMLResponceFile sends it and writes the reply, and
 * ReadFromResponceFile parses the reply. CaseType, chosen by the constructor, decides whether the
 * request names the case by a single ID, by a new four-part identifier or by an old four-part
 * identifier. InitWS and ClearWS set up and tear down the proxy around the single service call,
 * and errors there are kept in LastError.
 */
using InternetSignedXML;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace NetHameshpatDll.Requests
{
    /// <summary>
    /// Request object for the decisions service. It parses the reply itself.
    /// </summary>
    public class GetDecisionRequest : RequestHeader2
    {
        /// <summary>
        /// InitWS invokes it once with the endpoint URL and a fixed label, if it is set.
        /// </summary>
        public ReportPorgress EventReportProgress;

        /// <summary>
        /// Non-null only between InitWS and ClearWS, or after a failure between them.
        /// </summary>
        WSGetDecisions.DecisionSI st;
        CertificateClass cer;
        /// <summary>
        /// InitWS throws unless this is non-null; ClearWS does not clear it, and Dispose releases
        /// it.
        /// </summary>
        X509Certificate Localcert = null;

        /// <summary>
        /// Created afresh by each ReadFromResponceFile call.
        /// </summary>
        public Responses.GetDecisionResponse Res;

        /// <summary>
        /// Each step is null-guarded, so repeated calls do nothing after the first.
        /// </summary>
        public void Dispose()
        {
            if (EventReportProgress != null) 
            { 
                EventReportProgress = null; 
            }
            
            if (st != null) { st.Dispose(); }
            if (Localcert != null) { Localcert.Dispose(); }

            st = null;
            cer = null;
            Localcert = null;
        }


        /// <summary>
        /// Returns null outside the span between InitWS and ClearWS.
        /// </summary>
        public object GetWebServiceObject()
        {
            return st;
        }

        public GetDecisionRequest()
        {

            // A zero RequestId becomes 1 so the written header does not carry 0; any other value
            // is kept.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
        }



        /// <summary>
        /// CaseType 0: the request carries only a CaseID. UserType is a fixed literal and UserId is
        /// read from application settings.
        /// </summary>
        public GetDecisionRequest(string caseID)
        {
            this.CaseID = caseID;

            if (RequestId == 0)
            {
                RequestId = 1;
            }
            UserType = "תז";

            UserId = Properties.Settings.Default.UserID;

            this.CaseType = 0;
        }

        /// <summary>
        /// Arguments map by position: isNewType true stores NumeratorGroupID, CaseNumber, CaseMonth
        /// and CaseYear with CaseType 1; false stores PreviousCourtID, PreviousCaseTypeID,
        /// PreviousCaseYear and PreviousCaseNumber with CaseType 2. For example, ("7", "100", "5",
        /// "2019", true) puts "100" in CaseNumber.
        /// </summary>
        public GetDecisionRequest(string x1, string x2, string x3, string x4, bool isNewType)
        {
            if (isNewType)
            {
                NumeratorGroupID = x1;
                CaseNumber = x2;
                CaseMonth = x3;
                CaseYear = x4;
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

            if (RequestId == 0)
            {
                RequestId = 1;
            }
            UserType = "תז";

            UserId = Properties.Settings.Default.UserID;
        }


        /// <summary>
        /// Writes a GetDecisionRequest root with an XML declaration, reloads the file as a DOM,
        /// appends RequestHeader and RequestData/CaseIdentification, and saves over the same file.
        /// </summary>
        public override void BuildXMLRequestFile(string filename)
        {

            XmlDocument xmlDoc = new XmlDocument();

            //Required
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);

            writer.Formatting = Formatting.Indented;
            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            //Write Root
            writer.WriteStartElement("GetDecisionRequest");

            // Closing ends the root element and flushes the file so Load sees a complete document.
            writer.Close();
            xmlDoc.Load(filename);


            XmlNode root = xmlDoc.DocumentElement;

            XmlElement xel1 = xmlDoc.CreateElement("RequestHeader");

            root.AppendChild(xel1);
            //Request Id

            XmlElement xel1_1 = xmlDoc.CreateElement("RequestId");

            xel1.AppendChild(xel1_1);

            XmlText xTextRequest_Id = xmlDoc.CreateTextNode(RequestId.ToString());

            xel1_1.AppendChild(xTextRequest_Id);

            //User Type

            XmlElement xel1_2 = xmlDoc.CreateElement("UserType");

            xel1.AppendChild(xel1_2);

            xTextRequest_Id = xmlDoc.CreateTextNode(UserType);

            xel1_2.AppendChild(xTextRequest_Id);

            //User id

            XmlElement xel1_3 = xmlDoc.CreateElement("UserId");

            xel1.AppendChild(xel1_3);

            xTextRequest_Id = xmlDoc.CreateTextNode(UserId);

            xel1_3.AppendChild(xTextRequest_Id);
            //------------------------------------------------------------------------------------------------
            XmlElement xel2 = xmlDoc.CreateElement("RequestData");

            root.AppendChild(xel2);

            XmlElement xel2_1 = xmlDoc.CreateElement("CaseIdentification");

            xel2.AppendChild(xel2_1);

            // Exactly one of these branches applies for CaseType 0, 1 or 2; any other value leaves
            // CaseIdentification empty.
            if (CaseType == 0)
            {

                XmlElement xel2_1_1 = xmlDoc.CreateElement("CaseID");

                xel2_1.AppendChild(xel2_1_1);

                xTextRequest_Id = xmlDoc.CreateTextNode(CaseID.ToString());

                xel2_1_1.AppendChild(xTextRequest_Id);

            }

            if (CaseType == 1)
            {

                XmlElement xel2_1_1 = xmlDoc.CreateElement("NewCaseIdentification");

                xel2_1.AppendChild(xel2_1_1);

                XmlElement xel2_1_2_1 = xmlDoc.CreateElement("NumeratorGroupID");

                xel2_1_1.AppendChild(xel2_1_2_1);

                xTextRequest_Id = xmlDoc.CreateTextNode(NumeratorGroupID.ToString());

                xel2_1_2_1.AppendChild(xTextRequest_Id);


                XmlElement xel2_1_2_2 = xmlDoc.CreateElement("CaseNumber");

                xel2_1_1.AppendChild(xel2_1_2_2);

                xTextRequest_Id = xmlDoc.CreateTextNode(CaseNumber.ToString());

                xel2_1_2_2.AppendChild(xTextRequest_Id);

                XmlElement xel2_1_3 = xmlDoc.CreateElement("CaseMonth");

                xel2_1_1.AppendChild(xel2_1_3);

                xTextRequest_Id = xmlDoc.CreateTextNode(CaseMonth.ToString());

                xel2_1_3.AppendChild(xTextRequest_Id);

                XmlElement xel2_1_4 = xmlDoc.CreateElement("CaseYear");

                xel2_1_1.AppendChild(xel2_1_4);

                xTextRequest_Id = xmlDoc.CreateTextNode(CaseYear.ToString());

                xel2_1_4.AppendChild(xTextRequest_Id);
            }

            if (CaseType == 2)
            {
                XmlElement xel2_1_1 = xmlDoc.CreateElement("OldCaseIdentification");

                xel2_1.AppendChild(xel2_1_1);

                XmlElement xel2_1_2_1 = xmlDoc.CreateElement("PreviousCourtID");

                xel2_1_1.AppendChild(xel2_1_2_1);

                xTextRequest_Id = xmlDoc.CreateTextNode(PreviousCourtID.ToString());

                xel2_1_2_1.AppendChild(xTextRequest_Id);

                XmlElement xel2_1_2_2 = xmlDoc.CreateElement("PreviousCaseTypeID");

                xel2_1_1.AppendChild(xel2_1_2_2);

                xTextRequest_Id = xmlDoc.CreateTextNode(PreviousCaseTypeID.ToString());

                xel2_1_2_2.AppendChild(xTextRequest_Id);

                XmlElement xel2_1_3 = xmlDoc.CreateElement("PreviousCaseYear");

                xel2_1_1.AppendChild(xel2_1_3);

                xTextRequest_Id = xmlDoc.CreateTextNode(PreviousCaseYear.ToString());

                xel2_1_3.AppendChild(xTextRequest_Id);

                XmlElement xel2_1_4 = xmlDoc.CreateElement("PreviousCaseNumber");

                xel2_1_1.AppendChild(xel2_1_4);

                xTextRequest_Id = xmlDoc.CreateTextNode(PreviousCaseNumber.ToString());

                xel2_1_4.AppendChild(xTextRequest_Id);

            }



            // Replaces the skeleton with the finished request.
            xmlDoc.Save(filename);
        }


        # region "Web Services Streams"
        /// <summary>
        /// Creates the proxy, loads the certificate and sets the endpoint, connection group and
        /// timeout; ClearWS depends on the cer field set here.
        /// </summary>
        public void InitWS()
        {


            st = new WSGetDecisions.DecisionSI();

            cer = new CertificateClass();

            Localcert = cer.GetCertificate();

            // The proxy already exists but has no endpoint assigned yet, so the error that
            // BuildXMLResponceFile records carries whatever Url the new proxy starts with.
            if (Localcert == null) { throw new Exception("Certificate IS NULL FROM GetCertificate()"); }


            // Redirects are followed automatically; PreAuthenticate is not set here, unlike in the
            // case-parties and submissions requests.
            st.AllowAutoRedirect = true;

            // The current tick count makes a new connection group per call, so connections pooled
            // under earlier groups are not reused.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();

            st.Url = @"https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DecisionSI.asmx";

            // RunAsDemo points the proxy at an alternate host over plain http.
            if (this.RunAsDemo)
            {


                st.Url = @"http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/DecisionSI.asmx";
            }

            // With the second pause below, every call waits about one second before it is sent.
            System.Threading.Thread.Sleep(500);

            if (EventReportProgress != null)
                EventReportProgress(st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");

            if (Localcert != null) { st.ClientCertificates.Add(Localcert); 
             }
           
            System.Threading.Thread.Sleep(500);

            // 600000 ms, which is ten minutes.
            st.Timeout = 600000;

        }

        /// <summary>
        /// Needs InitWS first, since cer and st are dereferenced without checks. Resets the
        /// certificate object kept by cer, disposes the proxy and forces a garbage collection.
        /// </summary>
        public void ClearWS()
        {

            if (Localcert != null) cer.Localcert.Reset();

            cer.Localcert = null;

            cer = null;

            st.Dispose();

            st = null;

            GC.Collect();

        }

        #endregion


        /// <summary>
        /// Reads the request file to a string, sends it with GetDecisionList, and writes the reply
        /// text to ResponseFilePath, creating or truncating that file. The ref path is not
        /// reassigned. A missing certificate, a network error or a file error all end in the catch
        /// block, so callers detect failure only through LastError.
        /// </summary>
        public override void BuildXMLResponceFile(string RequestFilePath, ref string ResponseFilePath)
        {

            try
            {
                FileInfo fileInfo = new FileInfo(RequestFilePath);

                long totalBytes = fileInfo.Length;

                FileStream fsr = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);

                StreamReader reader = new StreamReader(fsr);

                string sBody = reader.ReadToEnd();

                fsr.Close();
                fsr.Dispose();


                // If GetDecisionList throws, ClearWS is skipped and st keeps the proxy until
                // Dispose.
                InitWS();

                string Res1 = st.GetDecisionList(sBody);

                ClearWS();

                string FileName = Path.GetFileName(ResponseFilePath);


                // FileMode.Create overwrites a reply left by an earlier call.
                FileStream fs = new FileStream(ResponseFilePath, FileMode.Create);

                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(Res1);
                m_streamWriter.Close();
                fs.Close();

                fs.Dispose();

            }
            catch (Exception e)
            {
                // st is null when reading the request file fails before InitWS, so the URL part is
                // then empty.
                string url = st != null ? st.Url : "";
                this.LastError = "{GetDecisionList.BuildXmlReponseFile} " + e.Message+" {"+url+"}";

                // Written only in builds with DEBUG defined, and with a shorter prefix than
                // LastError.
                Debug.Print("{BuildXmlReponseFile} "+e.Message+" {"+url+"}");


            }
        }

        /// <summary>
        /// Streams through the reply once, taking a message id and a list of decision records.
        /// Parse failures in any field are not caught and leave Res partly filled.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {
            this.Res = new Responses.GetDecisionResponse();

            XmlReaderSettings settings = new XmlReaderSettings();

            settings.IgnoreWhitespace = true;

            // Ignoring whitespace means the Read after a start tag lands directly on its text, not
            // on indentation.
            XmlReader xr = XmlReader.Create(ResponseFile, settings);

            // Two independent checks run on every node, one for the message id and one for a
            // decision record.
            while (xr.Read())
            {

                // The comparison ignores letter case, and end tags report the same name, so both
                // tags of a messageid element reach this check; a later non-empty match overwrites
                // an earlier ErrorID.
                if (xr.Name.ToLower() == "messageid")
                {
                    // Moves to the element's content; only a text node is used.
                    xr.Read();

                    if (xr.NodeType == XmlNodeType.Text)
                    {
                        string m = xr.Value;

                        // An empty or missing value leaves ErrorID as GetDecisionResponse
                        // initialised it.
                        if (m != null && m != "")
                        {
                            this.Res.ErrorID = xr.Value;
                        }
                    }


                }


                // Starts a record at a node named decision; the inner loop consumes nodes up to
                // the next node with that name.
                if (xr.Name.ToLower() == "decision")
                {

                    Responses.GetDecisionResponse.decision decison = new Responses.GetDecisionResponse.decision();


                    // For a well-formed record the stopping node is its own end tag; the loop also
                    // stops at the end of input.
                    while (xr.Read() && xr.Name.ToLower() != "decision")
                    {


                        // Only start tags are examined; text and end tags are passed over.
                        // Elements with unknown names are not skipped, so their children are
                        // visited and a known field name nested deeper is also read.
                        if (xr.NodeType == XmlNodeType.Element)
                        {
                            // An empty element has no text node, and reading past it would consume
                            // the next field's start tag.
                            if (xr.IsEmptyElement)
                                continue;
                            // Each case reads one node ahead and stores it only when it is text;
                            // continue resumes the while loop, whose next Read moves past the
                            // field's end tag.
                            switch (xr.Name.ToLower())
                            {
                                // int.Parse throws FormatException on non-numeric text and
                                // OverflowException beyond Int32 range, and nothing here catches
                                // either, so one bad field stops the whole parse.
                                case "decisionid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionId = int.Parse(xr.Value);
                                    continue;
                                case "decisionnumber":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionNumber = int.Parse(xr.Value);
                                    continue;
                                case "decisionname":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionName = xr.Value;
                                    continue;
                                // DateTime.Parse uses the current culture, so a day-month string
                                // can be read with day and month swapped on a machine with other
                                // regional settings.
                                case "decisionsignaturedate":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionSignatureDate = DateTime.Parse(xr.Value);
                                    continue;

                                case "decisionsignatureuserid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionSignatureUserID = xr.Value;
                                    continue;


                                case "decisionsignatureusername":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionSignatureUserName = xr.Value;
                                    continue;

                                case "decisiondesc":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionDesc = xr.Value;
                                    continue;

                                // bool.Parse accepts only true or false, in any letter case and
                                // with surrounding spaces; a value such as 1 throws
                                // FormatException.
                                case "isdecisioninprotocol":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.IsDecisionInProtocol = bool.Parse(xr.Value);
                                    continue;
                                case "decisiontypeid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionTypeID = int.Parse(xr.Value);
                                    continue;

                                case "iscanceleddecision":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.IsCanceledDecision = bool.Parse(xr.Value);
                                    continue;

                                case "decisionlinkid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionLinkID = int.Parse(xr.Value);
                                    continue;
                                case "decisionlinktypeid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionLinkTypeID = int.Parse(xr.Value);
                                    continue;
                                case "isinstruction":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.IsInstruction = bool.Parse(xr.Value);
                                    continue;
                                case "decisionattributeid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DecisionAttributeID = int.Parse(xr.Value);
                                    continue;
                                case "isdecisionconverted":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.IsDecisionConverted = bool.Parse(xr.Value);
                                    continue;
                                case "privillageid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.PrivillageID = int.Parse(xr.Value);
                                    continue;
                                // Kept as a string, unlike the numeric IDs above.
                                case "documentid":
                                    xr.Read();
                                    if (xr.NodeType == XmlNodeType.Text)
                                        decison.DocumentID = xr.Value;
                                    continue;

                            }

                        }
                    }



                    // Every decision start tag adds exactly one entry, even when none of its
                    // fields matched; absent fields keep their default values.
                    Res.DecisionList.Add(decison);

                }



            }

            // The reader was created from a path, so closing it also closes the file.
            xr.Close();


        }



    }
}
