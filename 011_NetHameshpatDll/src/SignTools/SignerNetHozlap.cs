/*
 * Turns a local file into a signed XML envelope. The file's name, extension, creation time and
 * base64 content go into an Object element, which is signed with an XML digital signature using a
 * certificate from the current user's personal store. Sign picks a certificate if none is held,
 * writes the unsigned envelope to a temp file, and signs it. It then appends the signature parts
 * and a certificate dataset, and deletes the temp file and the source file. _Cert holds the choice
 * and is cleared after a successful signing, so the next call selects again; GetCertificate uses
 * the same selection but hands the certificate out instead.
 */
using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml;
using System.Text;
using NetHameshpatDll.Util;
using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;


namespace NetHameshpatDll.SignTools
{
    public class SignerNetHozlap
    {
        public delegate void EndProgress(string sText);
        public delegate void ReportProgress(double d, string sText);
        public delegate void ReportStatus(string sText);

        public EndProgress EndProgressSub;
        public ReportProgress ReportProgressSub;
        public ReportStatus ReportStatusSub;


        private X509Certificate2 _Cert;
        /// <summary>
        /// Set by Sign and used by the certificate-selection code. GetCertificate calls that code
        /// too; until Sign runs, it holds a delegate that does nothing.
        /// </summary>
        private Action<string> _logMethod = s => { };

        /// <summary>
        /// Function to Sign Document
        /// </summary>
        /// <param name="sourceFile">Full Path to Source File to Sign</param>
        /// <returns></returns>
        public string Sign(string sourceFile, Action<string> logMethod)
        {
            // Stored so SelectCertificate and the filter can log during this call and later ones.
            _logMethod = logMethod;
            string Result = string.Empty;

            // Any failure, such as a missing file or a key that cannot sign, is logged as a label,
            // message and stack trace and becomes an empty result. An empty result also comes back
            // when no certificate is chosen.
            try
            {
                Result = GetXmlWithSignatureFromFile(sourceFile);
            }
            catch (Exception ex)
            {
                logMethod.Invoke("שגיאה");
                logMethod.Invoke(ex.Message);
                logMethod.Invoke(ex.StackTrace);
                Console.WriteLine(ex.Message);
                return string.Empty;
            }
            return Result;
        }

        public void SetLogFunc()
        {
        }



