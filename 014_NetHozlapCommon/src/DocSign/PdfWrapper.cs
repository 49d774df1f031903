using Microsoft.Office.Interop.Word;
using NetHozlapCommon.Properties;
using NetHozlapCommon.Shared;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using PageSize = iTextSharp.text.PageSize;
using Phrase = iTextSharp.text.Phrase;
using PdfAction = iTextSharp.text.pdf.PdfAction;
using PdfContentByte = iTextSharp.text.pdf.PdfContentByte;
using PdfCopy = iTextSharp.text.pdf.PdfCopy;
using PdfReader = iTextSharp.text.pdf.PdfReader;
using PdfWriter = iTextSharp.text.pdf.PdfWriter;

namespace NetHozlapCommon.DocSign
{
    public class PdfWrapper
    {
        public enum FolioFace
        {
            Roman,
            Bold,
            Italic,
            BoldItalic
        };

        public enum FolioPosition
        {
            TopLeft,
            TopRight,
            TopCenter,
            BottomLeft,
            BottomRight,
            BottomCenter
        };

        public enum FolioType
        {
            Numeric,
            AlphaUpperCase,
            AlphaLowerCase,
            RomanNumeralsUpperCase,
            RomanNumeralLowerCase
        };

        public static void TestSignPdfFile()
        {
            string sourcePdfPath = @"C:\Users\jdoe\AppData\Roaming\NetSign\Work\671549638\1.pdf";
            string outputPdfPath = @"C:\Users\jdoe\AppData\Roaming\NetSign\Work\671549638\1_SIGNED.pdf";

            PdfWrapper pdfWrapper = new PdfWrapper();

            pdfWrapper.SignPdfFile(sourcePdfPath, outputPdfPath, true);
            Process.Start(outputPdfPath);
        }

        public static void TestAddPage()
        {
            string sourcePdfPath = @"C:\Users\jdoe\Documents\Legal NetSign\test.pdf";
            string outputPdfPath = @"C:\Users\jdoe\Documents\Legal NetSign\test_ex.pdf";

            // Creating a Reader object
            PdfReader Reader = new PdfReader(sourcePdfPath);

            // Creating a Document  and writer object with the same size as first page
            iTextSharp.text.Document Document = new iTextSharp.text.Document(Reader.GetPageSizeWithRotation(1));

            // Adding a text and an image on the first page of an existing PDF  
            FileStream Stream = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write);

            PdfWriter Writer = PdfWriter.GetInstance(Document, Stream);
            Document.Open();

            // Writing the content  
            iTextSharp.text.pdf.PdfContentByte Canvas = Writer.DirectContent;
            iTextSharp.text.pdf.BaseFont BaseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica", iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
            Canvas.SetColorFill(iTextSharp.text.BaseColor.DarkGray);
            Canvas.SetFontAndSize(BaseFont, 8);
            Canvas.BeginText();
            String Text = "Some random blablablabla...";

            Canvas.ShowTextAligned(0, Text, 400, 640, 0);
            Canvas.EndText();

            // Add the imported first page
            iTextSharp.text.pdf.PdfImportedPage Page = Writer.GetImportedPage(Reader, 1);
            Canvas.AddTemplate(Page, 0, 0);

            // Closing the PDF Doc
            Document.Close();
            Stream.Close();
            Writer.Close();
            Reader.Close();
            Process.Start(outputPdfPath);
        }

