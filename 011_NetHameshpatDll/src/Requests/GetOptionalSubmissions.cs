/*
 * Sends one case identification, together with DocumentTypeID and IsSubmittedWithinMotionOrPlea,
 * to the OptionalSubmissionsSI web service and reads the reply into Res. A constructor stores the
 * case in one of three forms and records which form in CaseType. BuildXMLRequestFile turns those
 * fields into a request XML file. BuildXMLResponceFile reads that file, posts its text through a
 * new proxy, writes the reply to disk and then calls ReadFromResponceFile. The request file must
 * therefore exist before BuildXMLResponceFile runs, and Res only holds data after a response has
 * been read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetHameshpatDll;
using System.Xml;
using NetHameshpatDll.WSGetOptionalSubmissions;
using NetHameshpatDll.Responses;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using NetHameshpatDll.Properties;
using NetHameshpatDll;

namespace NetHameshpatDll.Requests
{
    public class GetOptionalSubmissions : RequestHeader2
    {
              

        /// <summary>
        /// Parsed reply. Every ReadFromResponceFile call replaces it with a new object, so it only
        /// ever reflects the latest response file.
        /// </summary>
        public GetOptionalSubmissionsResponse Res;

        public GetOptionalSubmissions()
        {
            // A zero RequestId becomes 1, so the header written by BuildXMLRequestFile starts at 1
            // unless a caller sets another value. This constructor leaves UserType, UserId and
            // CaseType as inherited.
            if (RequestId == 0)
            {
                RequestId = 1;
            }
        }

        /// <summary>
        /// Identifies the case by CaseID alone; CaseType 0 makes BuildXMLRequestFile emit a single
        /// CaseID element. UserId is taken from the application settings, so that setting must hold
        /// a value before the request is built.
        /// </summary>
        public GetOptionalSubmissions(string caseID, int documentTypeID, int isSubmittedWithinMotionOrPlea)
        {


            

            this.CaseID = caseID;
            this.DocumentTypeID = documentTypeID;
            this.IsSubmittedWithinMotionOrPlea = isSubmittedWithinMotionOrPlea;
                        
            if (RequestId == 0)
            {
                RequestId = 1;
            }

            UserType = "תז";
            UserId = Settings.Default.UserID;
            CaseType = 0;
        }


        /// <summary>
        /// The four string arguments are positional, and isNewType decides what they mean. For
        /// example, true with x1..x4 = "A","B","C","D" stores NumeratorGroupID "A", CaseNumber "B",
        /// CaseMonth "C", CaseYear "D" and CaseType 1. False stores them as PreviousCourtID,
        /// PreviousCaseTypeID, PreviousCaseYear and PreviousCaseNumber with CaseType 2. CaseID is
        /// not set here.
        /// </summary>
        public GetOptionalSubmissions(string x1, string x2, string x3, string x4, 
                                      bool isNewType, int documentTypeID, int isSubmittedWithinMotionOrPlea)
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


            

            this.DocumentTypeID = documentTypeID;
            this.IsSubmittedWithinMotionOrPlea = isSubmittedWithinMotionOrPlea;

            if (RequestId == 0)
            {
                RequestId = 1;
            }

            UserType = "תז";
            UserId = Settings.Default.UserID;
        }


        

        public override void BuildXMLRequestFile( string filename)
        {

            XmlDocument doc = new XmlDocument();
            // The writer only lays down the declaration and the root element. Closing it ends the
            // root, so the file is well-formed and XmlDocument.Load can read it back. doc.Save at
            // the end overwrites the same file with the full tree.
            XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);


            writer.Formatting = System.Xml.Formatting.Indented;
            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            writer.WriteStartElement("GetOptionalSubmissions");
            writer.Close();



            doc.Load(filename);


            XmlNode root = doc.DocumentElement;

            // Header children are written in order: RequestId, UserType, UserId. The single
            // textRequestId variable is reused for every text node in this method.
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
            

            // One of these three branches runs for CaseType 0, 1 or 2; any other value leaves
            // CaseIdentification empty. Each branch calls ToString on its own fields, so a null
            // there throws NullReferenceException (for example a null CaseID when CaseType is 0).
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

                // These local elements share their names with the case properties, so "this." is
                // what reads the stored strings. Without it, ToString would be called on the
                // XmlElement instead.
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



            // These two values sit beside CaseIdentification inside RequestData and are written as
            // their integer text.
            XmlElement DocumentTypeID = doc.CreateElement("DocumentTypeID");
            requestData.AppendChild(DocumentTypeID);
            textRequestId = doc.CreateTextNode(this.DocumentTypeID.ToString());
            DocumentTypeID.AppendChild(textRequestId);

            XmlElement IsSubmittedWithinMotionOrPlea = doc.CreateElement("IsSubmittedWithinMotionOrPlea");
            requestData.AppendChild(IsSubmittedWithinMotionOrPlea);
            textRequestId = doc.CreateTextNode(this.IsSubmittedWithinMotionOrPlea.ToString());
            IsSubmittedWithinMotionOrPlea.AppendChild(textRequestId);


            doc.Save(filename); 


        }

        /// <summary>
        /// No exception handling: a missing request file, a certificate problem or a service
        /// failure reaches the caller, and Res then stays as it was before. ResponseFilePath is
        /// only read, never reassigned.
        /// </summary>
        public override void BuildXMLResponceFile(string RequestFilePath, ref string ResponseFilePath)
        {

           
            FileInfo T = new FileInfo(RequestFilePath);
            Int64 ll = T.Length;

            // The whole request file is sent as one string, so BuildXMLRequestFile must already
            // have written this path.
            FileStream fs = new FileStream(RequestFilePath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);
            string xmltosend = sr.ReadToEnd();
            fs.Close();
            fs.Dispose();
            


            // A new proxy is created for every call and disposed after it, so no proxy state
            // carries over between calls.
            NetHameshpatDll.WSGetOptionalSubmissions.OptionalSubmissionsSI st = new NetHameshpatDll.WSGetOptionalSubmissions.OptionalSubmissionsSI();

            var cer = new CertificateClass();
            System.Security.Cryptography.X509Certificates.X509Certificate Localcert = cer.GetCertificate();

            st.PreAuthenticate = true;

            // Using the current tick count as the group name gives each call its own connection
            // group, so it does not share a pooled connection with another request.
            st.ConnectionGroupName = DateTime.Now.Ticks.ToString();

            st.Url = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/OptionalSubmissionsSI.asmx";
            // The settings value replaces the fixed address on the previous line, and RunAsDemo
            // then replaces both with the test endpoint.
            st.Url = NetHameshpatDll.Properties.Settings.Default.NetHameshpatDll_WSGetOptionalSubmissions_OptionalSubmissionsSI;


            if (RunAsDemo)
            {
                string Url2 = "http://ngcs-test.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/OptionalSubmissionsSI.asmx";
                st.Url = Url2;
            }
            // The client certificate is attached only when CertificateClass returned one;
            // otherwise the call is made without a certificate.
            if (Localcert != null)
            {
                st.ClientCertificates.Add(Localcert);
            }

            st.PreAuthenticate = true;
            string xmlreceived = st.GetOptionalSubmissions(xmltosend);
            


            // After the call, the certificate is detached, the proxy disposed and the
            // certificate's resources released through Reset. All of this happens before the reply
            // is written out.
            if (Localcert != null) st.ClientCertificates.Remove(Localcert);



            st.Dispose();
            st = null;
            cer.Localcert?.Reset();
            cer.Localcert = null;
            GC.Collect();

            string strFileName = System.IO.Path.GetFileName(ResponseFilePath);

            // FileMode.Create overwrites any earlier response at this path.
            FileStream fs1 = new FileStream(ResponseFilePath, FileMode.Create);
            StreamWriter Sw1 = new StreamWriter(fs1);
            Sw1.Write(xmlreceived);
            Sw1.Close();
            fs1.Close();
            fs1.Dispose();




            // Parsing right away means Res is filled by the time this method returns.
            this.ReadFromResponceFile(ResponseFilePath);



        }

        /// <summary>
        /// Parses in two phases with a forward-only reader, comparing names lower-cased so element
        /// case does not matter. Phase one reads header values up to the list. Phase two collects
        /// the list itself.
        /// </summary>
        public override void ReadFromResponceFile(string ResponseFile)
        {

            Res = new GetOptionalSubmissionsResponse();

                        
            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(ResponseFile, xmlReaderSettings);
            
            while (reader.Read())
            {

                // The first node named DocumentTypesToBeSubmitted ends phase one and leaves the
                // reader on it. If no such node exists, the loop reads to the end, Name is empty
                // there, and the list stays empty.
                if (reader.Name.ToLower() == "documenttypestobesubmitted") { break; }


                // Empty elements are skipped because reading ahead for their text would land on
                // the following node instead.
                if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                {
                    switch (reader.Name.ToLower())
                    {
                        case "messageid":
                            reader.Read();
                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                var id = reader.Value;

                                // An empty MessageID leaves ErrorID unchanged.
                                if (id != null && id != "")
                                {
                                    Res.ErrorID = reader.Value;
                                }
                            }
                            break;
                        case "documenttypeid":
                            reader.Read();
                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                // A DocumentTypeID seen before the list becomes
                                // Res.DocumentTypeID. int.Parse throws FormatException on
                                // non-numeric text, which ends parsing.
                                Res.DocumentTypeID = int.Parse(reader.Value);
                            }
                            break;
                    }
                }

                }



            if (reader.Name.ToLower() == "documenttypestobesubmitted")
            {

                // Phase two reads to the end of the document, and each DocumentTypeID with text
                // adds one entry. For example, elements holding 5 and 7 give two entries with
                // InitialDocumentID 5 and 7, in document order.
                while (reader.Read())
                    {

                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                        {
                            string S = reader.Name.ToLower();
                            switch (S)
                            {
                                
                                case "documenttypeid":

                                    reader.Read();
                                    if (reader.NodeType == XmlNodeType.Text)
                                    {
                                        GetOptionalSubmissionsResponse.DocumentTypesToBeSubmitted DocumentTypesToBeSubmitted = new GetOptionalSubmissionsResponse.DocumentTypesToBeSubmitted();
                                        DocumentTypesToBeSubmitted.InitialDocumentID = int.Parse(reader.Value);
                                        Res.DocumentTypesToBeSubmittedList.Add(DocumentTypesToBeSubmitted);
                                    }

                                    break;

                            }
                        }

                    }
                }

      
            reader.Close();

          }



  

    }
}
