/*
 * Builds a submissions-by-case request file, posts its text to a SOAP proxy configured with an
 * optional client certificate, writes the raw reply to a file, and deserializes that file into
 * Res. Each step works on the file left by the previous one: BuildXMLRequestFile, then
 * BuildXMLResponceFile, then ReadFromResponceFile. CaseType, set by the constructor, picks a
 * single ID, a new-style four-part identification or an old-style four-part identification. The
 * proxy and certificate exist only between InitWS and ClearWS, both called inside
 * BuildXMLResponceFile, whose errors are stored in LastError rather than thrown.
 */
using InternetSignedXML;
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace NetHameshpatDll.Requests
{
    public class GetCaseSubmissionRequest : RequestHeader2
    {
        /// <summary>
        /// When set, InitWS calls it once with the endpoint URL and a fixed label.
        /// </summary>
        public ReportPorgress EventReportProgress;

        /// <summary>
        /// Proxy that is non-null only while a call is set up; an exception thrown after InitWS
        /// leaves it in place.
        /// </summary>
        WSGetCaseSubmissions.CaseSubmissionSI st;
        CertificateClass cer;
        /// <summary>
        /// ClearWS leaves this field set, so Dispose is what releases the certificate.
        /// </summary>
        X509Certificate Localcert = null;

        /// <summary>
        /// Stays null until ReadFromResponceFile runs.
        /// </summary>
        public Responses.GetCaseSubmissionResponse Res;

        /// <summary>
        /// Null checks guard each release, so calling it again has no further effect.
        /// </summary>
        public void Dispose()
        {
            if (EventReportProgress != null) { EventReportProgress = null; }
            if (st != null) { st.Dispose(); }
            if (Localcert != null) { Localcert.Dispose(); }

            st = null;
            cer = null;
            Localcert = null;
        }


        /// <summary>
        /// Null before InitWS and after ClearWS, which means normally null outside a call.
        /// </summary>
        public object GetWebServiceObject()
        {
            return st;
        }

        public GetCaseSubmissionRequest()
        {

            // Replaces a zero RequestId with 1 so the header element is not 0; a value already set
            // is kept.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
        }


        /// <summary>
        /// CaseType 0 leads BuildXMLRequestFile to write only CaseID. UserType is a fixed literal
        /// and UserId comes from application settings.
        /// </summary>
        public GetCaseSubmissionRequest(string caseID)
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
        /// Positional mapping: isNewType true fills NumeratorGroupID, CaseNumber, CaseMonth and
        /// CaseYear with CaseType 1; false fills PreviousCourtID, PreviousCaseTypeID,
        /// PreviousCaseYear and PreviousCaseNumber with CaseType 2. For example, ("a", "b", "c",
        /// "d", true) gives CaseMonth "c".
        /// </summary>
        public GetCaseSubmissionRequest(string x1, string x2, string x3, string x4, bool isNewType)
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
        /// Writes a GetSubbmissionsByCase root, reloads it as a DOM, adds RequestHeader and
        /// RequestData/CaseIdentification, and saves over the same file.
        /// </summary>
        public override void BuildXMLRequestFile(string filename)
        {

            XmlDocument xmlDoc = new XmlDocument();

            //Required
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);

            writer.Formatting = Formatting.Indented;
            // The declaration written here survives the Load and Save below, so the saved file
            // opens with a UTF-8 declaration.
            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            //Write Root
            writer.WriteStartElement("GetSubbmissionsByCase");

            // Close ends the open root element and flushes the file before Load reads it.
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


            // At most one branch matches; any CaseType other than 0, 1 or 2 leaves
            // CaseIdentification without children.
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




            // Overwrites the skeleton with the complete request.
            xmlDoc.Save(filename);
        }


        # region "Web Services Streams"
        /// <summary>
        /// Sets cer, Localcert and st; ClearWS depends on cer having been set here.
        /// </summary>
        public void InitWS()
        {


            st = new WSGetCaseSubmissions.CaseSubmissionSI();

            cer = new CertificateClass();

            Localcert = cer.GetCertificate();

            st.PreAuthenticate = true;

            // A fresh tick value gives each call its own connection group, so connections pooled
            // under an earlier group are not shared.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();

            st.Url = @"https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/CaseSubmissionSI.asmx";

            // In RunAsDemo mode the secure endpoint is replaced by an alternate host over plain
            // http.
            if (this.RunAsDemo)
            {


                st.Url = @"http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/CaseSubmissionSI.asmx";
            }

            // This pause and the one below add roughly one second per call.
            System.Threading.Thread.Sleep(500);

            if (EventReportProgress != null)
                EventReportProgress(st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");

            // With no certificate the call still proceeds, only without a client certificate.
            if (Localcert != null) st.ClientCertificates.Add(Localcert);

            st.PreAuthenticate = true;

            System.Threading.Thread.Sleep(500);

            // Ten minutes, in milliseconds.
            st.Timeout = 600000;

        }

        /// <summary>
        /// Requires a prior InitWS: cer and st are used without null checks and would throw
        /// otherwise. Resets the certificate object inside cer, disposes the proxy and forces a
        /// collection.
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
        /// Sends the request file's full text and writes the reply text to ResponseFilePath,
        /// truncating an existing file. ResponseFilePath is not reassigned. All exceptions are
        /// absorbed into LastError.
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

                // The service call sits between InitWS and ClearWS; if it throws, ClearWS does not
                // run and st stays set.
                InitWS();

                string Res1 = st.GetCaseSubmission(sBody);

                ClearWS();

                string FileName = Path.GetFileName(ResponseFilePath);


                // FileMode.Create creates the file or truncates an existing one.
                FileStream fs = new FileStream(ResponseFilePath, FileMode.Create);

                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(Res1);
                m_streamWriter.Close();
                fs.Close();

                fs.Dispose();

            }
            catch (Exception e)
            {
                // The URL part is empty when the failure precedes InitWS, such as an unreadable
                // request file; otherwise it is the configured endpoint.
                this.LastError = "{GetCaseSubmission.BuildXmlReponseFile} " + e.Message + " {" + (st != null ? st.Url : "") + "}";
            }
        }

        /// <summary>
        /// Reads the reply with whitespace ignored, serializes the whole document to a string,
        /// passes it through StaticVariables.CleanXML and deserializes it into Res.ResBody. Nothing
        /// is caught, so a bad file throws to the caller.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {
            this.Res = new Responses.GetCaseSubmissionResponse();

            XmlReaderSettings settings = new XmlReaderSettings();

            settings.IgnoreWhitespace = true;

            XPathDocument doc1 = new XPathDocument(System.Xml.XmlReader.Create(ResponseFile, settings));

            XPathNavigator nav = doc1.CreateNavigator();

            nav.MoveToRoot();
            // OuterXml from the root gives the entire reply as text.
            string str2 = nav.OuterXml;

            str2 = StaticVariables.CleanXML(str2);

            Res.ResBody = Responses.Body.GetCaseSubmission.GetSubmissionsByCaseResponse.FromXml(str2);
            // ErrorID is copied from the reply header's MessageId.
            Res.ErrorID = Res.ResBody.ResponseHeader.MessageId;

        }



    }
}