        public void ConvertImageToPdf(string imageFileName, string pdfFileName)
        {
            iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4, 36, 36, 36, 36);
            FileStream fs = new FileStream(pdfFileName, FileMode.Create, FileAccess.Write);
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, fs);
            doc.Open();
            List<Image> images = GetImagesFromFile(imageFileName);
            foreach (Image img in images)
            {
                Stream stream = GetImageStream(img);
                //Render images onto the document
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(stream);
                image.ScaleToFit(doc.PageSize.Width - 72.0f, doc.PageSize.Height - 72.0f);
                doc.Add(image);
                // Dispose stream
                stream.Close();
                stream.Dispose();
            }

            for (int i = 0; i < images.Count; i++)
            {
                images[i].Dispose();
            }

            //Close the Document
            doc.Close();
            pdfWriter.Close();
            fs.Close();
            fs.Dispose();
        }

        public void ConvertDocToPdf(string docFileName, string pdfFileName)
        {
            Microsoft.Office.Interop.Word.Application word = (Microsoft.Office.Interop.Word.Application)Microsoft.VisualBasic.Interaction.CreateObject("Word.Application");
            Microsoft.Office.Interop.Word.Documents docs;
            docs = word.Documents;
            object filename = docFileName;
            object confirmConversions = System.Reflection.Missing.Value;
            object readOnly = true;
            object missing = System.Reflection.Missing.Value;
            object oPassword = System.Reflection.Missing.Value;

            Document doc = docs.OpenNoRepairDialog(ref filename, ref confirmConversions,
                ref readOnly, ref missing, ref missing, ref oPassword, ref missing,
                ref missing, ref missing, ref oPassword, ref oPassword, ref missing,
                ref missing, ref missing, ref missing, ref missing);

            doc.ExportAsFixedFormat(pdfFileName, WdExportFormat.wdExportFormatPDF, false, WdExportOptimizeFor.wdExportOptimizeForPrint,
                       WdExportRange.wdExportAllDocument, 1, 1,
                       WdExportItem.wdExportDocumentContent, false,
                       true, WdExportCreateBookmarks.wdExportCreateNoBookmarks, true, true,
                       false, missing);

            ((_Document)doc).Close(ref missing, ref missing, ref missing);
        }

        private List<Image> GetImagesFromFile(string imageFileName)
        {
            var result = new List<Image>();
            var ext = Path.GetExtension(imageFileName).ToUpper();
            if (ext == ".TIFF" || ext == ".TIF")
            {
                result = ExtractMultiPageTiff(imageFileName);
            }
            else
            {
                var image = Image.FromFile(imageFileName);
                result.Add(image);
            }
            return result;
        }

        private List<Image> ExtractMultiPageTiff(string tiffFileName)
        {
            var result = new List<Image>();
            var tiffImg = (Bitmap)Image.FromFile(tiffFileName);
            FrameDimension dimension = FrameDimension.Page;
            int pageCount = tiffImg.GetFrameCount(dimension);
            for (int i = 0; i < pageCount; i++)
            {
                tiffImg.SelectActiveFrame(dimension, i);
                var ms = new MemoryStream();
                tiffImg.Save(ms, ImageFormat.Tiff);
                result.Add(Image.FromStream(ms));
            }
            tiffImg.Dispose();
            return result;
        }

        private Stream GetImageStream(String imagePath)
        {
            var outputStream = new MemoryStream();

            using (Image bg = Image.FromFile(imagePath))
            {
                ImageCodecInfo jpgCI = ImageCodecInfo.GetImageEncoders().Where(x => x.MimeType == "image/jpeg").FirstOrDefault();

                // Create an Encoder object based on the GUID 
                // for the Quality parameter category
                System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;

                // Create an EncoderParameters object 
                EncoderParameters jpgEP = new EncoderParameters(1);
                jpgEP.Param[0] = new EncoderParameter(qualityEncoder, 75L);
                int qual = 90;
                ScaleImage(bg, (int)(8.5 * qual), 11 * qual).Save(outputStream, jpgCI, jpgEP);
            }

            outputStream.Seek(0, SeekOrigin.Begin);
            return outputStream;
        }

        private Stream GetImageStream(Image img)
        {
            var outputStream = new MemoryStream();

            ImageCodecInfo jpgCI = ImageCodecInfo.GetImageEncoders().Where(x => x.MimeType == "image/jpeg").FirstOrDefault();
            EncoderParameters jpgEP = new EncoderParameters(1);
            jpgEP.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 75L);
            int qual = 90;
            ScaleImage(img, (int)(8.5 * qual), 11 * qual).Save(outputStream, jpgCI, jpgEP);
            outputStream.Seek(0, SeekOrigin.Begin);
            return outputStream;
        }

        private static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            try
            {
                var ratioX = (double)maxWidth / image.Width;
                var ratioY = (double)maxHeight / image.Height;
                var ratio = Math.Min(ratioX, ratioY);

                var newWidth = (int)(image.Width * ratio);
                var newHeight = (int)(image.Height * ratio);

                var newImage = new Bitmap(newWidth, newHeight);

                using (var graphics = Graphics.FromImage(newImage))
                    graphics.DrawImage(image, 0, 0, newWidth, newHeight);

                return newImage;
            }
            catch (Exception ex)
            {
                ex.ErrLog();
                return image;
            }
        }

        public void CreateDocuemntTOC(string outputPdfPath, List<DocItem> toc)
        {
            if (toc.Count == 0)
            {
                return;
            }

            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 36, 36, 36, 36);
            FileStream fs = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, fs);
            document.Open();

            var fontStyle = iTextSharp.text.pdf.BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "david.ttf"), "Identity-H", true);
            var fontH1 = new iTextSharp.text.Font(fontStyle, 36f, 0, iTextSharp.text.BaseColor.Black);
            var fontH2 = new iTextSharp.text.Font(fontStyle, 16f, 0, iTextSharp.text.BaseColor.Black);
            var klafH1 = new iTextSharp.text.Font(fontStyle, 36f, 0, iTextSharp.text.BaseColor.White);

            iTextSharp.text.pdf.PdfPTable headerTable = new iTextSharp.text.pdf.PdfPTable(1);
            iTextSharp.text.pdf.PdfPCell ArialH2 = new iTextSharp.text.pdf.PdfPCell(new Phrase("|", klafH1));
            ArialH2.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            ArialH2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            ArialH2.BorderWidth = 0;

            iTextSharp.text.pdf.PdfPCell h1 = new iTextSharp.text.pdf.PdfPCell(new Phrase("תוכן נספחים", fontH1));
            h1.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            h1.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            h1.BorderWidth = 0;
            headerTable.AddCell(h1);
            headerTable.AddCell(ArialH2);

            int count = 1;
            iTextSharp.text.pdf.PdfPTable approvalListTable = new iTextSharp.text.pdf.PdfPTable(3);
            foreach (DocItem item in toc)
            {
                iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(new Phrase("נספח" + " " + count++, fontH2));
                cell1.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
                cell1.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_LEFT;
                cell1.BorderWidth = 0;

                iTextSharp.text.pdf.PdfPCell cell2 = new iTextSharp.text.pdf.PdfPCell(new Phrase(item.Name, fontH2));
                cell2.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
                cell2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_LEFT;
                cell2.BorderWidth = 0;

                iTextSharp.text.pdf.PdfPCell cell3 = new iTextSharp.text.pdf.PdfPCell(new Phrase("עמוד" + " " + item.Pages[0].PageStart, fontH2));
                cell3.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
                cell3.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_RIGHT;
                cell3.BorderWidth = 0;
                approvalListTable.AddCell(cell3);
                approvalListTable.AddCell(cell2);
                approvalListTable.AddCell(cell1);
            }

            document.Add(headerTable);
            document.Add(approvalListTable);
            document.Close();
            fs.Close();
            pdfWriter.Close();
        }

        public void CreateCoverPageForPlea(string outputPdfPath, string title, string subTitle, string text)
        {
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 36, 36, 36, 36);
            FileStream fs = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, fs);
            document.Open();

            var fontStyle = iTextSharp.text.pdf.BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "david.ttf"), "Identity-H", true);
            var fontH1 = new iTextSharp.text.Font(fontStyle, 36f, 0, iTextSharp.text.BaseColor.Black);
            var fontH2 = new iTextSharp.text.Font(fontStyle, 24f, 0, iTextSharp.text.BaseColor.Black);
            var klafH1 = new iTextSharp.text.Font(fontStyle, 36f, 0, iTextSharp.text.BaseColor.White);

            iTextSharp.text.pdf.PdfPCell ArialH2 = new iTextSharp.text.pdf.PdfPCell(new Phrase("|", klafH1));
            ArialH2.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            ArialH2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            ArialH2.BorderWidth = 0;

            iTextSharp.text.pdf.PdfPCell cellH1 = new iTextSharp.text.pdf.PdfPCell(new Phrase(title, fontH1));
            cellH1.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            cellH1.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            cellH1.BorderWidth = 0;

            iTextSharp.text.pdf.PdfPCell cellH2 = new iTextSharp.text.pdf.PdfPCell(new Phrase(subTitle, fontH1));
            cellH2.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            cellH2.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            cellH2.BorderWidth = 0;

            iTextSharp.text.pdf.PdfPCell cellDesc = new iTextSharp.text.pdf.PdfPCell(new Phrase(text, fontH2));
            cellDesc.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
            cellDesc.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_CENTER;
            cellDesc.BorderWidth = 0;

            iTextSharp.text.pdf.PdfPTable headerTable = new iTextSharp.text.pdf.PdfPTable(1);
            headerTable.AddCell(ArialH2);
            headerTable.AddCell(ArialH2);
            headerTable.AddCell(ArialH2);
            headerTable.AddCell(cellH1);
            headerTable.AddCell(ArialH2);
            headerTable.AddCell(ArialH2);
            headerTable.AddCell(cellH2);
            headerTable.AddCell(cellDesc);

            document.Add(headerTable);
            document.Close();
            fs.Close();
            pdfWriter.Close();
        }

        public static string GetTextFromAllPages(string sourcePdfPath)
        {
            return Extractor.GetText(sourcePdfPath);
        }

        public int GetNumberOfPages(string sourcePdfPath)
        {
            try
            {
                PdfReader reader = new PdfReader(sourcePdfPath);
                return reader.NumberOfPages;
            }
            catch (Exception ex)
            {
                ex.ErrLog();
                return 0;
            }
        }

        public bool SignPdfFile(string sourcePdfPath, string outputPdfPath, bool visibleSignature = false, bool addGraphicSignature = false)
        {
            SignerNetHozlap myDocSigner = new SignerNetHozlap();
            X509Certificate2 cert = myDocSigner.GetCertificate("בחר תעודה לחתימת PDF");
            X509CertificateParser certParser = new X509CertificateParser();
            Org.BouncyCastle.X509.X509Certificate[] chain = new[] { certParser.ReadCertificate(cert.RawData) };

            //Create certification.
            // The package's Close(dic) leaves the output stream open, so it is kept here and closed after signing.
            var output = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write);
            iTextSharp.text.pdf.PdfSignatureAppearance appearance =
                iTextSharp.text.pdf.PdfStamper.CreateSignature(new PdfReader(sourcePdfPath), output, '\0')
                    .SignatureAppearance;

            appearance.SetCrypto(null, chain, null, iTextSharp.text.pdf.PdfSignatureAppearance.WincerSigned);

            if (visibleSignature)
            {
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(100, 100, 300, 150), 1, null);
            }
            
            appearance.SignDate = DateTime.Now;
            appearance.Acro6Layers = true;

            if (addGraphicSignature)
            {
                appearance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                appearance.SignatureGraphic = iTextSharp.text.Image.GetInstance((byte[])new ImageConverter().ConvertTo(Resources.ajax_loader, typeof(byte[])));
            }
            else
            {
                appearance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.Description;
            }

            appearance.CertificationLevel = iTextSharp.text.pdf.PdfSignatureAppearance.CERTIFIED_FORM_FILLING_AND_ANNOTATIONS;

            // Put a signature dictionary entry on the page annotation for the signature field.
            var PdfDictionary = new iTextSharp.text.pdf.PdfSignature(iTextSharp.text.pdf.PdfName.AdobePpkms,
                iTextSharp.text.pdf.PdfName.AdbePkcs7Sha1)
            {
                Date = new iTextSharp.text.pdf.PdfDate(appearance.SignDate),
                Name = iTextSharp.text.pdf.PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN"),
            };

            if (appearance.Reason != null)
            {
                PdfDictionary.Reason = appearance.Reason;
            }

            if (appearance.Location != null)
            {
                PdfDictionary.Location = appearance.Location;
            }

            appearance.CryptoDictionary = PdfDictionary;

            // Pre close the signature.
            var contentEstimated = 6000;

            // Preallocate excluded byte-range for the signature content (must have!).
            var exclusions = new System.util.NullValueDictionary<iTextSharp.text.pdf.PdfName, int>();
            exclusions[iTextSharp.text.pdf.PdfName.Contents] = (contentEstimated * 2) + 2;
            appearance.PreClose(exclusions);

            //Override SHA1 class to use the .net version
            HashAlgorithm sha1HashAlgorithm = new SHA1CryptoServiceProvider();

            // Read the data for the hash and update
            Stream s = appearance.RangeStream;

            var read = 0;
            var buff = new byte[8192];
            while ((read = s.Read(buff, 0, 8192)) > 0)
            {
                sha1HashAlgorithm.TransformBlock(buff, 0, read, buff, 0);
            }

            // Final block
            sha1HashAlgorithm.TransformFinalBlock(buff, 0, 0);

            var signedCms = new SignedCms(new ContentInfo(sha1HashAlgorithm.Hash), false);
            var signner = new CmsSigner(cert);
            signedCms.ComputeSignature(signner, false);

            byte[] encodedSignedCms = signedCms.Encode();
            var outc = new byte[contentEstimated];
            var dic2 = new iTextSharp.text.pdf.PdfDictionary();

            Array.Copy(encodedSignedCms, 0, outc, 0, encodedSignedCms.Length);
            dic2.Put(iTextSharp.text.pdf.PdfName.Contents, new iTextSharp.text.pdf.PdfString(outc).SetHexWriting(true));
            appearance.Close(dic2);
            output.Close();

           
            return true;
        }
        
        public bool SignPdfFile_1(string sourcePdfPath, string outputPdfPath, bool visibleSignature = false)
        {

            Org.BouncyCastle.Crypto.AsymmetricKeyParameter myPrivateKey;
            Org.BouncyCastle.X509.X509Certificate[] chainBouncyCastle;
            SignPdf_ConvertToPk12(out myPrivateKey, out chainBouncyCastle);
            
            var outputStream = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write);
            var reader = new PdfReader(sourcePdfPath);
            var pdfStamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(reader, outputStream, '\0');
            iTextSharp.text.pdf.PdfSignatureAppearance signatureAppearance = pdfStamper.SignatureAppearance;
            signatureAppearance.SetCrypto(myPrivateKey, chainBouncyCastle, null, iTextSharp.text.pdf.PdfSignatureAppearance.WincerSigned);

            pdfStamper.Close();

            return true;
        }

        private bool SignPdf_ConvertToPk12(out Org.BouncyCastle.Crypto.AsymmetricKeyParameter akp, out Org.BouncyCastle.X509.X509Certificate[] chain)
        {
            chain = null;
            akp = null;
            SignerNetHozlap myDocSigner = new SignerNetHozlap();
            X509Certificate2 cert = myDocSigner.GetCertificate("");
            Pkcs12Store pkcs12 = new Pkcs12StoreBuilder().Build(); pkcs12.Load(new MemoryStream(cert.Export(X509ContentType.Pfx)), "".ToCharArray());
            Org.BouncyCastle.X509.X509Certificate certBouncyCastle = DotNetUtilities.FromX509Certificate(cert);
            chain = new[] { certBouncyCastle };
            
            return true;
        }

        public AsymmetricKeyParameter TransformRSAPrivateKey(System.Security.Cryptography.AsymmetricAlgorithm privateKey)
        {
            RSACryptoServiceProvider prov = privateKey as RSACryptoServiceProvider;
            RSAParameters rsaParams = prov.ExportParameters(true);

            return new RsaPrivateCrtKeyParameters(
                new BigInteger(1, rsaParams.Modulus),
                new BigInteger(1, rsaParams.Exponent),
                new BigInteger(1, rsaParams.D),
                new BigInteger(1, rsaParams.P),
                new BigInteger(1, rsaParams.Q),
                new BigInteger(1, rsaParams.DP),
                new BigInteger(1, rsaParams.DQ),
                new BigInteger(1, rsaParams.InverseQ));
        }

        private DocItem GetTocItemByWorkFileName(string workFileName, List<DocItem> toc)
        {
            foreach (var item in toc)
            {
                if (item.FullName == workFileName)
                {
                    return item;
                }
            }
            return null;
        }

        public void CombineMultiplePDFsWithTocBookmarks(string[] fileNames, string outFile, List<DocItem> toc)
        {
            // step 1: creation of a document-object
            var totalPages = 0;
            // step 2: we create a reader for a certain document
            int fileCounter = 0;
            iTextSharp.text.Document doc = null;
            iTextSharp.text.pdf.PdfCopy writer = null;
            while (fileCounter < fileNames.Length)
            {
                if (!File.Exists(fileNames[fileCounter]))
                {
                    fileCounter++;
                    continue;
                }
                string workFileName = fileNames[fileCounter];
                iTextSharp.text.pdf.PdfReader reader = new PdfReader(workFileName);

                // we retrieve the total number of pages
                reader.ConsolidateNamedDestinations();
                int numberOfPages = reader.NumberOfPages;
                totalPages += numberOfPages;

                if (doc == null)
                {
                    //first time
                    doc = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));
                    // step 4: we create a writer that listens to the document
                    writer = new PdfCopy(doc, new FileStream(outFile, FileMode.Create));

                    // step 3: we open the document
                    doc.Open();
                }

                // step 5: we add content
                int pageCounter = 0;
                while (pageCounter < numberOfPages)
                {
                    pageCounter++;
                    if (writer != null)
                    {
                        iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, pageCounter);
                        writer.AddPage(page);
                    }
                }
                if (reader.AcroForm != null && writer != null)
                    writer.CopyAcroForm(reader);


                //Toc
                DocItem tocItem = GetTocItemByWorkFileName(workFileName, toc);
                var root = writer.RootOutline;
                if (tocItem != null && tocItem.Pages != null && tocItem.Pages.Count > 0 && root != null)
                {
                    PdfAction action = iTextSharp.text.pdf.PdfAction.GotoLocalPage(tocItem.Pages[0].PageStart, new iTextSharp.text.pdf.PdfDestination(iTextSharp.text.pdf.PdfDestination.FITH), writer);
                    new iTextSharp.text.pdf.PdfOutline(root, action, tocItem.Name);
                }
                tocItem = null;

                fileCounter++;
            }

            if (doc != null)
                doc.Close();
        }

        public void CombineMultiplePDFs(string[] fileNames, string outFile)
        {
            // step 1: creation of a document-object
            var totalPages = 0;

            // step 2: we create a reader for a certain document
            int fileCounter = 0;
            iTextSharp.text.Document doc = null;
            iTextSharp.text.pdf.PdfCopy writer = null;
            while (fileCounter < fileNames.Length)
            {
                if (!File.Exists(fileNames[fileCounter]))
                {
                    fileCounter++;
                    continue;
                }
                iTextSharp.text.pdf.PdfReader reader = new PdfReader(fileNames[fileCounter]);

                // we retrieve the total number of pages
                reader.ConsolidateNamedDestinations();
                int numberOfPages = reader.NumberOfPages;
                totalPages += numberOfPages;

                if (doc == null)
                {
                    //first time
                    doc = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));
                    // step 4: we create a writer that listens to the document
                    writer = new PdfCopy(doc, new FileStream(outFile, FileMode.Create));

                    // step 3: we open the document
                    doc.Open();
                }

                // step 5: we add content
                int pageCounter = 0;
                while (pageCounter < numberOfPages)
                {
                    pageCounter++;
                    if (writer != null)
                    {
                        iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, pageCounter);
                        writer.AddPage(page);
                    }
                }
                if (reader.AcroForm != null && writer != null)
                    writer.CopyAcroForm(reader);

                fileCounter++;
            }

            if (doc != null)
                doc.Close();
        }

        /// <summary>
        /// Extracts a specified page from the source PDF document to the new output PDF file.
        /// </summary>
        /// <param name="sourcePdfPath">The file path to the source PDF file from which to extract the page</param>
        /// <param name="outputPdfPath">The output file path to where the extracted page should be saved</param>
        /// <param name="pageNumber">An integer representing the number of the page you want to extract</param>
        public void ExtractPage(string sourcePdfPath, string outputPdfPath, int pageNumber)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage = null;

            try
            {
                // Intialize a new PdfReader instance with the 
                // contents of the source Pdf file:
                reader = new PdfReader(sourcePdfPath);

                // Capture the correct size and orientation for the page:
                sourceDocument = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(pageNumber));

                // Initialize an instance of the PdfCopyClass with the source 
                // document and an output file stream:
                pdfCopyProvider = new iTextSharp.text.pdf.PdfCopy(sourceDocument,
                    new System.IO.FileStream(outputPdfPath, System.IO.FileMode.Create));

                sourceDocument.Open();

                importedPage = pdfCopyProvider.GetImportedPage(reader, pageNumber);
                pdfCopyProvider.AddPage(importedPage);

                sourceDocument.Close();
                reader.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Copies all pages of the source PDF document to the new output PDF file.
        /// </summary>
        public void ExtractPages(string sourcePdfPath, string outputPdfPath)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage = null;

            try
            {
                // Intialize a new PdfReader instance with the 
                // contents of the source Pdf file:
                reader = new PdfReader(sourcePdfPath);

                // Capture the correct size and orientation for the page:
                sourceDocument = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));

                int startPage = 1;
                int endPage = reader.NumberOfPages;

                // Initialize an instance of the PdfCopyClass with the source 
                // document and an output file stream:
                pdfCopyProvider = new iTextSharp.text.pdf.PdfCopy(sourceDocument,
                    new System.IO.FileStream(outputPdfPath, System.IO.FileMode.Create));

                sourceDocument.Open();

                // Walk the specified range and add the page copies to the output file:
                for (int i = startPage; i <= endPage; i++)
                {
                    importedPage = pdfCopyProvider.GetImportedPage(reader, i);
                    pdfCopyProvider.AddPage(importedPage);
                }

                sourceDocument.Close();
                reader.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Extracts the pages from startPage to endPage of the source PDF document to the new output PDF file.
        /// </summary>
        public void ExtractPages(string sourcePdfPath, string outputPdfPath, int startPage, int endPage)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage = null;

            try
            {
                // Intialize a new PdfReader instance with the 
                // contents of the source Pdf file:
                reader = new PdfReader(sourcePdfPath);

                // Capture the correct size and orientation for the page:
                sourceDocument = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(startPage));

                // Initialize an instance of the PdfCopyClass with the source 
                // document and an output file stream:
                pdfCopyProvider = new iTextSharp.text.pdf.PdfCopy(sourceDocument,
                    new System.IO.FileStream(outputPdfPath, System.IO.FileMode.Create));

                sourceDocument.Open();

                // Walk the specified range and add the page copies to the output file:
                for (int i = startPage; i <= endPage; i++)
                {
                    importedPage = pdfCopyProvider.GetImportedPage(reader, i);
                    pdfCopyProvider.AddPage(importedPage);
                }

                sourceDocument.Close();
                reader.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void ExtractPages(string sourcePdfPath, string outputPdfPath, int[] extractThesePages)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage = null;

            try
            {
                // Intialize a new PdfReader instance with the 
                // contents of the source Pdf file:
                reader = new PdfReader(sourcePdfPath);

                // Capture the correct size and orientation for the page:
                sourceDocument = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(extractThesePages[0]));

                // Initialize an instance of the PdfCopyClass with the source 
                // Document and an output file stream:
                pdfCopyProvider = new PdfCopy(sourceDocument,
                    new System.IO.FileStream(outputPdfPath, System.IO.FileMode.Create));

                sourceDocument.Open();

                // Walk the specified range and add the page copies to the output file:
                foreach (int item in extractThesePages)
                {
                    importedPage = pdfCopyProvider.GetImportedPage(reader, item);
                    pdfCopyProvider.AddPage(importedPage);
                }
                sourceDocument.Close();
                reader.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void AddPageNumbers(string sourcePdfPath, string outputPdfPath, string password = "",
            int startingPage = 1, bool addOfTotal = false, string folioPrefix = "", string folioSuffix = "",
            FolioPosition folioPosition = FolioPosition.BottomRight, FolioType folioType = FolioType.Numeric,
            string folioFont = "Helvetica", FolioFace folioFace = FolioFace.Roman, float folioSize = 10f,
            iTextSharp.text.BaseColor color = null)
        {
            if (color == null)
            {
                color = iTextSharp.text.BaseColor.Black;
            }

            var passwordBytes = new ASCIIEncoding().GetBytes(password);
            var reader = new PdfReader(sourcePdfPath, passwordBytes);
            var memoryStream = new MemoryStream();
            int totalPageCount = reader.NumberOfPages;
            string total = ReturnFolioType(folioType, totalPageCount);
            var stamper = new iTextSharp.text.pdf.PdfStamper(reader, memoryStream);
            for (int i = 1; i <= totalPageCount; i++)
            {
                if (i < startingPage)
                    continue;

                string pageNumber = ReturnFolioType(folioType, i);
                string text = folioPrefix + pageNumber;
                if (addOfTotal)
                    text = " " + total + " ךותמ " + text + " ";

                iTextSharp.text.pdf.BaseFont bf = ReturnFont(folioFont, folioFace);

                iTextSharp.text.pdf.PdfContentByte under = stamper.GetUnderContent(i);
                under.BeginText();
                under.SetFontAndSize(bf, folioSize);
                under.SetRgbColorFill(color.R, color.G, color.B);
                iTextSharp.text.Rectangle pageSize = reader.GetPageSizeWithRotation(i);
                float textSize = under.GetEffectiveStringWidth(text, false);
                float x = 3.0f;
                float y = folioSize;

                switch (folioPosition)
                {
                    case FolioPosition.TopLeft:
                        y = pageSize.Height - folioSize - 3f;
                        break;
                    case FolioPosition.TopRight:
                        x = pageSize.Width - textSize;
                        y = pageSize.Height - folioSize - 3f;
                        break;
                    case FolioPosition.TopCenter:
                        x = pageSize.Width / 2f - textSize / 2f;
                        y = pageSize.Height - folioSize - 3f;
                        break;
                    case FolioPosition.BottomRight:
                        x = pageSize.Width - textSize;
                        break;
                    case FolioPosition.BottomCenter:
                        x = pageSize.Width / 2f - textSize / 2f;
                        break;
                }
                under.ShowTextAligned(PdfContentByte.ALIGN_LEFT, text,
                                        x,
                                        y,
                                        0);

                under.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, folioSuffix,
                    pageSize.Width - textSize,
                    folioSize,
                    0);

                under.EndText();
            }

            stamper.Close();
            reader.Close();
            //write File 
            File.WriteAllBytes(outputPdfPath, memoryStream.ToArray());
        }


        public static iTextSharp.text.pdf.BaseFont ReturnFont(string fontSelection, FolioFace fontFace)
        {
            var style = System.Enum.GetName(typeof(FolioFace), fontFace);
            style = (fontSelection == iTextSharp.text.pdf.BaseFont.HELVETICA && style.Contains("Italic")) ? style.Replace("Italic", "Oblique") : style;
            style = style == "Roman" ? "" : "-" + style;
            
            var fontStyle = iTextSharp.text.pdf.BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "david.ttf"), "Identity-H", true);

            return fontStyle;
        }

        private static string ReturnFolioType(FolioType folioType, int pageNumber)
        {
            switch (folioType)
            {
                case FolioType.AlphaUpperCase:
                    return IntToAlpha(pageNumber, true);
                case FolioType.AlphaLowerCase:
                    return IntToAlpha(pageNumber, false);
                case FolioType.RomanNumeralsUpperCase:
                    return IntToRoman(pageNumber, true);
                case FolioType.RomanNumeralLowerCase:
                    return IntToRoman(pageNumber, false);
                case FolioType.Numeric:
                    return pageNumber.ToString();
                default:
                    return pageNumber.ToString();
            }
        }

        /// <summary>
        /// Create a string of letters that coincide with numbers
        /// </summary>
        public static string IntToAlpha(int number, bool upperCase)
        {
            var letter = upperCase ? 64 : 96;
            var count = DivRoundUp(number, 26);
            var result = new StringBuilder();
            for (var i = 0; i < count; i++)
            {
                result.Append(Convert.ToChar(number + letter - ((count - 1) * 26)));
            }

            return result.ToString();
        }

        /// <summary>
        /// Create a string of roman numerals that coincide with numbers
        /// </summary>
        public static string IntToRoman(int number, bool upperCase)
        {
            if (number < 0 || number > 3999)
            {
                throw new ArgumentException("Value must be in the range 0 - 3,999.");
            }

            if (number == 0)
            {
                return "N";
            }

            var thousands = new[] { "", "M", "MM", "MMM" };
            var huns = upperCase ? new[] { "", "C", "CC", "CCC", "CD", "D", "DC", "DCC", "DCCC", "CM" } : new[] { "", "c", "cc", "ccc", "cd", "d", "dc", "dcc", "dccc", "cm" };
            var tens = upperCase ? new[] { "", "X", "XX", "XXX", "XL", "L", "LX", "LXX", "LXXX", "XC" } : new[] { "", "x", "xx", "xxx", "xl", "l", "lx", "lxx", "lxxx", "xc" };
            var ones = upperCase ? new[] { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX" } : new[] { "", "i", "ii", "iii", "iv", "v", "vi", "vii", "viii", "ix" };

            var th = thousands[number / 1000];
            var h = huns[(number / 100) % 10];
            var t = tens[(number / 10) % 10];
            var o = ones[number % 10];
            return th + h + t + o;
        }

        /// <summary>
        /// Divide and round up in one shot
        /// </summary>
        public static int DivRoundUp(int dividend, int divisor)
        {
            // do the regular integer division
            var result = dividend / divisor;

            // Add one to bump it for a remainder if present
            if (dividend % divisor == 0) return result;
            // special check for the sign so that only positives round up
            return (divisor > 0 == dividend > 0) ? result + 1 : result;
        }
    }
}
