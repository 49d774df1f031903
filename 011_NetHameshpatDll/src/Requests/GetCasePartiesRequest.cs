/*
 * Builds a case-parties request as an XML file, sends that file's text to a SOAP proxy over a
 * connection that can carry a client certificate, saves the raw reply to disk, and parses the
 * saved reply into Res. The steps depend on one another: ReadFromResponceFile parses the file that
 * BuildXMLResponceFile wrote, and BuildXMLResponceFile sends the file that BuildXMLRequestFile
 * produced. The constructor used sets CaseType, which picks one of three case-identification
 * shapes for the request body. The proxy and certificate fields are filled by InitWS and cleared
 * by ClearWS, and both run inside BuildXMLResponceFile, which reports failures through LastError
 * instead of throwing.
 */
using InternetSignedXML;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace NetHameshpatDll.Requests
{
    public class GetCasePartiesRequest : RequestHeader2
    {
        /// <summary>
        /// Called once per InitWS with the endpoint URL and a fixed label; when null, nothing is
        /// reported.
        /// </summary>
        public ReportPorgress EventReportProgress;

        /// <summary>
        /// Service proxy; it is non-null only between InitWS and ClearWS, or after an exception
        /// thrown between them.
        /// </summary>
        private WSGetCaseParties.CasePartiesSI st;
        private CertificateClass cer;
        /// <summary>
        /// Set from CertificateClass.GetCertificate and attached to the proxy when not null;
        /// ClearWS does not clear this field, so Dispose is what releases it.
        /// </summary>
        private X509Certificate Localcert = null;

        /// <summary>
        /// Stays null until ReadFromResponceFile fills it.
        /// </summary>
        public Responses.GetCasePartiesResponse Res;

        /// <summary>
        /// Each release is guarded by a null check, so a second call finds only nulls and does
        /// nothing more.
        /// </summary>
        public void Dispose()
        {
            if (EventReportProgress != null)
            {
                EventReportProgress = null;
            }
            if (st != null)
            {
                st.Dispose();
            }
            if (Localcert != null)
            {
                Localcert.Dispose();
            }
            st = null;
            cer = null;
            Localcert = null;
        }


        /// <summary>
        /// Returns the live proxy, which is null before InitWS and again after ClearWS.
        /// </summary>
        public object GetWebServiceObject()
        {
            return st;
        }
        public GetCasePartiesRequest()
        {

            // A zero RequestId becomes 1, so the RequestId element written later carries 1 rather
            // than 0; a nonzero value is kept.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
        }



        /// <summary>
        /// CaseType 0 makes BuildXMLRequestFile emit only a CaseID element; UserType gets a fixed
        /// literal and UserId comes from application settings.
        /// </summary>
        public GetCasePartiesRequest(string caseID)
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
        /// The four strings are mapped by position: with isNewType true they fill NumeratorGroupID,
        /// CaseNumber, CaseMonth and CaseYear (CaseType 1); otherwise they fill PreviousCourtID,
        /// PreviousCaseTypeID, PreviousCaseYear and PreviousCaseNumber (CaseType 2). For example,
        /// ("a", "b", "c", "d", false) yields PreviousCaseYear "c".
        /// </summary>
        public GetCasePartiesRequest(string x1, string x2, string x3, string x4, bool isNewType)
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
        /// Writes an empty GetPartiesByCase root to the file, reloads the file as a DOM, appends
        /// RequestHeader (RequestId, UserType, UserId) and RequestData/CaseIdentification, then
        /// saves over the same file.
        /// </summary>
        public override void BuildXMLRequestFile(string filename)
        {

            XmlDocument xmlDoc = new XmlDocument();

            //Required
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);

            writer.Formatting = Formatting.Indented;


            //Write Root
            writer.WriteStartElement("GetPartiesByCase");

            // Closing completes the root element and flushes it to disk, so Load reads a finished
            // document.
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

            // Only one branch can match; a CaseType outside 0 to 2 leaves CaseIdentification
            // empty.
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

            // Replaces the skeleton written above with the full document.
            xmlDoc.Save(filename);
        }


        # region "Web Services Streams"
        /// <summary>
        /// Must run before st is used and must be paired with ClearWS, which reads the cer field
        /// that this method sets.
        /// </summary>
        public void InitWS()
        {


            st = new WSGetCaseParties.CasePartiesSI();

            cer = new CertificateClass();

            Localcert = cer.GetCertificate();

            st.PreAuthenticate = true;

            // Using the current tick count gives each call its own connection group, so pooled
            // connections from an earlier group are not reused.
            st.ConnectionGroupName = System.DateTime.Now.Ticks.ToString();

            st.Url = @"https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/CasePartiesSI.asmx";

            // RunAsDemo swaps the secure endpoint for an alternate host reached over plain http.
            if (this.RunAsDemo)
            {


                st.Url = @"http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/CasePartiesSI.asmx";
            }

            // Together with the later pause, this adds about one second to every call.
            System.Threading.Thread.Sleep(500);

            if (EventReportProgress != null)
                EventReportProgress(st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");

            if (Localcert != null)
            {

                st.ClientCertificates.Add(Localcert);

            }

            st.PreAuthenticate = true;

            System.Threading.Thread.Sleep(500);

            // 600000 ms is ten minutes before the call times out.
            st.Timeout = 600000;

        }

        /// <summary>
        /// Assumes InitWS ran, because cer and st are dereferenced without null checks. It resets
        /// the certificate object held inside cer, disposes the proxy and forces a garbage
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
        /// Reads the whole request file as text, sends it, and writes the reply text to
        /// ResponseFilePath, creating or truncating that file; the ref path is left unchanged.
        /// Every exception is caught and surfaces only in LastError, so callers have to check it.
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




                // InitWS and ClearWS bracket the single call; if GetCaseParties throws, ClearWS is
                // skipped and st keeps the proxy.
                InitWS();

                string Res1 = st.GetCaseParties(sBody);

                ClearWS();

                string FileName = Path.GetFileName(ResponseFilePath);


                FileStream fs = new FileStream(ResponseFilePath, FileMode.Create);

                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(Res1);
                m_streamWriter.Close();
                fs.Close();

                fs.Dispose();

            }
            catch (Exception e)
            {
                // st is null when the failure comes before InitWS, for instance when the request
                // file is missing, so the URL part is then empty; a failure in the service call
                // includes the configured endpoint.
                string url = st != null ? st.Url : "";
                this.LastError = "{GetCaseSubmission.BuildXmlReponseFile} " + e.Message + " {" + url + "}";
                // Debug.Print produces output only in builds with DEBUG defined.
                Debug.Print("{GetCaseSubmission.BuildXmlReponseFile} " + e.Message + " {" + url + "}");
            }
        }

        /// <summary>
        /// Loads the saved reply ignoring whitespace, turns the whole document into one string,
        /// passes it through StaticVariables.CleanXML and deserializes it. Exceptions are not
        /// caught here, so a missing or malformed file throws to the caller.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {
            this.Res = new Responses.GetCasePartiesResponse();


            XmlReaderSettings settings = new XmlReaderSettings();

            settings.IgnoreWhitespace = true;

            XPathDocument doc1 = new XPathDocument(System.Xml.XmlReader.Create(ResponseFile, settings));

            XPathNavigator nav = doc1.CreateNavigator();

            nav.MoveToRoot();

            // OuterXml at the root is the whole document as text.
            string str2 = nav.OuterXml;

            str2 = StaticVariables.CleanXML(str2);

            Res.ResBody = Responses.Body.GetCaseSides.GetPartiesByCaseResponse.FromXml(str2);
            // The MessageId from the reply header becomes ErrorID.
            Res.ErrorID = Res.ResBody.ResponseHeader.MessageId;

        }



    }
}