        /// <summary>
        /// Every call uses the same temp path, docSign.xml in the temp directory, so calls running
        /// at once would share that file. If signing throws, _Cert stays set and the next call
        /// signs with it without asking.
        /// </summary>
        private string GetXmlWithSignatureFromFile(string sourceFile)
        {
            try
            {
                FileInfo srcFileInfo = new FileInfo(sourceFile);
                if (srcFileInfo == null)
                {
                    throw new Exception("The source file to sign is not in valid format (png,jpg,doc,docx,tif,pdf): " + sourceFile);
                }

                // Selection runs only when no certificate is held; if the user chooses none, an
                // empty string is returned and nothing is written.
                if (_Cert == null)
                {
                    SelectCertificate();
                    if (_Cert == null)
                    {
                        return string.Empty;
                    }
                }

                //1. Create temp xml file
                string tempFile = Path.Combine(Path.GetTempPath(), "docSign.xml");

                //2. Prepare temp xml file
                CreateXmlRoot(srcFileInfo, tempFile);

                //3. Sign / update file with signature and cert
                string xmlCont = SignXmlFile(tempFile);

                //4. Delete temp file
                File.Delete(tempFile);
                // Clearing the certificate here makes the next Sign prompt again.
                _Cert = null;
                // The source file is deleted after a successful signing, and only the returned XML
                // keeps its content.
                File.Delete(srcFileInfo.FullName);
                return xmlCont;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public void DisposeCert()
        {
            if (_Cert != null)
            {
                _Cert = null;
            }
        }


        private void SelectDefaulCertificate()
        {

        }


        /// <summary>
        /// Returns null when nothing is chosen. If _Cert is already held, SelectCertificate returns
        /// early, so that certificate is handed out without a prompt. Either way _Cert is cleared
        /// afterwards.
        /// </summary>
        public X509Certificate2 GetCertificate(string subTitle = "")
        {
            SelectCertificate(subTitle);
            var result = new X509Certificate2();
            result = _Cert;
            _Cert = null;
            return result;
        }
        private void SelectCertificate(string subTitle = "")
        {
            SelectDefaulCertificate();
            if (_Cert != null)
            {
                return;
            }
            if (string.IsNullOrEmpty(subTitle))
            {
                subTitle = @"בחר את תעודת נט המשפט לחתימה";
            }
            // StoreName.My is the current user's Personal store. OpenExistingOnly makes Open throw if the
            // store is missing instead of creating it.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);

            bool certFoundByLawyerID = false;
            X509Certificate2Collection certCollection = store.Certificates;
            // The filter returns null on error, or an empty set when nothing matches; both fall
            // back to the whole store so the user can still choose.
            X509Certificate2Collection FindCert = FilterX509Certificate2Collection(certCollection, out certFoundByLawyerID);
            if (FindCert == null || FindCert.Count == 0)
            {
                FindCert = certCollection;
            }
            X509Certificate2Collection selectedCert;
            // A certificate is taken without asking only when exactly one matched the lawyer id;
            // every other case opens the single-selection dialog.
            if (FindCert.Count == 1 && certFoundByLawyerID)
            {
                _logMethod.Invoke("בחירת התעודה היחידה שמתאימה שימוש כרטסי חכם");
                selectedCert = FindCert;
            }
            else
            {
                _logMethod.Invoke("בחירה מכל התעודות שיש להם שימוש כרטיס חכם");
                selectedCert = X509Certificate2UI.SelectFromCollection(FindCert,
                                                                        "בחר תעודה לחתימה", subTitle,
                                                                        X509SelectionFlag.SingleSelection);
            }
            // An empty selection leaves _Cert null and is logged.
            if (selectedCert.Count == 0)
            {
                _logMethod.Invoke("אף תעודה לא נחברה");
                _Cert = null;
                store.Close();
                return;
            }
            _Cert = selectedCert[0];
            store.Close();
        }


        /// <summary>
        /// Narrows the store by lawyer id or by an application-policy OID, passing true so Find
        /// keeps only currently valid certificates. An id shorter than nine characters after
        /// trimming skips the subject search. GetLawyerID returns an empty string, so this first
        /// branch is the one taken. Otherwise, exactly one subject-name match sets the flag. No
        /// match falls back to the policy search over the whole store, and several matches are
        /// narrowed by policy with the flag left false.
        /// </summary>
        private X509Certificate2Collection FilterX509Certificate2Collection(X509Certificate2Collection srcCollection,
                                                                            out bool certFoundByLawyerID)
        {
            try
            {
                X509Certificate2Collection findCert = srcCollection;
                certFoundByLawyerID = false;
                string nlawyerId = GetLawyerID();
                if (string.IsNullOrEmpty(nlawyerId) || nlawyerId.Trim().Length < 9)
                {
                    _logMethod.Invoke("אין מספר עורך דין");
                    _logMethod.Invoke("איתור לפי סוג שימוש כרטיס חכם");
                    findCert = srcCollection.Find(X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", true);
                    return findCert;
                }
                _logMethod.Invoke("איתור לפי עורך דין " + nlawyerId);
                findCert = findCert.Find(X509FindType.FindBySubjectName, nlawyerId, true);

                if (findCert.Count == 1)
                {
                    certFoundByLawyerID = true;
                }

                _logMethod.Invoke("אין תעודות מתיאמות למספר עורך דין");
                if (findCert == null || findCert.Count == 0)
                {
                    _logMethod.Invoke("מאתר שוב לפי שימוש בלבד");
                    findCert = srcCollection.Find(X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", true);
                    return findCert;
                }
                if (findCert.Count > 1)
                {
                    _logMethod.Invoke("נמצאו כמה תעודות מתאימות לשימוש כרטיס חכם");
                    findCert = findCert.Find(X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", true);
                }
                return findCert;
            }
            catch (Exception ex)
            {
                _logMethod.Invoke("שגיאה");
                _logMethod.Invoke(ex.Message);
                _logMethod.Invoke(ex.StackTrace);
                Console.WriteLine(ex.Message);
                certFoundByLawyerID = false;
                return null;
            }
        }

        private string GetLawyerID()
        {
            try
            {
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Signs the envelope that CreateXmlRoot wrote. The reference #SignedDoc points at the
        /// Object element whose Id is SignedDoc, so only that element is covered. The signature
        /// parts are appended after computing, so they do not change the signed content.
        /// </summary>
        private string SignXmlFile(string xmlFile)
        {
            // Create a new XML document.
            XmlDocument xd = new XmlDocument();

            // Load the document to be signed.
            xd.PreserveWhitespace = false;
            xd.Load(xmlFile);

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xd);

            // Add the key to the SignedXml document. 
            signedXml.SigningKey = _Cert.PrivateKey;

            // Create a reference to the signed object.
            Reference reference = new Reference();
            reference.Uri = "#SignedDoc";

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Include the public key of the certificate in the signature.
            KeyInfo keyInfo = new KeyInfo();
            // The cast requires an RSA key; a certificate with another key type throws
            // InvalidCastException here.
            keyInfo.AddClause(new RSAKeyValue((RSA)_Cert.PrivateKey));

            signedXml.KeyInfo = keyInfo;

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Get certificate xml file
            XmlElement xmlCertificate = GetCertXmlElement();

            //Import Signature Into Main Xml document
            xd.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(xd.ImportNode(xmlDigitalSignature.ChildNodes[0], true));
            // Together with the append above, these copy SignedInfo, SignatureValue and KeyInfo,
            // the three children of the computed signature, into the envelope's Signature element.
            // That element is reached by three FirstChild steps through Signatures and
            // SignaturePackage, which depends on CreateXmlRoot's exact nesting.
            xd.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(xd.ImportNode(xmlDigitalSignature.ChildNodes[1], true));
            xd.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(xd.ImportNode(xmlDigitalSignature.ChildNodes[2], true));
            // The certificate dataset goes one level up, into SignaturePackage after the Signature
            // element.
            xd.DocumentElement.FirstChild.FirstChild.AppendChild(xd.ImportNode(xmlCertificate, true));
            // Saved to the temp file, which the caller then deletes; the returned InnerXml is what
            // the caller keeps.
            xd.Save(xmlFile);

            return xd.InnerXml;
        }
        /// <summary>
        /// Builds CertificateDataset/Certificate with the subject, issuer and base64 DER bytes of
        /// _Cert, then parses it back so it can be imported into the signed document.
        /// </summary>
        private XmlElement GetCertXmlElement()
        {
            XmlWriterSettings xmlSetting = new XmlWriterSettings();
            xmlSetting.Encoding = Encoding.UTF8;
            xmlSetting.CheckCharacters = false;
            xmlSetting.Indent = true;
            xmlSetting.OmitXmlDeclaration = true;



            MemoryStream mem = new MemoryStream();
            XmlWriter w = XmlWriter.Create(mem, xmlSetting);
            w.WriteStartElement("CertificateDataset");
            w.WriteStartElement("Certificate");
            w.WriteStartElement("Subject");
            w.WriteString(_Cert.Subject);
            w.WriteEndElement();
            w.WriteStartElement("Issuer");
            w.WriteString(_Cert.Issuer);
            w.WriteEndElement();
            w.WriteStartElement("CertBase64");
            w.WriteString(GetCertBase64());
            w.WriteEndElement();
            w.WriteEndElement();

            w.WriteEndElement();
            w.Flush();
            w.Close();

            XmlDocument doc1 = new XmlDocument();
            // Rewinds the stream, which the writer left at its end, so Load reads from the start.
            mem.Position = 0;
            doc1.Load(mem);

            // With the declaration omitted, the first child is the CertificateDataset element.
            return doc1.FirstChild as XmlElement;
        }


        /// <summary>
        /// Writes DocumentEnvelope/Signatures/SignaturePackage/Signature in the xmldsig namespace,
        /// then Object with Id SignedDoc holding the file fields, and closes all five elements at
        /// the end.
        /// </summary>
        private void CreateXmlRoot(FileInfo sourceFile, string targetXmlFile)
        {
            // Create an XmlWriterSettings object with the correct options. 
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.CheckCharacters = false;

            // The envelope is written on one line with no whitespace between elements.
            settings.Indent = false;
            settings.NewLineChars = "";
            settings.OmitXmlDeclaration = true;


            XmlWriter writer = XmlWriter.Create(targetXmlFile, settings);
            writer.WriteStartElement("DocumentEnvelope");
            writer.WriteStartElement("Signatures");
            writer.WriteStartElement("SignaturePackage");

            writer.WriteStartElement("Signature", "http://www.w3.org/2000/09/xmldsig#");

            writer.WriteStartElement("Object");
            writer.WriteAttributeString("Id", "SignedDoc");


            writer.WriteStartElement("DocumentOriginName", "");
            // The name must contain a dot and the extension must be non-empty, or Substring
            // throws; "Brief.v2.PDF" gives origin "Brief.v2" and extension "pdf".
            writer.WriteString(sourceFile.Name.Substring(0, sourceFile.Name.LastIndexOf(".")));
            writer.WriteEndElement();
            writer.WriteStartElement("DocumentExtension", "");
            writer.WriteString(sourceFile.Extension.Substring(1).ToLower());
            writer.WriteEndElement();
            writer.WriteStartElement("DocumentCreationDate", "");
            // Local time is written with a fixed +02:00 offset text, whatever the machine's time
            // zone.
            writer.WriteString(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff+02:00"));
            writer.WriteEndElement();
            writer.WriteStartElement("DocumentContent", "");
            writer.WriteString(GetFileBase64(sourceFile));
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();
        }

        private string GetFileBase64(FileInfo fi)
        {
            // Reads the whole file into memory. Base64 output is four characters per three bytes,
            // so a 3 MB file gives about 4 MB of text.
            FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);

            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, b.Length);
            fs.Close();
            fs.Dispose();
            return Convert.ToBase64String(b);
        }

        private string GetCertBase64()
        {
            return Convert.ToBase64String(_Cert.RawData);
        }
    }
}
