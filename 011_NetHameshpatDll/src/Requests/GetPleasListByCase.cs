/*
 * Sends a case identification to the PleasListSI web service and turns the reply into a list of
 * Plea records in Res. Constructors store the case in one of three forms, recorded in CaseType,
 * and BuildXMLRequestFile writes it as XML. BuildXMLResponceFile sends that file's text through
 * the proxy held in st, calling InitWS before the call and ClearWS after it, then saves the reply.
 * It does not parse the reply, so ReadFromResponceFile or ReadFromMemoryStream must be called
 * afterwards to rebuild Res. Dispose releases whatever proxy and certificate are still held.
 */
using System;
using System.Text;
using NetHameshpatDll;
using System.Xml;
using System.IO;

using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using NetHameshpatDll.Properties;
using NetHameshpatDll.Responses;
using NetHameshpatDll.WSGetPleaList;

namespace NetHameshpatDll.Requests
{
    public class GetPleasListByCase : RequestHeader2, IDisposable
    {

        /// <summary>
        /// Optional callback. InitWS invokes it with the service URL and a fixed text tag before
        /// each request is sent.
        /// </summary>
        public ReportPorgress EventReportProgress;

        /// <summary>
        /// Proxy shared by InitWS, the service call and ClearWS. It is null before InitWS and after
        /// ClearWS or Dispose.
        /// </summary>
        public PleasListSI st;

        #region "Constructors"


        private CertificateClass cer;
        private X509Certificate Localcert;
        public GetPleasListByCaseResponse Res;


        /// <summary>
        /// Each release is guarded by a null check and the fields are then nulled, so a second
        /// call, or a call after ClearWS, does nothing further.
        /// </summary>
        public void Dispose()
        {
            EventReportProgress = null;

            if (st != null)
            {
                st.Dispose(); ;
            }
            if (Localcert != null)
            {
                Localcert.Dispose();
            }

            st = null;
            cer = null;
            Localcert = null;
        }

        public GetPleasListByCase()
        {
            // A zero RequestId becomes 1, so the written header starts at 1 unless a caller sets
            // another value.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
        }

        public GetPleasListByCase(string caseID)
        {
            // CaseType 0 makes BuildXMLRequestFile emit a single CaseID element. UserId is read
            // from the application settings at construction.
            this.CaseID = caseID;

            if (RequestId == 0)
            {
                RequestId = 1;
            }

            UserType = "תז";
            UserId = Settings.Default.UserID;
            CaseType = 0;
        }

        /// <summary>
        /// The four strings are positional. With isNewType true they become NumeratorGroupID,
        /// CaseNumber, CaseMonth and CaseYear with CaseType 1. Otherwise they become
        /// PreviousCourtID, PreviousCaseTypeID, PreviousCaseYear and PreviousCaseNumber with
        /// CaseType 2.
        /// </summary>
        public GetPleasListByCase(string x1, string x2, string x3, string x4, bool isNewType)
        {
            if (isNewType)
            {
                NumeratorGroupID = x1;
                CaseNumber = x2;
                CaseMonth = x3;
                CaseYear = x4;
                CaseType = 1;
            }
            else
            {
                PreviousCourtID = x1;
                PreviousCaseTypeID = x2;
                PreviousCaseYear = x3;
                PreviousCaseNumber = x4;
                CaseType = 2;
            }

            if (RequestId == 0)
            {
                RequestId = 1;
            }

            UserType = "תז";
            UserId = Settings.Default.UserID;
        }

        #endregion "Constructors"

        #region "Override functions"

        //***************************************************************
        //*- FUNCTION: BuildXMLRequestFile  string filename
        //*- PURPOSE: Build the xml request file.
        //***************************************************************
        public override void BuildXMLRequestFile(string filename)
        {

            XmlDocument doc = new XmlDocument();
            // The writer only opens the root element, and closing it completes the root so Load
            // can read the file back. doc.Save then overwrites the file with the full header and
            // case tree.
            XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);


            writer.Formatting = System.Xml.Formatting.Indented;
            writer.WriteStartElement("GetPleasListByCase");
            writer.Close();



            doc.Load(filename);


            XmlNode root = doc.DocumentElement;

            XmlElement requestHeader = doc.CreateElement("RequestHeader");
            root.AppendChild(requestHeader);

            XmlElement eRequestId = doc.CreateElement("RequestId");
            requestHeader.AppendChild(eRequestId);
            XmlText textRequestId = doc.CreateTextNode(this.RequestId.ToString());
            eRequestId.AppendChild(textRequestId);

            XmlElement eUserType = doc.CreateElement("UserType");
            requestHeader.AppendChild(eUserType);
            textRequestId = doc.CreateTextNode(this.UserType);
            eUserType.AppendChild(textRequestId);


            XmlElement eUserId = doc.CreateElement("UserId");
            requestHeader.AppendChild(eUserId);
            textRequestId = doc.CreateTextNode(this.UserId);
            eUserId.AppendChild(textRequestId);

            XmlElement requestData = doc.CreateElement("RequestData");
            root.AppendChild(requestData);

