/*
 * Looks up the sittings of one court case through the meeting web service and parses the reply
 * into a CaseSittingsResponse. A caller picks how the case is identified with one of the
 * GetSittingRequest overloads, which set CaseType to 0, 1 or 2. BuildXMLRequestFile then writes
 * the matching identification block, BuildXMLResponceFile posts the file text and saves the reply,
 * and ReadFromResponceFile turns the saved reply into Res. The proxy and certificate are held in
 * fields between InitWS and ClearWS, and Dispose releases whatever is still held. Exceptions while
 * sending are caught and stored in LastError rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using NetHameshpatDll.Responses;
using NetHameshpatDll.WSGetMeetings;

namespace NetHameshpatDll.Requests
{
    public class GetCaseSittingRequest : RequestHeader2
    {
     
        /// <summary>
        /// Optional callback; InitWS passes it the chosen URL and a fixed label.
        /// </summary>
        public ReportPorgress EventReportProgress = null;



        /// <summary>
        /// Releases the proxy and certificate if they are present and drops every reference,
        /// including Res, so Res reads null afterwards.
        /// </summary>
        public void Dispose()
        {
            this.EventReportProgress = null;
            if (this.st != null)
            {
                this.st.Dispose();
            }
            
          
            if (this.Localcert != null)
            {
                this.Localcert.Dispose();
            }
            this.st = null;
            this.cer = null;
            this.Localcert = null;
            this.Res = null;
            
            
        }
        private MeetingSI st;
        private CertificateClass cer;
        private X509Certificate Localcert;
        /// <summary>
        /// Set by ReadFromResponceFile.
        /// </summary>
        public CaseSittingsResponse Res;

        public GetCaseSittingRequest()
        {
        }

        /// <summary>
        /// A UserId given here is overwritten by the settings value if GetSittingRequest(caseID) or
        /// the five-argument overload runs afterwards.
        /// </summary>
        public GetCaseSittingRequest(string userID)
        {
            this.UserId = userID;
        }

        public object GetWebServiceObject()
        {
            return this.st;
        }

        /// <summary>
        /// Only sets the RequestId default; CaseType, UserType and UserId stay as they were.
        /// </summary>
        public void GetSittingRequest()
        {
            if (RequestId == 0) RequestId = 1;

        }
        /// <summary>
        /// CaseType 0 selects identification by CaseID alone.
        /// </summary>
        public void GetSittingRequest( string caseID)
        {
            this.CaseID = caseID;
            if (RequestId == 0) RequestId = 1;
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
            CaseType = 0;
        }

        /// <summary>
        /// With isNewType true, x1 to x4 go to NumeratorGroupID, CaseNumber, CaseMonth and
        /// CaseYear, and CaseType is 1. With false, they go to PreviousCourtID, PreviousCaseTypeID,
        /// PreviousCaseYear and PreviousCaseNumber, and CaseType is 2. The year is therefore x4 in
        /// one form and x3 in the other.
        /// </summary>
        public void GetSittingRequest( string x1, string x2,string x3,string x4 ,bool isNewType)
        {
            if(isNewType)
            {
                this.NumeratorGroupID=x1;
                this.CaseNumber=x2;
                this.CaseMonth=x3;
                this.CaseYear=x4;
                this.CaseType=1;

            }else
            {
                this.PreviousCourtID=x1;
                this.PreviousCaseTypeID=x2;
                this.PreviousCaseYear=x3;;
                this.PreviousCaseNumber=x4;
                this.CaseType=2;
            }
            if (RequestId == 0) RequestId = 1;
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        public override void BuildXMLRequestFile(string filename)
        {
            XmlDocument xdoc = new XmlDocument();
            XmlTextWriter xtextWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            xtextWriter.Formatting = Formatting.Indented;
            xtextWriter.WriteStartElement("GetSittingsByCaseID");
            xtextWriter.Close();

            xdoc.Load(filename);
            XmlNode root = xdoc.DocumentElement;

            #region Header
            XmlElement RequestHeader = xdoc.CreateElement("RequestHeader");
            root.AppendChild(RequestHeader);

            XmlElement RequestId = xdoc.CreateElement("RequestId");
            RequestHeader.AppendChild(RequestId);
            XmlText text = xdoc.CreateTextNode(this.RequestId.ToString());
            RequestId.AppendChild(text);


            XmlElement UserType = xdoc.CreateElement("UserType");
            RequestHeader.AppendChild(UserType);
            text = xdoc.CreateTextNode(this.UserType);
            UserType.AppendChild(text);

            XmlElement UserId = xdoc.CreateElement("UserId");
            RequestHeader.AppendChild(UserId);
            text = xdoc.CreateTextNode(this.UserId);
            UserId.AppendChild(text);
            #endregion

            #region Body
            XmlElement RequestData = xdoc.CreateElement("RequestData");
            root.AppendChild(RequestData);
            // CaseIdentification is always written. Its content follows CaseType, and a CaseType
            // other than 0, 1 or 2 leaves it empty.
            XmlElement CaseIdentification = xdoc.CreateElement("CaseIdentification");
            RequestData.AppendChild(CaseIdentification);
            if (this.CaseType ==0)
            {

                // ToString is called on each chosen field, so a null field for the selected
                // CaseType throws here.
                XmlElement CaseID = xdoc.CreateElement("CaseID");
                CaseIdentification.AppendChild(CaseID);
                text = xdoc.CreateTextNode(this.CaseID.ToString());
                CaseID.AppendChild(text);
                
            }


            if (this.CaseType ==1)
            {
            XmlElement NewCaseIdentification = xdoc.CreateElement("NewCaseIdentification");
            CaseIdentification.AppendChild(NewCaseIdentification);


            XmlElement NumeratorGroupID = xdoc.CreateElement("NumeratorGroupID");
            NewCaseIdentification.AppendChild(NumeratorGroupID);
            text = xdoc.CreateTextNode(this.NumeratorGroupID.ToString());
            NumeratorGroupID.AppendChild(text);

            XmlElement CaseNumber = xdoc.CreateElement("CaseNumber");
            NewCaseIdentification.AppendChild(CaseNumber);
            text = xdoc.CreateTextNode(this.CaseNumber.ToString());
            CaseNumber.AppendChild(text);

            XmlElement CaseMonth = xdoc.CreateElement("CaseMonth");
            NewCaseIdentification.AppendChild(CaseMonth);
            text = xdoc.CreateTextNode(this.CaseMonth.ToString());
            CaseMonth.AppendChild(text);
            XmlElement CaseYear = xdoc.CreateElement("CaseYear");
            NewCaseIdentification.AppendChild(CaseYear);
            text = xdoc.CreateTextNode(this.CaseYear.ToString());
            CaseYear.AppendChild(text);
            }
            if (this.CaseType == 2)
            {
                XmlElement oldCaseIdentification = xdoc.CreateElement("OldCaseIdentification");
                CaseIdentification.AppendChild(oldCaseIdentification);
                XmlElement PreviousCourtID = xdoc.CreateElement("PreviousCourtID");
                oldCaseIdentification.AppendChild(PreviousCourtID);
                text = xdoc.CreateTextNode(this.PreviousCourtID.ToString());
                PreviousCourtID.AppendChild(text);


                XmlElement PreviousCaseTypeID = xdoc.CreateElement("PreviousCaseTypeID");
                oldCaseIdentification.AppendChild(PreviousCaseTypeID);
                text = xdoc.CreateTextNode(this.PreviousCaseTypeID.ToString());
                PreviousCaseTypeID.AppendChild(text);


                XmlElement PreviousCaseYear = xdoc.CreateElement("PreviousCaseYear");
                oldCaseIdentification.AppendChild(PreviousCaseYear);
                text = xdoc.CreateTextNode(this.PreviousCaseYear.ToString());
                PreviousCaseYear.AppendChild(text);


                XmlElement PreviousCaseNumber = xdoc.CreateElement("PreviousCaseNumber");
                oldCaseIdentification.AppendChild(PreviousCaseNumber);
                text = xdoc.CreateTextNode(this.PreviousCaseNumber.ToString());
                PreviousCaseNumber.AppendChild(text);

            }
            #endregion

            // The skeleton file is overwritten with the full request. The writer was already
            // closed above, so the later Dispose only releases the object.
            xdoc.Save(filename);
            xdoc = null;
            if (xtextWriter != null)
            {
                xtextWriter.Dispose();
            }
            
            xtextWriter = null;

        }

        public void InitWS()
        {
            // Each call builds a fresh proxy and loads the certificate again.
            this.st = new MeetingSI();
            this.cer = new CertificateClass();
            this.Localcert = cer.GetCertificate();

            this.st.PreAuthenticate = true;
            // The tick-count connection group keeps this proxy's HTTP connections apart from those
            // of other proxies.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();
            this.st.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/MeetingSI.asmx";



            // RunAsDemo switches the endpoint to the test host over plain HTTP.
            if (RunAsDemo)
            {

                this.st.Url = "http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/MeetingSI.asmx";
            }

            // Together the two 500 ms sleeps add about a second before each call.
            System.Threading.Thread.Sleep(500);
            if (this.EventReportProgress != null)
            {

                this.EventReportProgress.Invoke(this.st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");
            }
            if (Localcert != null)
            {
                this.st.ClientCertificates.Add(Localcert);
            }
            st.PreAuthenticate = true;

            System.Threading.Thread.Sleep(500);
            // 600000 ms is ten minutes.
            st.Timeout = 600000;
        }

        public void ClearWS()
        {

            // st and cer are used without checks, so ClearWS must come after InitWS and run only
            // once for each InitWS; a second call finds them null and throws.
            if (Localcert != null) st.ClientCertificates.Remove(Localcert);

            if (Localcert != null)
            {
                cer.Localcert.Reset();
            }
            cer.Localcert = null;
            cer = null;
            this.st.Dispose();
            this.st = null;
        }

        /// <summary>
        /// ResponseFilePath arrives by ref but is not reassigned here. The method only writes the
        /// reply text to that path and does not parse it, so Res is set only when the caller then
        /// calls ReadFromResponceFile.
        /// </summary>
        public override void BuildXMLResponceFile(string RequestFilePath,ref  string ResponseFilePath)
        {
            try
            {
                string reqString = File.ReadAllText(RequestFilePath);
                // InitWS sits inside the try, so failures while loading the certificate or
                // building the proxy also end up in LastError.
                this.InitWS();

                string resString = this.st.GetSittingsByCaseID(reqString);
                // ClearWS is skipped when the call throws, which leaves st set, so the error text
                // can include its URL.
                this.ClearWS();
                File.WriteAllText(ResponseFilePath, resString);
            }
            catch (Exception ex)
            {

                // LastError holds the label in braces, then the exception message, then the proxy
                // URL in braces. The braces are empty when st is null, for example when reading
                // the request file fails before InitWS on first use.
                this.LastError = "{GetSittingsByCaseID.BuildXmlReponseFile} " + ex.Message + " {" + (this.st != null ? this.st.Url : "") + "}";

            }
        }
        /// <summary>
        /// A sample reply in the shape ReadFromResponceFile accepts: a GetSittingsByCaseID root
        /// with a ResponseHeader, plus ResponseData holding the requested case identification and a
        /// Sittings list with one Sitting.
        /// </summary>
        public static string DEMO_XML_RESPONSE = "<GetSittingsByCaseID xsi:noNamespaceSchemaLocation=\"file:///C:/Users/user1/Desktop/GetSittingsByCaseIDResponse.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <ResponseHeader>\r\n    <RequestId>0</RequestId>\r\n    <MessageId />\r\n    <MessageDesc />\r\n  </ResponseHeader>\r\n  <ResponseData>\r\n    <RequestedData>\r\n      <CaseIdentification>\r\n        <NewCaseIdentification>\r\n          <NumeratorGroupID>1</NumeratorGroupID>\r\n          <CaseNumber>16905</CaseNumber>\r\n          <CaseMonth>02</CaseMonth>\r\n          <CaseYear>2020</CaseYear>\r\n        </NewCaseIdentification>\r\n      </CaseIdentification>\r\n    </RequestedData>\r\n    <Sittings>\r\n      <Sitting>\r\n        <SittingDate>2021-01-04T00:00:00+02:00</SittingDate>\r\n        <SittingTime>11:00     </SittingTime>\r\n        <SittingTypeID>1</SittingTypeID>\r\n        <RemarkSittingType />\r\n        <JudgeName>ישראל ישראלי</JudgeName>\r\n        <SittingActivityStatusID>4</SittingActivityStatusID>\r\n        <SittingRejectionReasonID />\r\n        <SittingID>88136306</SittingID>\r\n        <CourtID>26</CourtID>\r\n        <CourtName>בית משפט השלום בחיפה</CourtName>\r\n      </Sitting>\r\n    </Sittings>\r\n  </ResponseData>\r\n</GetSittingsByCaseID>";
        public override void ReadFromResponceFile(string ResponseFile)
        {
            this.Res = new CaseSittingsResponse();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(ResponseFile, settings);
            // XPathDocument loads the whole file in its constructor, so the reader is finished
            // with by the time it is disposed at the end.
            XPathDocument doc = new XPathDocument(reader);
            XPathNavigator navig = doc.CreateNavigator();
            navig.MoveToRoot();
            // OuterXml taken from the root gives the full document as one string for CleanXML and
            // FromXml.
            string xmlOut = navig.OuterXml;
            xmlOut = StaticVariables.CleanXML(xmlOut);

            // When the text contains that tag, every occurrence of the name, in opening and
            // closing tags alike, is renamed to GetSittingsByCaseID before FromXml sees it.
            if (xmlOut.IndexOf("<GetPartiesByCaseIDResponse>") != -1)
            {
                xmlOut = xmlOut.Replace("GetPartiesByCaseIDResponse", "GetSittingsByCaseID");
            }
            // Res is replaced by the object FromXml builds, which discards the empty one created
            // above.
            this.Res = CaseSittingsResponse.FromXml(xmlOut);
            reader.Dispose(); 
        }
    }

}
