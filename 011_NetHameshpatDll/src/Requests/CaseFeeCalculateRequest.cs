/*
 * Builds a fee-calculation request as an XML file from the claim fields, sends that file's text to
 * the fee web service with a client certificate, saves the reply to a second file and parses it
 * into Res. A caller sets the fields through a constructor, calls BuildXMLRequestFile to write the
 * request, then calls BuildXMLResponceFile with that path; that method calls ReadFromResponceFile
 * itself once the reply is on disk. Both constructors set RequestId to 1 when it is still 0, set
 * UserType to a fixed string and take UserId from the application settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using NetHameshpatDll.Responses;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace NetHameshpatDll.Requests
{
    public class CaseFeeCalculateRequest : RequestHeader
    {
        /// <summary>
        /// Lookup ids are written as they are into RequestData; nothing checks their range, so 0 or
        /// negative values go out unchanged.
        /// </summary>
        public int CourtLevelID, ProceedingID, CaseTypeID, CaseInterestID;
        /// <summary>
        /// Stored as decimal, but the parameterized constructor takes an int, so a sum set there
        /// has no fractional part; 1500 is written as 1500.
        /// </summary>
        public decimal ClaimSum;
        public DateTime CalcDate;
        public int SourceID;
        /// <summary>
        /// Filled by ReadFromResponceFile; it stays null until a reply has been parsed, and each
        /// parse replaces it with a new object.
        /// </summary>
        public CaseFeeCalculateResponse Res;

        public CaseFeeCalculateRequest()
        {
            // A RequestId already set to a nonzero value is kept; only an unset 0 becomes 1.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        public CaseFeeCalculateRequest(int courtLevelID,
            int proceedingID,
            int caseTypeID,
            int caseInterestID,
            int claimSum,
            DateTime calcDate,
            int sourceID)
        {
            this.CourtLevelID = courtLevelID;
            this.ProceedingID = proceedingID;
            this.CaseTypeID = caseTypeID;
            this.CaseInterestID = caseInterestID;
            this.ClaimSum = claimSum;
            this.CalcDate = calcDate;
            this.SourceID = sourceID;
            if (RequestId == 0)
            {
                RequestId = 1;
            }
            UserType = "תז";
            UserId = Properties.Settings.Default.UserID;
        }

        public override void BuildXMLRequestFile(string Path)
        {
            XmlDocument xdoc = new XmlDocument();
            // The writer creates the file with only the declaration and an empty root element.
            // Close must run before Load, because the file is incomplete and held open until then.
            XmlTextWriter xtextWriter = new XmlTextWriter(Path, System.Text.Encoding.UTF8);
            xtextWriter.Formatting = Formatting.Indented;
            xtextWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            xtextWriter.WriteStartElement("CaseFeeCalculateRequest");
            xtextWriter.Close();

            // Reloading the skeleton into an XmlDocument lets the header and body be appended as
            // nodes before the whole tree is saved back to the same path.
            xdoc.Load(Path);
            XmlNode root = xdoc.DocumentElement;

            #region Header

            // Header order is RequestId, UserType, UserID, and this element name ends in a capital
            // D.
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

            XmlElement UserID = xdoc.CreateElement("UserID");
            RequestHeader.AppendChild(UserID);
            text = xdoc.CreateTextNode(this.UserId);
            UserID.AppendChild(text);

            #endregion

            #region Body
            XmlElement RequestData = xdoc.CreateElement("RequestData");
            root.AppendChild(RequestData);

            XmlElement CourtLevelID = xdoc.CreateElement("CourtLevelID");
            RequestData.AppendChild(CourtLevelID);
            text = xdoc.CreateTextNode(this.CourtLevelID.ToString());
            CourtLevelID.AppendChild(text);

            XmlElement ProceedingID = xdoc.CreateElement("ProceedingID");
            RequestData.AppendChild(ProceedingID);
            text = xdoc.CreateTextNode(this.ProceedingID.ToString());
            ProceedingID.AppendChild(text);

            XmlElement CaseTypeID = xdoc.CreateElement("CaseTypeID");
            RequestData.AppendChild(CaseTypeID);
            text = xdoc.CreateTextNode(this.CaseTypeID.ToString());
            CaseTypeID.AppendChild(text);

            XmlElement CaseInterestID = xdoc.CreateElement("CaseInterestID");
            RequestData.AppendChild(CaseInterestID);
            text = xdoc.CreateTextNode(this.CaseInterestID.ToString());
            CaseInterestID.AppendChild(text);

            XmlElement ClaimSum = xdoc.CreateElement("ClaimSum");
            RequestData.AppendChild(ClaimSum);
            text = xdoc.CreateTextNode(this.ClaimSum.ToString());
            ClaimSum.AppendChild(text);


            XmlElement CalcDate = xdoc.CreateElement("CalcDate");
            RequestData.AppendChild(CalcDate);
            // The date is written as day-month-year, joined by dashes, with a two-digit day and
            // month and a four-digit year; any time of day is dropped.
            text = xdoc.CreateTextNode(this.CalcDate.ToString("dd-MM-yyyy"));
            CalcDate.AppendChild(text);

            XmlElement SourceID = xdoc.CreateElement("SourceID");
            RequestData.AppendChild(SourceID);
            text = xdoc.CreateTextNode(this.SourceID.ToString());
            SourceID.AppendChild(text);
            #endregion


            // Save overwrites the skeleton file, so the path ends up holding the complete request.
            xdoc.Save(Path);
        }

        public override void BuildXMLResponceFile(string RequestFilePath, string ResponseFilePath)
        {
            FileInfo rf = new FileInfo(RequestFilePath);
            long requestLength = rf.Length;
            // The whole request file is read and sent as one string, not as a file.
            FileStream request_fs = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
            StreamReader request_reader = new StreamReader(request_fs);
            string req_txt = request_reader.ReadToEnd();
            request_fs.Close();
            request_fs.Dispose();
            string res_txt = "";
            
            // A new proxy is made for each call. Setting ConnectionGroupName from the current tick
            // count puts its HTTP connections in their own group, apart from those of other
            // proxies.
            WSCaseFeeCalculate.SoftwareCompaniesSI ws = new WSCaseFeeCalculate.SoftwareCompaniesSI();
            CertificateClass ct = new CertificateClass();
            X509Certificate cert = ct.GetCertificate();

            ws.PreAuthenticate = true;
            ws.ConnectionGroupName = System.DateTime.Now.Ticks.ToString();
            ws.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/FinancialSI.asmx";
            // This assignment replaces the literal set just above, so the endpoint actually used
            // is the one in the application settings.
            ws.Url = NetHameshpatDll.Properties.Settings.Default.NetHameshpatDll_WSCaseFeeCalculate_SoftwareCompaniesSI;
            // Without a certificate the call still goes out, just with no client certificate
            // attached.
            if (cert != null)
            {
                ws.ClientCertificates.Add(cert);
            }
            ws.PreAuthenticate = true;
            // If the call throws, the exception leaves this method, so no response file is written
            // and Res is not updated.
            res_txt = ws.CalcOpenCaseFee(req_txt);
            // After the call the certificate is taken off the proxy, the proxy is disposed and the
            // certificate in ct is reset, and then a collection is forced.
            if (cert != null) ws.ClientCertificates.Remove(cert);
            ws.Dispose();
            ws = null;
            ct.Localcert?.Reset();
            ct.Localcert = null;
            System.GC.Collect();
            string createText = res_txt;
            string justFileName = Path.GetFileName(ResponseFilePath);
            // FileMode.Create truncates any existing file at this path, so an earlier reply is
            // replaced.
            FileStream fs = new FileStream(ResponseFilePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(createText);
            sw.Close();
            fs.Close();
            fs.Dispose();
            // Parsing runs only after the writer is closed, so the reader sees the whole reply.
            this.ReadFromResponceFile(ResponseFilePath);
        }

        public override void ReadFromResponceFile(string ResponseFile)
        {
            Res = new CaseFeeCalculateResponse();
            // Whitespace is skipped so that the Read after a start tag lands directly on that
            // element's text node.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(ResponseFile, settings);
            while (reader.Read())
            {
                // Elements are matched by lower-cased name at any depth. Self-closing elements,
                // such as an empty MessageId, are skipped, so their fields keep their defaults.
                if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                {
                    switch (reader.Name.ToLower())
                    {

                        case "messageid":
                            // The node after a start tag should be its text; any other node, such
                            // as a child element, leaves the field unset.
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;

                            string MessageId = reader.Value;
                            if (MessageId != null && MessageId != "") Res.ErrorID = reader.Value;
                            break;

                        case "sum":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            // int.Parse throws on text that is not a whole number, such as 12.5,
                            // and the exception leaves this method.
                            Res.Sum = int.Parse(reader.Value);
                            break;

                        case "issecondhalffeeexist":
                            reader.Read();
                            if (reader.NodeType != XmlNodeType.Text)
                                break;
                            // bool.Parse accepts true or false in any letter case; other text,
                            // such as 1, throws.
                            Res.IsSecondHalfFeeExist = bool.Parse(reader.Value);
                            break;

                        case "isverdictfeeexist":
                            reader.Read();
                            if (reader.NodeType == XmlNodeType.Text)
                                Res.IsVerdictFeeExist = bool.Parse(reader.Value);
                            break;
                    }
                }
            }

            reader.Close();
        }
    }
}