            XmlElement CaseIdentification = doc.CreateElement("CaseIdentification");
            requestData.AppendChild(CaseIdentification);


            // One branch runs for CaseType 0, 1 or 2; any other value leaves CaseIdentification
            // empty. A null field in the chosen branch throws NullReferenceException from
            // ToString.
            if (CaseType == 0)
            {
                XmlElement eCaseID = doc.CreateElement("CaseID");
                CaseIdentification.AppendChild(eCaseID);
                textRequestId = doc.CreateTextNode(this.CaseID.ToString());
                eCaseID.AppendChild(textRequestId);

            }


            if (CaseType == 1)
            {
                XmlElement NewCaseIdentification = doc.CreateElement("NewCaseIdentification");
                CaseIdentification.AppendChild(NewCaseIdentification);

                // These locals share their names with the case properties, so "this." is what
                // reads the stored strings rather than the XmlElement.
                XmlElement NumeratorGroupID = doc.CreateElement("NumeratorGroupID");
                NewCaseIdentification.AppendChild(NumeratorGroupID);
                textRequestId = doc.CreateTextNode(this.NumeratorGroupID.ToString());
                NumeratorGroupID.AppendChild(textRequestId);

                XmlElement CaseNumber = doc.CreateElement("CaseNumber");
                NewCaseIdentification.AppendChild(CaseNumber);
                textRequestId = doc.CreateTextNode(this.CaseNumber.ToString());
                CaseNumber.AppendChild(textRequestId);

                XmlElement CaseMonth = doc.CreateElement("CaseMonth");
                NewCaseIdentification.AppendChild(CaseMonth);
                textRequestId = doc.CreateTextNode(this.CaseMonth.ToString());
                CaseMonth.AppendChild(textRequestId);

                XmlElement CaseYear = doc.CreateElement("CaseYear");
                NewCaseIdentification.AppendChild(CaseYear);
                textRequestId = doc.CreateTextNode(this.CaseYear.ToString());
                CaseYear.AppendChild(textRequestId);
            }


            if (CaseType == 2)
            {
                XmlElement eOldCaseIdentification = doc.CreateElement("OldCaseIdentification");
                CaseIdentification.AppendChild(eOldCaseIdentification);

                XmlElement ePreviousCourtID = doc.CreateElement("PreviousCourtID");
                eOldCaseIdentification.AppendChild(ePreviousCourtID);
                textRequestId = doc.CreateTextNode(this.PreviousCourtID.ToString());
                ePreviousCourtID.AppendChild(textRequestId);

                XmlElement ePreviousCaseTypeID = doc.CreateElement("PreviousCaseTypeID");
                eOldCaseIdentification.AppendChild(ePreviousCaseTypeID);
                textRequestId = doc.CreateTextNode(this.PreviousCaseTypeID.ToString());
                ePreviousCaseTypeID.AppendChild(textRequestId);

                XmlElement ePreviousCaseYear = doc.CreateElement("PreviousCaseYear");
                eOldCaseIdentification.AppendChild(ePreviousCaseYear);
                textRequestId = doc.CreateTextNode(this.PreviousCaseYear.ToString());
                ePreviousCaseYear.AppendChild(textRequestId);

                XmlElement ePreviousCaseNumber = doc.CreateElement("PreviousCaseNumber");
                eOldCaseIdentification.AppendChild(ePreviousCaseNumber);
                textRequestId = doc.CreateTextNode(this.PreviousCaseNumber.ToString());
                ePreviousCaseNumber.AppendChild(textRequestId);
            }


            doc.Save(filename);


        }

        /// <summary>
        /// Must run before each service call. It builds a fresh proxy and certificate each time,
        /// and ClearWS undoes them.
        /// </summary>
        public void InitWS()
        {
            st = new PleasListSI();

            cer = new CertificateClass();
            Localcert = cer.GetCertificate();


            // The tick count gives this call its own connection group, so pooled connections from
            // other requests are not reused.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();

            st.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/PleasListSI.asmx";

            // RunAsDemo switches the proxy from the production address to the test endpoint.
            if (RunAsDemo)
            {
                string Url2 = "http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/PleasListSI.asmx";
                st.Url = Url2;
            }

            // This pause and the one below add about one second before every call.
            System.Threading.Thread.Sleep(500);

            if (this.EventReportProgress != null)
            {
                this.EventReportProgress(st.Url, "NetHameshpatDll.Requests.BuildXMLResponceFile(st.URL)");
            }

            // Clearing first leaves at most the single local certificate on the proxy.
            if (st.ClientCertificates.Count > 0)
            {
                st.ClientCertificates.Clear();
            }

            if (Localcert != null) { st.ClientCertificates.Add(Localcert); }
            st.AllowAutoRedirect = true;

            System.Threading.Thread.Sleep(500);

            // Timeout is in milliseconds: 600000 ms is ten minutes.
            st.Timeout = 600000;
        }

        /// <summary>
        /// Depends on InitWS having run; with cer or st null it throws NullReferenceException. It
        /// releases the certificate via Reset, drops the proxy and forces a collection.
        /// </summary>
        public void ClearWS()
        {
            if (Localcert != null) { cer.Localcert.Reset(); }
            cer.Localcert = null;
            cer = null;
            st.Dispose();
            st = null;
            GC.Collect();

        }

