using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;

namespace TestNetCourt
{
    [DesignerGenerated()]
    public partial class frmSign : System.Windows.Forms.Form
    {
        private IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ProgressBar1 = new ProgressBar();
            FolderBrowserDialog1 = new FolderBrowserDialog();
            SuspendLayout();
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new System.Drawing.Point(12, 160);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new System.Drawing.Size(611, 23);
            ProgressBar1.Style = ProgressBarStyle.Marquee;
            ProgressBar1.TabIndex = 0;
            // 
            // frmSign
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(635, 281);
            Controls.Add(ProgressBar1);
            Name = "frmSign";
            Text = "frmSign";
            ResumeLayout(false);
        }

        [AccessedThroughProperty("ProgressBar1")]
        private ProgressBar _ProgressBar1;

        internal virtual ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }

        [AccessedThroughProperty("FolderBrowserDialog1")]
        private FolderBrowserDialog _FolderBrowserDialog1;

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            get
            {
                return _FolderBrowserDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        public void SignFile(string FilePath)
        {
            var fi = new FileInfo(FilePath);
            if (fi.Exists)
            {
                if (!(fi.Extension.ToLower() == ".tiff" | fi.Extension.ToLower() == ".tif" | fi.Extension.ToLower() == ".pdf"))
                {
                    MessageBox.Show("ניתן לחתום רק מסמכים בפורמט PDF או TIFF", "ליגל - חתימה", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                StartPosition = FormStartPosition.CenterScreen;
                Show();
                Refresh();

                FolderBrowserDialog1.SelectedPath = Microsoft.VisualBasic.FileIO.SpecialDirectories.Desktop;
                if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string TargetFile = System.IO.Path.Combine(FolderBrowserDialog1.SelectedPath, fi.Name + ".sgn");
                    SelectCertificate();
                    if (_Cert is object)
                    {
                        CreateXmlRoot(fi, TargetFile);
                        SignXml(TargetFile);
                        _Cert = null;
                    }
                }
            }
        }

        private void SelectDefaulCertificate()
        {
        }

        private void SelectCertificate()
        {
            SelectDefaulCertificate();
            if (_Cert is null)
            {
                var StoreCert = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                StoreCert.Open(OpenFlags.OpenExistingOnly);
                var FoundCertificates = StoreCert.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                X509Certificate2Collection SelectedCertificate = X509Certificate2UI.SelectFromCollection(FoundCertificates, "בחר תעודה לחתימה", "בחר את תעודת נט המשפט לחתימה", X509SelectionFlag.SingleSelection);
                if ((SelectedCertificate.Count == 0))
                {
                    _Cert = null;
                    StoreCert.Close();
                    return;
                }

                _Cert = SelectedCertificate[0];
                StoreCert.Close();
            }
        }

        private void SignXml(string XmlFile)
        {
            var SigDoc = new XmlDocument();
            SigDoc.PreserveWhitespace = false;
            SigDoc.Load(XmlFile);
            var SignedDocument = new SignedXml(SigDoc);
            SignedDocument.SigningKey = _Cert.PrivateKey;

            var reference1 = new Reference();
            reference1.Uri = "#SignedDoc";
            SignedDocument.AddReference(reference1);
            var KeyClause = new KeyInfo();
            RSAKeyValue rsaKeyValue = new RSAKeyValue((RSA)_Cert.PrivateKey);
            KeyClause.AddClause(rsaKeyValue);
            SignedDocument.KeyInfo = KeyClause;
            SignedDocument.ComputeSignature();
            XmlElement xmlDigitalSignature = SignedDocument.GetXml();
            XmlElement xmlCert = GetCertXmlElement();
            SigDoc.DocumentElement.FirstChild.FirstChild.AppendChild(SigDoc.ImportNode(xmlDigitalSignature.ChildNodes[0], true));
            SigDoc.DocumentElement.FirstChild.FirstChild.AppendChild(SigDoc.ImportNode(xmlDigitalSignature.ChildNodes[1], true));
            SigDoc.DocumentElement.FirstChild.FirstChild.AppendChild(SigDoc.ImportNode(xmlDigitalSignature.ChildNodes[2], true));
            SigDoc.DocumentElement.FirstChild.AppendChild(SigDoc.ImportNode(xmlCert, true));
            SigDoc.Save(XmlFile);
        }

        private XmlElement GetCertXmlElement()
        {
            var xmlSettings = new XmlWriterSettings();
            xmlSettings.Encoding = System.Text.Encoding.UTF8;
            xmlSettings.CheckCharacters = false;
            xmlSettings.Indent = true;
            xmlSettings.OmitXmlDeclaration = true;
            var str = new MemoryStream();
            XmlWriter xmlwriter = XmlWriter.Create(str, xmlSettings);
            xmlwriter.WriteStartElement("Certificate");
            xmlwriter.WriteStartElement("Subject");
            xmlwriter.WriteString(_Cert.Subject);
            xmlwriter.WriteEndElement();
            xmlwriter.WriteStartElement("Issuer");
            xmlwriter.WriteString(_Cert.Issuer);
            xmlwriter.WriteEndElement();
            xmlwriter.WriteStartElement("CertBase64");
            xmlwriter.WriteString(GetCertBase64());
            xmlwriter.WriteEndElement();
            xmlwriter.WriteEndElement();
            xmlwriter.Flush();
            xmlwriter.Close();
            var xmo = new XmlDocument();
            str.Position = 0L;
            xmo.Load(str);
            return (XmlElement)xmo.FirstChild;
        }

        private void CreateXmlRoot(FileInfo fi, string TargerFile)
        {
            var xmlSettings = new XmlWriterSettings();
            xmlSettings.Encoding = System.Text.Encoding.UTF8;
            xmlSettings.CheckCharacters = false;
            xmlSettings.Indent = false;
            xmlSettings.NewLineChars = "";
            xmlSettings.OmitXmlDeclaration = true;

            var FileStrim = System.Xml.XmlWriter.Create(TargerFile, xmlSettings);

            FileStrim.WriteStartElement("DocumentEnvelope");
            FileStrim.WriteStartElement("SignaturePackage");
            FileStrim.WriteStartElement("Signature", "http://www.w3.org/2000/09/xmldsig#");
            FileStrim.WriteStartElement("Object");
            FileStrim.WriteAttributeString("Id", "SignedDoc");
            FileStrim.WriteStartElement("DocumentOriginName", "");
            FileStrim.WriteString(fi.Name.Substring(0, fi.Name.LastIndexOf(".")));
            FileStrim.WriteEndElement();
            FileStrim.WriteStartElement("DocumentExtension", "");
            FileStrim.WriteString(fi.Extension.Substring(1).ToLower());
            FileStrim.WriteEndElement();
            FileStrim.WriteStartElement("DocumentCreationDate", "");
            FileStrim.WriteString(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff+02:00"));
            FileStrim.WriteEndElement();
            FileStrim.WriteStartElement("DocumentContent", "");
            FileStrim.WriteString(GetFileBase64(fi));
            FileStrim.WriteEndElement();
            FileStrim.WriteEndElement();
            FileStrim.WriteEndElement();
            FileStrim.WriteEndElement();
            FileStrim.WriteEndElement();
            FileStrim.Flush();
            FileStrim.Close();
        }

        private string GetFileBase64(FileInfo fi)
        {
            FileStream Stream = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
            var DocBytes = new byte[checked((int)(Stream.Length - 1L) + 1)];
            Stream.Read(DocBytes, 0, DocBytes.Length);
            Stream.Close();
            Stream.Dispose();
            string Conv = Convert.ToBase64String(DocBytes);
            return Conv;
        }

        private string GetCertBase64()
        {
            return Convert.ToBase64String(_Cert.RawData);
        }
    }
}
