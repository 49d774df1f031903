/*
 * Asks the financial web service for the fee of a motion and returns it in Res. The caller sets
 * the motion parameters, calls BuildXMLRequestFile to write the request XML, then calls
 * BuildXMLResponceFile with that path and a response path. BuildXMLResponceFile sends the request,
 * saves the reply and parses it through ReadFromResponceFile. The client and certificate exist
 * only inside that one call.
 */
using NetHameshpatDll.Responses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace NetHameshpatDll.Requests
{
    public class MotionFeeCalculateRequest: RequestHeader
    {
        /// <summary>
        /// Each of these fields becomes one element under RequestData, written in the order
        /// BuildXMLRequestFile lists them.
        /// </summary>
        public int CourtLevelID;
        public int ProceedingID;
        public int MotionTypeID;
        public bool IsByMutualAgreement;
        public DateTime CalcDate;
        public int SourceID;
        /// <summary>
        /// Neither constructor sets CaseTypeId, so it is sent as 0 unless it is assigned before the
        /// file is built.
        /// </summary>
        public int CaseTypeId;
        public int CaseInterestID;

        public MotionFeeCalculateResponse Res;
        

        /// <summary>
        /// RequestId is an int that starts at 0, so it becomes 1. The base constructor leaves
        /// UserType and UserId null, so both are set here.
        /// </summary>
        public MotionFeeCalculateRequest()
        {
            if (RequestId == 0)
                RequestId = 1; //default												
            UserType = "תז";
            UserId =Properties.Settings.Default.UserID;
            
        }

        /// <summary>
        /// Sets every request field except CaseTypeId.
        /// </summary>
        public MotionFeeCalculateRequest(int courtLevelID, int proceedingID, int motionTypeID, int caseInterestID, bool isByMutualAgreement,DateTime calcDate,int sourceID)
        {
            CourtLevelID = courtLevelID;
            ProceedingID = proceedingID;
            MotionTypeID = motionTypeID;
            CaseInterestID   = caseInterestID;
            IsByMutualAgreement = isByMutualAgreement;
            CalcDate = calcDate;
            SourceID = sourceID;
            
            if (RequestId == 0)
                RequestId = 1; //default												
            UserType = "תז";
            UserId =Properties.Settings.Default.UserID;
        }


        /// <summary>
        /// Writes an empty root with an XML declaration, reloads it into an XmlDocument, adds the
        /// header and data elements, and saves over the same path. The header's user element is
        /// named UserID here.
        /// </summary>
        public override void BuildXMLRequestFile(string Path)
        {
       
            XmlDocument xmlDoc = new XmlDocument();

            XmlTextWriter xmlWriter = new
            XmlTextWriter(Path, System.Text.Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteProcessingInstruction("xml",
            "version='1.0' encoding='UTF-8'");
            xmlWriter.WriteStartElement("MotionFeeCalculateRequest");
            xmlWriter.Close();
            xmlDoc.Load(Path);
            XmlNode root = xmlDoc.DocumentElement;
            XmlElement el_header = xmlDoc.CreateElement("RequestHeader");
            root.AppendChild(el_header);

            XmlElement el_requestid = xmlDoc.CreateElement("RequestId");
            el_header.AppendChild(el_requestid);
            XmlText T_1 = xmlDoc.CreateTextNode(RequestId.ToString());
            el_requestid.AppendChild(T_1);
            XmlElement el_usertype = xmlDoc.CreateElement("UserType");
            el_header.AppendChild(el_usertype);
            T_1 = xmlDoc.CreateTextNode(UserType);
            el_usertype.AppendChild(T_1);
            XmlElement el_userid = xmlDoc.CreateElement("UserID");
            el_header.AppendChild(el_userid);
            T_1 = xmlDoc.CreateTextNode(UserId);
            el_userid.AppendChild(T_1);

            XmlElement el_data = xmlDoc.CreateElement("RequestData");
            root.AppendChild(el_data);

            XmlElement el_courtlevelid = xmlDoc.CreateElement("CourtLevelID");
            el_data.AppendChild(el_courtlevelid);
            T_1 = xmlDoc.CreateTextNode(CourtLevelID.ToString());
            el_courtlevelid.AppendChild(T_1);

            XmlElement el_proceedingid = xmlDoc.CreateElement("ProceedingID");
            el_data.AppendChild(el_proceedingid);
            T_1 = xmlDoc.CreateTextNode(ProceedingID.ToString());
            el_proceedingid.AppendChild(T_1);

            XmlElement el_motiontypeod = xmlDoc.CreateElement("MotionTypeID");
            el_data.AppendChild(el_motiontypeod);
            T_1 = xmlDoc.CreateTextNode(MotionTypeID.ToString());
            el_motiontypeod.AppendChild(T_1);

            XmlElement el_ismutual = xmlDoc.CreateElement("IsByMutualAgreement");
            el_data.AppendChild(el_ismutual);
            // bool.ToString writes "True" or "False".
            T_1 = xmlDoc.CreateTextNode(IsByMutualAgreement.ToString());
            el_ismutual.AppendChild(T_1);

            XmlElement el_calcdate = xmlDoc.CreateElement("CalcDate");
            el_data.AppendChild(el_calcdate);
            // Writes the day, the month and a four-digit year separated by hyphens; the time of
            // day is dropped.
            T_1 = xmlDoc.CreateTextNode(CalcDate.ToString("dd-MM-yyyy"));
            el_calcdate.AppendChild(T_1);

            XmlElement el_sourceid = xmlDoc.CreateElement("SourceID");
            el_data.AppendChild(el_sourceid);
            T_1 = xmlDoc.CreateTextNode(SourceID.ToString());
            el_sourceid.AppendChild(T_1);

            XmlElement el_casetypeid = xmlDoc.CreateElement("CaseTypeID");
            el_data.AppendChild(el_casetypeid);
            T_1 = xmlDoc.CreateTextNode(CaseTypeId.ToString());
            el_casetypeid.AppendChild(T_1);

            XmlElement el_caseinterestid = xmlDoc.CreateElement("CaseInterestID");
            el_data.AppendChild(el_caseinterestid);
            T_1 = xmlDoc.CreateTextNode(CaseInterestID.ToString());
            el_caseinterestid.AppendChild(T_1);

            xmlDoc.Save(Path);
        
        }

        /// <summary>
        /// No exception is caught here. A missing request file, a certificate problem or a service
        /// fault propagates to the caller, and no response file is written.
        /// </summary>
        public override void BuildXMLResponceFile(string RequestFilePath, string ResponseFilePath)
        {
            FileInfo fileInfor = new FileInfo(RequestFilePath);
            long Length = fileInfor.Length;

            FileStream fileStream = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
            StreamReader R = new StreamReader(fileStream);
            string Data = R.ReadToEnd();
            fileStream.Close();
            fileStream.Dispose();
            WSCaseFeeCalculate.SoftwareCompaniesSI st = new WSCaseFeeCalculate.SoftwareCompaniesSI();
            CertificateClass cer = new CertificateClass();
             System.Security.Cryptography.X509Certificates.X509Certificate Localcert = cer.GetCertificate();
            st.PreAuthenticate = true;
            // The tick count gives this client its own connection group.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();
                   
             // The endpoint is fixed; RunAsDemo is not consulted in this method.
             st.Url = @"https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/FinancialSI.asmx";
           
            if (Localcert != null)
                st.ClientCertificates.Add(Localcert);
            st.PreAuthenticate = true;
            string Ret = st.CalcMotionFee(Data);
	        
            // After the call, the certificate is detached, the client disposed, the certificate
            // handle reset and a garbage collection forced. These steps run only when
            // CalcMotionFee returned normally.
            if (Localcert != null) st.ClientCertificates.Remove(Localcert);
            st.Dispose();
            st = null;
            cer.Localcert?.Reset();
            cer.Localcert = null;
            GC.Collect();

            string FileName = Path.GetFileName(ResponseFilePath);
            FileStream fileStream1 = new FileStream(ResponseFilePath, FileMode.Create);
            StreamWriter Writer = new StreamWriter(fileStream1);
            Writer.Write(Ret);
            Writer.Close();
            fileStream1.Close();
            fileStream1.Dispose();

            // Parses the file just written, so Res is ready when this method returns.
            ReadFromResponceFile(ResponseFilePath);
        
        }


        /// <summary>
        /// Each call replaces Res. Only messageid and sum elements are read, wherever they appear,
        /// and a later one overwrites an earlier one. Sum must be whole-number text; otherwise
        /// int.Parse throws FormatException.
        /// </summary>
        public override void  ReadFromResponceFile(string ResponseFile)
        {
            Res= new MotionFeeCalculateResponse();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader r = XmlReader.Create(ResponseFile, settings);
            while (r.Read())
            {
                if (r.NodeType == XmlNodeType.Element)
                switch (r.Name.ToLower())
                {
                    case "messageid":
                        r.Read();
                        if (r.NodeType == XmlNodeType.Text)
                        {
                            string T = r.Value;
                            if (T != null && T != "")
                                Res.ErrorID = r.Value;
                        }
                        break;
                    case "sum":
                        r.Read();
                        if (r.NodeType == XmlNodeType.Text)
                            Res.Sum = int.Parse(r.Value);
                        break;
                    default:
                        break;
                } 
            }
            r.Close();

        }

    }
}