        //***************************************************************
        //*- FUNCTION: BuildXMLResponceFile RequestFilePath, ref ResponseFilePath
        //*- PURPOSE: Build the xml responce file.
        //***************************************************************
        public override void BuildXMLResponceFile(string RequestFilePath, ref string ResponseFilePath)
        {

            // Exceptions are not rethrown. Callers learn of a failure only through LastError, and
            // no response file is written in that case.
            try
            {
                FileInfo T = new FileInfo(RequestFilePath);
                Int64 ll = T.Length;

                FileStream fs = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs);
                string xmltosend = sr.ReadToEnd();
                fs.Close();
                fs.Dispose();

                // InitWS right before the call and ClearWS right after mean st is back to null
                // once the reply has been received.
                InitWS();
                string xmlreceived = st.GetPleaList(xmltosend);

                ClearWS();

                string strFileName = System.IO.Path.GetFileName(ResponseFilePath);
                // FileMode.Create overwrites any earlier response at this path.
                FileStream fs1 = new FileStream(ResponseFilePath, FileMode.Create);
                StreamWriter Sw1 = new StreamWriter(fs1);
                Sw1.Write(xmlreceived);
                Sw1.Close();
                fs1.Close();
                fs1.Dispose();
            }
            catch (Exception Exe)
            {
                // The message takes the form "{GetPleaList.BuildXmlReponseFile} <exception
                // message> {<url>}". The URL is filled in only while st is non-null, for example
                // when the service call itself fails between InitWS and ClearWS.
                this.LastError = "{GetPleaList.BuildXmlReponseFile} " + Exe.Message + " {" + (st != null ? st.Url : "") + "}";
            }
        }

        /// <summary>
        /// Loads the whole file into a MemoryStream and hands it on. After Write the stream's
        /// position sits at its end, which is why ReadFromMemoryStream rewinds it.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {
            MemoryStream ms = new MemoryStream();

            FileStream fs = new FileStream(ResponseFile, FileMode.Open, FileAccess.Read);

            byte[] Bt = new byte[fs.Length];
            fs.Read(Bt, 0, (int)fs.Length);
            ms.Write(Bt, 0, (int)fs.Length);
            fs.Close();
            this.ReadFromMemoryStream(ms);
            ms.Close();
        }

        public void ReadFromMemoryStream(MemoryStream ms)
        {
            // Res is replaced before the null and length checks, so a null or empty stream yields
            // an empty response rather than keeping the previous one.
            Res = new GetPleasListByCaseResponse();

            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreWhitespace = true;

            if (ms == null)
            {
                return;
            }
            if (ms.Length == 0)
            {
                return;
            }

            // Rewinding is required because a stream filled by Write is positioned at its end, and
            // the reader would otherwise see nothing.
            ms.Position = 0;
            XmlReader reader = XmlReader.Create(ms, xmlReaderSettings);

            while (reader.Read())
            {
                // MessageID text found anywhere in the reply becomes ErrorID; empty text leaves
                // ErrorID unchanged.
                if (reader.Name.ToLower() == "messageid")
                {
                    reader.Read();
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        var id = reader.Value;

                        if (id != null && id != "")
                        {
                            Res.ErrorID = reader.Value;
                        }
                    }
                }


                // Each Plea element starts a new record. The inner loop consumes nodes until the
                // next node named Plea, which is its closing tag, so one plea's fields never spill
                // into the next. For example, two Plea elements give two PleasList entries in
                // document order, and a field missing from a Plea keeps its default.
                if ((reader.Name.ToLower() == "plea"))
                {
                    GetPleasListByCaseResponse.Plea p = new GetPleasListByCaseResponse.Plea();
                    while ((reader.Read()) && (reader.Name.ToLower() != "plea"))
                    {
                        // Empty elements are skipped because reading ahead for their text would
                        // land on the following node.
                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                        {
                            string S = reader.Name.ToLower();
                            switch (S.ToLower())
                            {
                                case "documentid":
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        // int.Parse throws FormatException on non-numeric text,
                                        // which aborts parsing and leaves Res partly filled.
                                        p.DocumentID = int.Parse(reader.Value);
                                    }
                                    break;
                                case "documenttypeid":
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        p.DocumentTypeID = int.Parse(reader.Value);
                                    }
                                    break;
                                case "documentdesc":
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        p.DocumentDesc = reader.Value;
                                    }
                                    break;
                                case "documentincludeddate":
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        // DateTime.Parse interprets the text using the current
                                        // thread culture, and it throws on text it cannot read.
                                        p.DocumentIncludedDate = DateTime.Parse(reader.Value);
                                    }
                                    break;
                                case "casepartyid":
                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        p.CasePartyID = int.Parse(reader.Value);
                                    }
                                    break;
                            }
                        }
                    }

                    this.Res.PleasList.Add(p);

                }
            }


            reader.Close();
        }

        #endregion "Override functions"
    }
}
