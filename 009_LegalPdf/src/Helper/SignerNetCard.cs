using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Security;
using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;

namespace LegalPdf.Helper
{
    /// <summary>
    /// Signs a file with the lawyer's card certificate from the CurrentUser "My" store: as a PKCS#7 PDF signature (gov.il
    /// format) or as the court's XML-DSig envelope (Net HaMishpat format). The certificate is the one whose subject holds the
    /// lawyer ID; with none or several, the user picks one.
    /// </summary>
    public class SignerNetCard
    {
        /// <summary>Net format: writes the signed DocumentEnvelope XML to output; returns output ("" when no certificate was chosen).</summary>
        public string SignFile(string input, string output, string lawyerId)
        {
            var cert = SelectCertificate(lawyerId);
            if (cert == null) return string.Empty;
            var xd = new XmlDocument { PreserveWhitespace = false };
            var env = xd.AppendChild(xd.CreateElement("DocumentEnvelope"));
            var package = env.AppendChild(xd.CreateElement("Signatures")).AppendChild(xd.CreateElement("SignaturePackage"));
            var signature = package.AppendChild(xd.CreateElement("Signature", SignedXml.XmlDsigNamespaceUrl));
            var obj = (XmlElement)signature.AppendChild(xd.CreateElement("Object", SignedXml.XmlDsigNamespaceUrl));
            obj.SetAttribute("Id", "SignedDoc");
            void Add(XmlNode parent, string name, string value) => parent.AppendChild(xd.CreateElement(name)).InnerText = value;
            Add(obj, "DocumentOriginName", Path.GetFileNameWithoutExtension(input));
            Add(obj, "DocumentExtension", Path.GetExtension(input).TrimStart('.').ToLower());
            Add(obj, "DocumentCreationDate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff+02:00"));
            Add(obj, "DocumentContent", Convert.ToBase64String(File.ReadAllBytes(input)));

            var signedXml = new SignedXml(xd) { SigningKey = cert.PrivateKey };
            signedXml.AddReference(new Reference { Uri = "#SignedDoc" });
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new RSAKeyValue((RSA)cert.PrivateKey));
            signedXml.KeyInfo = keyInfo;
            signedXml.ComputeSignature();
            var sig = signedXml.GetXml();
            for (int i = 0; i < 3; i++) signature.AppendChild(xd.ImportNode(sig.ChildNodes[i], true));
            var dataset = package.AppendChild(xd.CreateElement("CertificateDataset")).AppendChild(xd.CreateElement("Certificate"));
            Add(dataset, "Subject", cert.Subject);
            Add(dataset, "Issuer", cert.Issuer);
            Add(dataset, "CertBase64", Convert.ToBase64String(cert.Export(X509ContentType.Cert)));
            xd.Save(output);
            return output;
        }

        /// <summary>gov.il format: the PDF with a PKCS#7 signature (no visible field); returns output ("" when no certificate was chosen).</summary>
        public string SignFileForGovIL(string input, string output, string lawyerId)
        {
            var cert = SelectCertificate(lawyerId);
            if (cert == null) return string.Empty;
            var document = new PdfLoadedDocument(input);
            var signature = new PdfSignature(document, document.Pages[document.Pages.Count - 1], new PdfCertificate(cert), "Signature");
            signature.Reason = "חתימה דיגיטלית";
            signature.ContactInfo = cert.GetNameInfo(X509NameType.SimpleName, false);
            document.Save(output);
            document.Close(true);
            return output;
        }

        X509Certificate2 SelectCertificate(string lawyerId)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                var withKey = new X509Certificate2Collection(store.Certificates.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToArray());
                var byId = string.IsNullOrEmpty(lawyerId) ? new X509Certificate2Collection()
                    : new X509Certificate2Collection(withKey.Cast<X509Certificate2>().Where(c => c.Subject.Contains(lawyerId)).ToArray());
                if (byId.Count == 1) return byId[0];
                var chosen = X509Certificate2UI.SelectFromCollection(byId.Count > 1 ? byId : withKey, "בחר תעודה לחתימה", "בחר את תעודת עורך הדין לחתימה", X509SelectionFlag.SingleSelection);
                return chosen.Count == 0 ? null : chosen[0];
            }
            finally { store.Close(); }
        }
    }
}
