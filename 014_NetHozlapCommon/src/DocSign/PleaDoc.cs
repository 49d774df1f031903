/*
 * Tracks a pleading and its attached documents with their page selections, and signs a single
 * document file into an XML envelope with a certificate taken from the current user's personal
 * store. DocItem turns page text such as "1,3-5" into DocPages ranges, which it can then expand
 * into page numbers or count, using PdfWrapper when all pages are selected. SignerNetCourt accepts
 * a .tif, .tiff or .pdf file, selects a certificate, writes the envelope to a target file and
 * signs it there, returning true or false. SignerNetHozlap first copies or converts the file into
 * a temp file, builds and signs the envelope at a fixed temp path, and returns the signed XML
 * text; on success it deletes both temp files. In both signers the chosen certificate sits in
 * _Cert from selection until signing ends, so selection must run before the XML is signed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetHozlapCommon.Shared;
using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;

namespace NetHozlapCommon.DocSign
{
    /// <summary>
    /// A pleading plus its attached documents; each DocItem carries its own source path, optional
    /// converted and temp PDF paths, and its page selection.
    /// </summary>
    public class PleaDoc
    {
        /// <summary>
        /// תאריך 
        /// </summary>
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// כתב טענות
        /// </summary>
        public DocItem Plea { get; set; }
        /// <summary>
        /// רשימת מסמכים
        /// </summary>
        public List<DocItem> Documents { get; set; }

        /// <summary>
        /// יצירת מסמך
        /// </summary>
        public PleaDoc()
        {
            // Both members start non-null, so ValidateDocuments can read Plea.FullName and iterate
            // Documents on a fresh instance without null checks.
            Plea = new DocItem();
            Documents = new List<DocItem>();
        }


        ~PleaDoc()
        {
            Plea = null;
            Documents = null;
        }
        /// <summary>
        /// בדיקה שכל המסמכים שנבחרו קיימים בדיסק
        /// </summary>
        /// <returns></returns>
        public bool ValidateDocuments()
        {
            // Returns true only when the plea path is set and exists and every attached document
            // has an extension and exists; an empty Documents list passes as long as the plea
            // exists.
            if (string.IsNullOrEmpty(Plea.FullName)) return false;
            if (!File.Exists(Plea.FullName)) return false;
            foreach (var item in Documents)
            {
                // Unlike the plea, an attachment is rejected when its path has no extension:
                // Path.GetExtension of "C:\docs\scan" is empty, so the method returns false before
                // the disk is checked.
                if (string.IsNullOrEmpty(Path.GetExtension(item.FullName))) return false;
                if (!File.Exists(item.FullName)) return false;
            }
            return true;
        }
    }


    /// <summary>
    /// AllPages and Pages are both set by TryParsePageSpan, and each count method reads AllPages
    /// first to choose between a PDF page count and the length of the expanded page list.
    /// </summary>
    public class DocItem
    {
        /// <summary>
        /// תקיה + שם קובץ זמני תקני
        /// </summary>
        public string TempPdfFile { get; set; }
        /// <summary>
        /// תקיה + שם קובץ מקורי שעבר המרה לפידיאף
        /// זה חייב להיות מאוחסן גם כ TempPdfFile
        /// </summary>
        public string PdfProcessFullName { get; set; }
        /// <summary>
        /// תקיה + שם קובץ מקור
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// שם המקור
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// האם כל העמודים נבחרו
        /// </summary>
        public bool AllPages { get; set; }
        /// <summary>
        /// רשימת טווחי עמודים שנבחרו
        /// </summary>
        public List<DocPages> Pages { get; set; }

        public DocItem()
        {
            // Pages starts empty and non-null so PageSpanToIntArray and the count methods can
            // iterate it before any parse.
            Pages = new List<DocPages>();
        }
        /// <summary>
        /// פירוק עמודים לרשימת עמודים
        /// </summary>
        /// <param name="pageArgument">טקסט המעביר פירוט של העמודים המיועדים לסימון חתימה</param>
        /// <returns>האם הטקסט תקין</returns>
        public bool TryParsePageSpan(string pageArgument)
        {
            // Clearing first makes each call replace the previous selection instead of appending
            // to it, even when the new text then fails validation; that case leaves Pages empty
            // and AllPages false.
            Pages.Clear();
            // Only null or empty text means all pages; a string made only of spaces sets AllPages
            // to false and is parsed after its spaces are removed.
            if (string.IsNullOrEmpty(pageArgument))
            {
                AllPages = true;
            }
            else
            {
                AllPages = false;
            }

            if (AllPages) return true;

            // Spaces are removed before validation, so "1, 3 - 5" is handled as "1,3-5".
            pageArgument = pageArgument.Replace(" ", "");
            // Only the character set is validated, not the shape, so text such as "3--5" or ",,"
            // is accepted and parsed below.
            if (!IsValidPageString(pageArgument)) return false;

            // Each comma-separated entry becomes one DocPages: "1,3-5,8" yields {1,1,single},
            // {3,5,range} and {8,8,single}, kept in input order without merging or removing
            // duplicates.
            foreach (var item in pageArgument.Split(',').ToList())
            {
                var ind = item.Split('-').ToList();
                DocPages docPage = null;
                // Split always returns at least one element, so a DocPages is created for every
                // entry and the null check at the end never skips one.
                if (ind.Count > 0)
                {
                    docPage = new DocPages();
                }

                // A single number fills both ends with the same value and marks the entry as
                // single, which PageSpanToString uses to print it without a dash.
                if (ind.Count == 1)
                {
                    docPage.PageStart = Helper.nzInt(ind[0]);
                    docPage.PageEnd = docPage.PageStart;
                    docPage.ExistOnlyOnePage = true;
                }

                // An entry with one dash keeps start and end as written, with no reordering, so
                // "5-3" is stored as is and later expands to no pages; an entry with two or more
                // dashes matches neither branch and is added with both pages at 0 and
                // ExistOnlyOnePage false.
                if (ind.Count == 2)
                {
                    docPage.PageStart = Helper.nzInt(ind[0]);
                    docPage.PageEnd = Helper.nzInt(ind[1]);
                    docPage.ExistOnlyOnePage = false;
                }
                
                if (docPage != null) Pages.Add(docPage);
            }
            // Returns true for any input that passes the character check; the parsed numbers are
            // not compared with the document's page count here.
            return true;
        }

        /// <summary>
        /// בדיקה שהטקסט רק מכיל מספרים ותווים מותרות
        /// </summary>
        /// <param name="inputText"></param>
        /// <returns></returns>
        private bool IsValidPageString(string inputText)
        {
            // The anchored pattern allows only digits, commas and hyphens over the whole string;
            // since the caller has already removed spaces, any other character, as in "1,a", makes
            // it fail.
            var regex = new System.Text.RegularExpressions.Regex(@"^[\d \, \-]*$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
                | System.Text.RegularExpressions.RegexOptions.CultureInvariant
                | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace
                | System.Text.RegularExpressions.RegexOptions.Compiled
                );
            return regex.IsMatch(inputText);
        }
        /// <summary>
        /// המרת טווח עמודים לטקסט שמופרד בפסיקים
        /// </summary>
        /// <returns></returns>
        public string PageSpanToString()
        {
            // Rebuilds text from the stored entries: "1,3-5,8" parses and prints back as
            // "1,3-5,8", but removed spaces are not restored, and "4-4" prints as "4-4" because
            // the flag, not equal ends, decides the format.
            string ret = "";
            // Returns an empty string both when nothing was parsed and when AllPages is set, since
            // the all-pages case leaves Pages empty.
            if (Pages == null || Pages.Count == 0) return ret;
            List<string> lst = new List<string>();
            foreach (var item in Pages)
            {
                var t = "";
                if (item.ExistOnlyOnePage == true)
                {
                    t = item.PageStart.ToString();
                }
                else
                {
                    t = string.Format("{0}-{1}",item.PageStart,item.PageEnd );
                }
                lst.Add(t);
            }
            ret = string.Join(",", lst);
            return ret;
        }
        /// <summary>
        /// המרת טווח עמודים למערך מספרים
        /// </summary>
        /// <returns></returns>
        public int[] PageSpanToIntArray()
        {
            // Expands every range inclusively in stored order: entries {1,1} and {3,5} give
            // [1,3,4,5]; overlaps are kept, so "2,1-3" gives [2,1,2,3], and a reversed range such
            // as {5,3} adds nothing.
            List<int> lst = new List<int>();
            foreach (var item in Pages)
            {
                for (int i = item.PageStart; i <= item.PageEnd; i++)
                {
                    lst.Add(i);
                }
            }
            return lst.ToArray();
        }

        public int SelectedPageCount()
        {
            // With AllPages the count is what PdfWrapper reports for the source file FullName;
            // otherwise it is the length of the expanded list, so a page listed twice is counted
            // twice.
            if (AllPages)
            {
                var pWrapper = new PdfWrapper();
                return pWrapper.GetNumberOfPages(FullName);
            }
            else
            {
                return PageSpanToIntArray().Length;
            }
        }


        /// <summary>
        /// מספר עמודים בפידיאף שעבר המרה
        /// </summary>
        /// <returns></returns>
        public int SelectedPdfProcessPageCount()
        {
            // Prefers the converted PDF when its path is set and falls back to FullName when it is
            // null or empty; with a page selection neither file is read and the expanded list is
            // counted.
            if (AllPages)
            {
                var pWrapper = new PdfWrapper();
                if (string.IsNullOrEmpty(PdfProcessFullName)) return pWrapper.GetNumberOfPages(FullName);
                return pWrapper.GetNumberOfPages(PdfProcessFullName);
            }
            else
            {
                return PageSpanToIntArray().Length;
            }
        }
        /// <summary>
        /// מספר עמודים בפידיאף רגיל
        /// </summary>
        /// <returns></returns>
        public int SelectedPdfTempPageCount()
        {
            // Reads TempPdfFile the same way, falling back to FullName when that path is null or
            // empty.
            if (AllPages)
            {
                var pWrapper = new PdfWrapper();
                if (string.IsNullOrEmpty(TempPdfFile)) return pWrapper.GetNumberOfPages(FullName);
                return pWrapper.GetNumberOfPages(TempPdfFile);
            }
            else
            {
                return PageSpanToIntArray().Length;
            }
        }
    }

    /// <summary>
    /// One entry of a page selection; PageStart and PageEnd are inclusive, and TryParsePageSpan
    /// sets PageEnd equal to PageStart when ExistOnlyOnePage is true.
    /// </summary>
    public class DocPages
    {
        /// <summary>
        /// האם הוקלד רק מספר עמוד אחד
        /// </summary>
        public bool ExistOnlyOnePage { get; set; }
        /// <summary>
        /// עמוד החל
        /// </summary>
        public int PageStart { get; set; }
        /// <summary>
        /// עמוד סוף
        /// </summary>
        public int PageEnd { get; set; }

        public DocPages()
        {
        }
    }

    #region Net-Court

    /// <summary>
    /// חתימת תיקים בנט המשפט
    /// </summary>
    public class SignerNetCourt
    {
        /// <summary>
        /// Holds the certificate chosen by SelectCertificate between selection and signing;
        /// SignFile and GetCertificate set it back to null, so each signing asks for a certificate
        /// again.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 _Cert;

        /// <summary>
        /// Wraps SignFile so any exception from file access, certificate access or XML signing is
        /// logged and reported as false instead of reaching the caller.
        /// </summary>
        public bool Sign(string docFile, string targetFile)
        {
            {
                try
                {
                    return SignFile(docFile, targetFile);
                }
                catch (Exception ex)
                {
                    Helper.ErrLog(ex);
                    return false;
                }
            }
        }
        private bool SignFile(string docFile, string targetFile)
        {
            FileInfo fi = new FileInfo(docFile);
            if (fi.Exists == false)
                return false;
            // Only an existing .tif, .tiff or .pdf, in any letter case because of ToLower, is
            // signed; any other file returns false before the certificate prompt.
            if (fi.Extension.ToLower() != ".tiff" & fi.Extension.ToLower() != ".tif" & fi.Extension.ToLower() != ".pdf")
                return false;

            // The certificate must be chosen before anything is written: a cancelled or empty
            // selection returns false before targetFile is created, otherwise the envelope is
            // written and then reopened and signed in place.
            SelectCertificate("");
            if (_Cert == null)
                return false;

            this.CreateXmlRoot(fi, targetFile);
            this.SignXml(targetFile);
            // On success the field is cleared so the next call selects again; when an exception
            // skips this line, the next SelectCertificate call returns early and reuses the held
            // certificate.
            _Cert = null;
            return true;
        }

        #region "Certificate"
        private void SelectDefaulCertificate()
        {
        }

        /// <summary>
        /// קבלת תעודה של נטמשפט 
        /// </summary>
        /// <param name="subTitle">כותרת המסבירה מה המייל החתום</param>
        /// <returns></returns>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(string subTitle = "")
        {
            // Returns the chosen certificate, or null when none was chosen, and clears _Cert so a
            // later Sign call does not reuse it.
            SelectCertificate(subTitle);
            System.Security.Cryptography.X509Certificates.X509Certificate2 Cert = new System.Security.Cryptography.X509Certificates.X509Certificate2();
            Cert = _Cert;
            _Cert = null;
            return Cert;
        }

        /// <summary>
        /// בחירת תעודה לחתימה
        /// </summary>
        /// <param name="subTitle">כותרת המוסברת למה צריך להקשר תעודה של נטמשפט לרשת</param>
        private void SelectCertificate(string subTitle = "")
        {
            SelectDefaulCertificate();
            // A certificate already held in _Cert is reused without opening the store.
            if (_Cert != null)
                return;

            // A null or empty subtitle is replaced by a fixed Hebrew prompt for the selection
            // dialog.
            if (string.IsNullOrEmpty(subTitle))
            {
                subTitle = "בחר את תעודת נט המשפט לחתימה";
            }

            // Uses the current user's personal (My) store; OpenExistingOnly makes a missing store
            // throw instead of being created, and Sign turns that into false.
            System.Security.Cryptography.X509Certificates.X509Store Store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My,
                System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            Store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);

            bool bCertFoundByLawyerID = false;
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certBaseCollection = Store.Certificates;
            // The filter narrows the store and reports through the out flag whether exactly one
            // certificate matched the lawyer ID; a null or empty result falls back to the whole
            // store so the user can still pick.
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certFilterCollection = this.FilterX509Certificate2Collection(certBaseCollection, out bCertFoundByLawyerID);

            if (certFilterCollection == null || certFilterCollection.Count == 0)
                certFilterCollection = certBaseCollection;

            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certColl;
            // Only a single certificate matched by ID skips the dialog; a single certificate found
            // by policy alone still goes through SelectFromCollection with single selection.
            if (certFilterCollection.Count == 1 & bCertFoundByLawyerID)
                certColl = certFilterCollection;
            else
                certColl = X509Certificate2UI.SelectFromCollection(certFilterCollection,
                                                                                                                  "בחר תעודה לחתימה", subTitle,
                                                                                            System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            // An empty result leaves _Cert null, which SignFile and GetCertificate pass on as
            // false or null; otherwise the first returned certificate is kept, and the store is
            // closed on both paths.
            if (certColl.Count == 0)
            {
                _Cert = null;
                Store.Close();
                return;
            }
            _Cert = certColl[0];
            Store.Close();
        }

        /// <summary>
        /// Returns the certificates from srcCollection that carry the application-policy OID passed
        /// to Find, including ones outside their validity period because validOnly is false; an
        /// exception is logged and gives null with the flag false.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2Collection FilterX509Certificate2Collection(System.Security.Cryptography.X509Certificates.X509Certificate2Collection srcCollection, out bool certFoundByLawyerID)
        {
            try
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2Collection RetCollection = srcCollection;
                certFoundByLawyerID = false;

                string LawyerID = string.Empty;

                if (string.IsNullOrEmpty(LawyerID) || LawyerID.Trim().Length < 9)
                {
                    RetCollection = srcCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);
                    return RetCollection;
                }

                RetCollection = RetCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindBySubjectName, LawyerID, true);

                if (RetCollection == null || RetCollection.Count == 0)
                {
                    RetCollection = srcCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);
                    return RetCollection;
                }

                if (RetCollection.Count > 1)
                    RetCollection = RetCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);

                if (RetCollection.Count == 1)
                    certFoundByLawyerID = true;

                return RetCollection;


            }
            catch (Exception ex)
            {
                NetHozlapCommon.Shared.Helper.ErrLog(ex);
                certFoundByLawyerID = false;
                return null;
            }
        }
        private string GetLawyerID()
        {
            try
            {
                return "";
            }
            catch (Exception ex)
            {
                NetHozlapCommon.Shared.Helper.ErrLog(ex);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Signs the envelope written by CreateXmlRoot: the Reference "#SignedDoc" resolves to the
        /// Object element whose Id attribute is SignedDoc, so only that element and the document
        /// content inside it are covered by the digest.
        /// </summary>
        private void SignXml(string XmlFile)
        {
            System.Xml.XmlDocument Code = new System.Xml.XmlDocument();
            Code.PreserveWhitespace = false;
            Code.Load(XmlFile);
            System.Security.Cryptography.Xml.SignedXml signedXML = new System.Security.Cryptography.Xml.SignedXml(Code);
            // A certificate without a usable RSA private key makes this method throw, at the RSA
            // cast or at ComputeSignature, and Sign turns that into false.
            signedXML.SigningKey = _Cert.PrivateKey;
            System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();
            reference.Uri = "#SignedDoc";
            signedXML.AddReference(reference);
            System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
            keyInfo.AddClause(new System.Security.Cryptography.Xml.RSAKeyValue((System.Security.Cryptography.RSA)_Cert.PrivateKey));
            signedXML.KeyInfo = keyInfo;
            // The signature is computed before anything is inserted; the generated SignedInfo,
            // SignatureValue and KeyInfo are then appended after Object, outside the referenced
            // element, so its digest still matches.
            signedXML.ComputeSignature();
            System.Xml.XmlElement xmlDigitalSignature = signedXML.GetXml();
            System.Xml.XmlElement xmlCert = this.GetCertXmlElement();
            // FirstChild.FirstChild walks DocumentEnvelope > SignaturePackage > Signature, which
            // depends on CreateXmlRoot writing that order with no whitespace nodes; ImportNode is
            // needed because the nodes belong to the SignedXml output document.
            Code.DocumentElement.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[0], true));
            Code.DocumentElement.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[1], true));
            Code.DocumentElement.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[2], true));
            // The certificate block goes into SignaturePackage as a sibling after Signature, so it
            // is not covered by the signature.
            Code.DocumentElement.FirstChild.AppendChild(Code.ImportNode(xmlCert, true));
            Code.Save(XmlFile);
        }
        private System.Xml.XmlElement GetCertXmlElement()
        {
            // Builds a Certificate element with subject, issuer and base64 certificate through a
            // separate writer and reparses it; OmitXmlDeclaration makes the element the first
            // child, which the final cast needs, and Load drops the indentation because dom keeps
            // PreserveWhitespace false.
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.Encoding = System.Text.Encoding.UTF8;
            setting.CheckCharacters = false;
            setting.Indent = true;
            setting.OmitXmlDeclaration = true;

            MemoryStream ms = new MemoryStream();
            System.Xml.XmlWriter certWriter = System.Xml.XmlWriter.Create(ms, setting);
            certWriter.WriteStartElement("Certificate");
            certWriter.WriteStartElement("Subject");
            certWriter.WriteString(_Cert.Subject);
            certWriter.WriteEndElement();
            certWriter.WriteStartElement("Issuer");
            certWriter.WriteString(_Cert.Issuer);
            certWriter.WriteEndElement();
            certWriter.WriteStartElement("CertBase64");
            certWriter.WriteString(this.GetCertBase64());
            certWriter.WriteEndElement();
            certWriter.WriteEndElement();
            certWriter.Flush();
            certWriter.Close();

            System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
            ms.Position = 0;
            dom.Load(ms);
            return dom.FirstChild as System.Xml.XmlElement;
        }
        /// <summary>
        /// Writes the unsigned envelope to TargerFile, replacing any existing file:
        /// DocumentEnvelope &gt; SignaturePackage &gt; Signature in the xmldsig namespace &gt;
        /// Object Id=SignedDoc, holding name, extension, creation time and base64 content; no
        /// indentation or newlines keeps whitespace nodes out of the FirstChild walks in SignXml.
        /// </summary>
        private void CreateXmlRoot(FileInfo fi, string TargerFile)
        {
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.Encoding = System.Text.Encoding.UTF8;
            setting.CheckCharacters = false;
            setting.Indent = false;
            setting.NewLineChars = "";
            setting.OmitXmlDeclaration = true;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(TargerFile, setting);
            xmlWriter.WriteStartElement("DocumentEnvelope");
            xmlWriter.WriteStartElement("SignaturePackage");
            xmlWriter.WriteStartElement("Signature", "http://www.w3.org/2000/09/xmldsig#");
            xmlWriter.WriteStartElement("Object");
            xmlWriter.WriteAttributeString("Id", "SignedDoc");
            // The Document elements are written with an empty namespace, placing them outside the
            // xmldsig default namespace that Object inherits from Signature.
            xmlWriter.WriteStartElement("DocumentOriginName", "");
            // Name without its last extension: "report.v2.PDF" gives "report.v2"; the extension
            // check in SignFile guarantees a dot, so LastIndexOf does not return -1 here.
            xmlWriter.WriteString(fi.Name.Substring(0, fi.Name.LastIndexOf(".")));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentExtension", "");
            // Extension without its dot, in lower case: ".PDF" gives "pdf".
            xmlWriter.WriteString(fi.Extension.Substring(1).ToLower());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentCreationDate", "");
            xmlWriter.WriteString(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff+02:00"));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentContent", "");
            xmlWriter.WriteString(GetFileBase64(fi));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            xmlWriter.Close();

        }
        /// <summary>
        /// Reads the whole file into one buffer sized from its length and encodes it; base64 grows
        /// the data by 4/3, so a 3,000,000-byte PDF becomes 4,000,000 characters inside
        /// DocumentContent.
        /// </summary>
        private string GetFileBase64(System.IO.FileInfo fi)
        {
            System.IO.FileStream fs = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, b.Length);
            fs.Close();
            fs.Dispose();
            return Convert.ToBase64String(b);

        }
        private string GetCertBase64()
        {
            // RawData is the certificate's DER encoding, so the public certificate is embedded,
            // not the private key.
            return System.Convert.ToBase64String(_Cert.RawData);
        }
        #endregion
    }

    #region TELVERA-HOZLAP

    /// <summary>
    /// חתימת תיקים להוצאה לפועל - חדש
    /// שמבוסס על נטמשפט
    /// </summary>
    public class SignerNetHozlap
    {
       /// <summary>
       /// Same role as in SignerNetCourt: set by SelectCertificate and cleared after a successful
       /// signing, by GetCertificate or by DisposeCert.
       /// </summary>
       private System.Security.Cryptography.X509Certificates.X509Certificate2 _Cert;

        /// <summary>
        /// Returns the signed envelope as XML text, or an empty string when no certificate is
        /// chosen or anything throws; failures are logged, including the exception raised below for
        /// unsupported files.
        /// </summary>
        public string Sign(string sourceFile)
        {
            string ret = string.Empty;
            try
            {
                ret = GetXmlWithSignatureFromFile(sourceFile);
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
                return string.Empty;
            }

            return ret;
        }
        private string GetXmlWithSignatureFromFile(string sourceFile)
        {
            try
            {
                // The file is copied or converted into a temp file first, and only that copy is
                // embedded and later deleted; null means the source is missing, has an unsupported
                // extension or produced no output.
                var sourceFileName = AssertFileToSignIsPdfOrTif(sourceFile);
                if (sourceFileName == null)
                {
                    throw new Exception("The source file to sign is not in valid format (png,jpg,doc,docx,tif,pdf): " + sourceFile);
                }


                // _Cert is set here only when an earlier call threw after selection, since success
                // and GetCertificate both clear it; that certificate is then reused without a
                // prompt.
                if (_Cert == null)
                {
                    SelectCertificate("");
                    if (_Cert == null) return string.Empty;
                }

                // The envelope uses one fixed temp path, so each run overwrites the previous
                // docSign.xml, and the file is deleted once its signed text is held in strXml.
                string targetXmlFile = Path.Combine(Path.GetTempPath(), @"docSign.xml");
                CreateXmlRoot(sourceFileName, targetXmlFile);

                string strXml = SignXmlFile(targetXmlFile);
                FileIO.DeleteFileSafe(targetXmlFile);
                _Cert = null;

                // Removes the temp copy made by AssertFileToSignIsPdfOrTif; the caller's source
                // file is left in place.
                FileIO.DeleteFileSafe(sourceFileName.FullName);
                return strXml;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// שחרור קריאה למחלקה
        /// </summary>
        public void DisposeCert()
        {
            // Drops the held certificate so the next Sign or GetCertificate opens the store and
            // selects again.
            if (_Cert != null)
            {
                _Cert = null;
            }
        }

        /// <summary>
        /// העתקה או המרה של המסמך לקובץ זמני
        /// לצורך חתימה
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <returns></returns>
        public FileInfo AssertFileToSignIsPdfOrTif(string sourceFile)
        {
            // Returns a FileInfo for a new temp file, or null when the source does not exist, the
            // extension is unsupported, or copying or conversion left no file.
            FileInfo fi = new FileInfo(sourceFile);

            if (!fi.Exists) return null;

            // Every accepted input goes to a uniquely named temp file: a copied PDF or TIFF keeps its
            // own extension, a converted file gets .pdf. The original file is never signed or
            // deleted in place.
            string targetFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");

            // The tests use the lowercased extension, so "SCAN.TIF" is copied to "<guid>.tif"
            // while "photo.JPEG" is converted by PdfWrapper to "<guid>.pdf".
            if (fi.Extension.ToLower() == ".tiff" | fi.Extension.ToLower() == ".tif" | fi.Extension.ToLower() == ".pdf")
            {
                targetFile = Path.ChangeExtension(targetFile, fi.Extension.ToLower());
                FileIO.CopyFileSafe(sourceFile, targetFile);
            }
            else if (fi.Extension.ToLower() == ".jpg" || fi.Extension.ToLower() == ".png" || fi.Extension.ToLower() == ".jpeg")
            {
                PdfWrapper pWrapper = new PdfWrapper();
                pWrapper.ConvertImageToPdf(sourceFile, targetFile);
            }
            else if (fi.Extension.ToLower() == ".doc" || fi.Extension.ToLower() == ".docx")
            {
                // Exceptions from this conversion are not caught here; when called through Sign
                // they are logged there and Sign returns an empty string.
                WordExtender.SaveDocAsPdf(sourceFile, targetFile);
            }
            else
            {
                return null;
            }
            // Catches a copy or conversion that finished without creating the target file.
            if (!File.Exists(targetFile)) return null;
            return new FileInfo(targetFile);
        }

        #region "Certificate"
        private void SelectDefaulCertificate()
        {
        }

        /// <summary>
        /// קבלת תעודה של נטמשפט 
        /// </summary>
        /// <param name="subTitle">כותרת המסבירה מה המייל החתום</param>
        /// <returns></returns>
        public System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(string subTitle = "")
        {
            // Same contract as in SignerNetCourt: returns the chosen certificate or null and
            // clears _Cert.
            SelectCertificate(subTitle);
            System.Security.Cryptography.X509Certificates.X509Certificate2 Cert = new System.Security.Cryptography.X509Certificates.X509Certificate2();
            Cert = _Cert;
            _Cert = null;
            return Cert;
        }

        /// <summary>
        /// בחירת תעודה לחתימה
        /// </summary>
        /// <param name="subTitle">כותרת המוסברת למה צריך להקשר תעודה של נטמשפט לרשת</param>
        private void SelectCertificate(string subTitle = "")
        {
            // Same selection flow as in SignerNetCourt, but here the filter can match a
            // certificate by the lawyer ID, and a single such match is used without showing the
            // dialog.
            SelectDefaulCertificate();
            if (_Cert != null)
                return;

            if (string.IsNullOrEmpty(subTitle))
            {
                subTitle = "בחר את תעודת נט המשפט לחתימה";
            }

            System.Security.Cryptography.X509Certificates.X509Store Store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My,
                System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            Store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);

            bool bCertFoundByLawyerID = false;
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certBaseCollection = Store.Certificates;
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certFilterCollection = this.FilterX509Certificate2Collection(certBaseCollection, out bCertFoundByLawyerID);

            if (certFilterCollection == null || certFilterCollection.Count == 0)
                certFilterCollection = certBaseCollection;

            System.Security.Cryptography.X509Certificates.X509Certificate2Collection certColl;
            if (certFilterCollection.Count == 1 & bCertFoundByLawyerID)
                certColl = certFilterCollection;
            else
                certColl = X509Certificate2UI.SelectFromCollection(certFilterCollection,
                                                                                                                  "בחר תעודה לחתימה", subTitle,
                                                                                            System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection);
            if (certColl.Count == 0)
            {
                _Cert = null;
                Store.Close();
                return;
            }
            _Cert = certColl[0];
            Store.Close();
        }

        /// <summary>
        /// Narrows srcCollection by the lawyer ID when one is available, otherwise by the
        /// application-policy OID passed to Find, and sets the out flag only for a single ID match.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2Collection FilterX509Certificate2Collection(System.Security.Cryptography.X509Certificates.X509Certificate2Collection srcCollection, out bool certFoundByLawyerID)
        {
            try
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2Collection RetCollection = srcCollection;
                certFoundByLawyerID = false;

                string LawyerID = this.GetLawyerID();

                // An ID that is empty or shorter than nine characters after trimming is not used;
                // the policy-filtered set is returned and the flag stays false.
                if (string.IsNullOrEmpty(LawyerID) || LawyerID.Trim().Length < 9)
                {
                    RetCollection = srcCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);
                    return RetCollection;
                }

                // FindBySubjectName matches the ID as a substring of the subject name, and
                // validOnly true keeps only certificates that are currently valid.
                RetCollection = RetCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindBySubjectName, LawyerID, true);

                // With no subject match, the policy filter runs on the whole store, so this
                // fallback ignores the ID.
                if (RetCollection == null || RetCollection.Count == 0)
                {
                    RetCollection = srcCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);
                    return RetCollection;
                }

                // Several subject matches are narrowed to those with the policy OID: if two valid
                // certificates contain "123456789" and one has the policy, one remains and the
                // flag becomes true.
                if (RetCollection.Count > 1)
                    RetCollection = RetCollection.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByApplicationPolicy, "1.3.6.1.4.1.311.20.2.2", false);

                // If narrowing left zero or several certificates, they are returned with the flag
                // false, and SelectCertificate shows the dialog, over the whole store when none
                // remain.
                if (RetCollection.Count == 1)
                    certFoundByLawyerID = true;
                return RetCollection;
            }
            catch (Exception ex)
            {
                // On any exception the null result makes SelectCertificate offer the whole store.
                Helper.ErrLog(ex);
                certFoundByLawyerID = false;
                return null;
            }
        }

        private string GetLawyerID()
        {
            try
            {
                // Takes the ID from the GetTelveraAttorneyPower(5) result; a null result or any
                // exception from the repository is logged and gives an empty string, which the
                // filter treats as no ID.
                var hz = new NetHozlapCommon.Data.TelveraRepository();
                var pr = hz.GetTelveraAttorneyPower(5);
                hz.Dispose();
                return pr.IdentityNumber;
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Signs like SignerNetCourt.SignXml, but the envelope has an extra Signatures level; the
        /// saved document's InnerXml is returned, and it has no XML declaration because
        /// CreateXmlRoot omits one.
        /// </summary>
        private string SignXmlFile(string xmlFile)
        {
            System.Xml.XmlDocument Code = new System.Xml.XmlDocument();
            Code.PreserveWhitespace = false;
            Code.Load(xmlFile);
            System.Security.Cryptography.Xml.SignedXml signedXML = new System.Security.Cryptography.Xml.SignedXml(Code);
            signedXML.SigningKey = _Cert.PrivateKey;
            System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();
            reference.Uri = "#SignedDoc";
            signedXML.AddReference(reference);
            System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
            keyInfo.AddClause(new System.Security.Cryptography.Xml.RSAKeyValue((System.Security.Cryptography.RSA)_Cert.PrivateKey));
            signedXML.KeyInfo = keyInfo;
            signedXML.ComputeSignature();
            System.Xml.XmlElement xmlDigitalSignature = signedXML.GetXml();
            System.Xml.XmlElement xmlCert = this.GetCertXmlElement();

            // Appends SignedInfo, SignatureValue and KeyInfo, in the order GetXml returns them,
            // after Object inside DocumentEnvelope > Signatures > SignaturePackage > Signature.
            Code.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[0], true));
            Code.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[1], true));
            Code.DocumentElement.FirstChild.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlDigitalSignature.ChildNodes[2], true));
            // The certificate block goes into SignaturePackage after Signature, outside the signed
            // Object.
            Code.DocumentElement.FirstChild.FirstChild.AppendChild(Code.ImportNode(xmlCert, true));
            Code.Save(xmlFile);
            return Code.InnerXml;
        }
        private System.Xml.XmlElement GetCertXmlElement()
        {
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.Encoding = System.Text.Encoding.UTF8;
            setting.CheckCharacters = false;
            setting.Indent = true;
            setting.OmitXmlDeclaration = true;

            MemoryStream ms = new MemoryStream();
            System.Xml.XmlWriter certWriter = System.Xml.XmlWriter.Create(ms, setting);
            // The Certificate element is wrapped in CertificateDataset, so the returned element is
            // CertificateDataset.
            certWriter.WriteStartElement("CertificateDataset");
            certWriter.WriteStartElement("Certificate");
            certWriter.WriteStartElement("Subject");
            certWriter.WriteString(_Cert.Subject);
            certWriter.WriteEndElement();
            certWriter.WriteStartElement("Issuer");
            certWriter.WriteString(_Cert.Issuer);
            certWriter.WriteEndElement();
            certWriter.WriteStartElement("CertBase64");
            certWriter.WriteString(this.GetCertBase64());
            certWriter.WriteEndElement();
            certWriter.WriteEndElement();
            certWriter.WriteEndElement();
            certWriter.Flush();
            certWriter.Close();

            System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
            ms.Position = 0;
            dom.Load(ms);
            return dom.FirstChild as System.Xml.XmlElement;
        }
        /// <summary>
        /// Writes the same envelope as SignerNetCourt.CreateXmlRoot with an extra Signatures
        /// element between DocumentEnvelope and SignaturePackage; the sixth closing call balances
        /// that level.
        /// </summary>
        private void CreateXmlRoot(FileInfo sourceFile, string targetXmlFile)
        {
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.Encoding = System.Text.Encoding.UTF8;
            setting.CheckCharacters = false;
            setting.Indent = false;
            setting.NewLineChars = "";
            setting.OmitXmlDeclaration = true;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(targetXmlFile, setting);
            xmlWriter.WriteStartElement("DocumentEnvelope");
            xmlWriter.WriteStartElement("Signatures");
            xmlWriter.WriteStartElement("SignaturePackage");
            xmlWriter.WriteStartElement("Signature", "http://www.w3.org/2000/09/xmldsig#");
            xmlWriter.WriteStartElement("Object");
            xmlWriter.WriteAttributeString("Id", "SignedDoc");
            xmlWriter.WriteStartElement("DocumentOriginName", "");
            // sourceFile is always the temp copy named with a Guid, so this name is a Guid string
            // rather than the user's file name.
            xmlWriter.WriteString(sourceFile.Name.Substring(0, sourceFile.Name.LastIndexOf(".")));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentExtension", "");
            // The temp copy of a .tif or .tiff keeps that extension; a converted file is a ".pdf".
            xmlWriter.WriteString(sourceFile.Extension.Substring(1).ToLower());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentCreationDate", "");
            xmlWriter.WriteString(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff+02:00"));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("DocumentContent", "");
            // The embedded bytes are the temp copy's, so for a converted image or Word file they
            // are the PDF output rather than the original file.
            xmlWriter.WriteString(this.GetFileBase64(sourceFile));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            xmlWriter.Close();
        }

        private string GetFileBase64(System.IO.FileInfo fi)
        {
            // Reads the whole file and encodes it as base64; a 3-byte file becomes 4 characters.
            System.IO.FileStream fs = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, b.Length);
            fs.Close();
            fs.Dispose();
            return Convert.ToBase64String(b);
        }

        private string GetCertBase64()
        {
            // DER bytes of the public certificate, written into CertBase64.
            return System.Convert.ToBase64String(_Cert.RawData);
        }
    }
    #endregion TELVERA-HOZLAP
}
