/*
 * Turns an InvoiceModel into a Word document by mail-merging a template, then prints it, saves it
 * as PDF or image, previews it, or saves it as a digitally signed PDF. Every output method starts
 * with MergeToDocument. It loads the template bytes and finds the Lines, Pays, Bills and totals
 * tables by their merge-field text before merging. It then runs the group and field merges and
 * applies color, border and cleanup passes in a fixed order. The PDF methods share
 * ConvertWordDocumentToPdf, whose tagging follows the OptionAddAccessibility field that Sign sets.
 * Printing keeps the rendered page images and page indexes in fields that the PrintPage and
 * EndPrint handlers read and advance.
 */
using LegalPdf.Helper;
using LegalPdf.Helper.Ext;
using LegalPdf.Model;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocToPDFConverter;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Security;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace LegalPdf.Core
{
    /// <summary>
    /// objetct as a manager, where will make an action on the merge of the invoice...
    /// this object will use to crate pdf or to add digital signature or to make added action on me document...
    /// </summary>
    public class InvoiceMerger
    {
        //External data...
        private Image[] PrintableImages;
        /// <summary>
        /// Index of the next page image to print. Print sets it from the dialog's FromPage
        /// (1-based) minus one, and PrintPageMethod advances it once per printed page.
        /// </summary>
        private int PrintableImagesStartPageIndex;
        /// <summary>
        /// Exclusive end index for printing. It is set from the dialog's ToPage, so pages 2 to 3 of
        /// 5 give a start of 1 and an end of 3, which prints images 1 and 2.
        /// </summary>
        private int PrintableImagesEndPageIndex;
        /// <summary>
        /// Set to true only by the EndPrint handler. Print returns it, so the result reports
        /// whether a print job reached its end.
        /// </summary>
        private bool PrintProccessOK;

        /// <summary>
        /// Copied from the model in Sign. ConvertWordDocumentToPdf reads it, so the other PDF
        /// methods on this instance use whatever value Sign last left here, or false.
        /// </summary>
        private bool OptionAddAccessibility;

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Print(InvoiceModel data)
        {
            // The merged document is rendered to one bitmap per page and then closed. From here
            // on, printing works only from PrintableImages.
            var mergedDocument = MergeToDocument(data);
            PrintableImages = mergedDocument.RenderAsImages(Syncfusion.DocIO.DLS.ImageType.Bitmap);
            mergedDocument.Close();

            PrintableImagesStartPageIndex = 0;
            // This default covers every page. It is overwritten below from the dialog settings
            // before printing.
            PrintableImagesEndPageIndex = PrintableImages.Length;

            var printDialog = new PrintDialog();
            printDialog.Document = new PrintDocument();
            printDialog.AllowCurrentPage = true;
            printDialog.AllowSomePages = true;
            // The dialog's page range is preset to the full document, so printing without showing
            // the dialog prints all pages.
            printDialog.PrinterSettings.FromPage = 1;
            printDialog.PrinterSettings.ToPage = PrintableImages.Length;

            // A printer name from the model picks the printer. An empty or null name keeps the
            // system default.
            if (!data.PrinterName.IsNullOrEmpty())
            {
                printDialog.PrinterSettings.PrinterName = data.PrinterName;
            }

            if (data.PrinterShowDialog)
            {
                // A cancelled dialog drops the rendered images and returns false without printing.
                if (printDialog.ShowDialog() != DialogResult.OK)
                {
                    PrintableImages = null;
                    return false;
                }
            }

            // Printing starts only when the chosen range lies within the rendered pages. If it
            // does not, nothing prints and the method returns the current PrintProccessOK value.
            if (printDialog.PrinterSettings.FromPage > 0 && printDialog.PrinterSettings.ToPage <= PrintableImages.Length)
            {
                PrintableImagesStartPageIndex = printDialog.PrinterSettings.FromPage - 1;
                PrintableImagesEndPageIndex = printDialog.PrinterSettings.ToPage;

                // PrintPageMethod draws one image per call and reports whether more pages follow.
                // EndPrint marks success once the job finishes.
                printDialog.Document.PrintPage += PrintPageMethod;
                printDialog.Document.EndPrint += Document_EndPrint;
                printDialog.Document.Print();
            }

            // PrintDocument.Print runs its page events before it returns, so the flag already
            // shows whether the job reached EndPrint.
            return PrintProccessOK;
            
        }

        /// <summary>
        /// Runs once when the print job ends. It records success for Print to return.
        /// </summary>
        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            PrintProccessOK = true;
        }

        /// <summary>
        /// Sign Handle the invoice Word template document as a signed pdf file using a given output file optional Digital details can be inserted
        /// </summary>
        /// <param name="data">InvoiceModel</param>
        /// <param name="output">output pdf file</param>
        /// <returns>the output full path of the signed file, or null if the document has no pages</returns>
        public string Sign(InvoiceModel data, string output)
        {
            // The accessibility option is stored on the instance before conversion so that
            // ConvertWordDocumentToPdf turns on auto-tagging for this PDF.
            OptionAddAccessibility = data.optionAddAccessibility;

            var mergedDocument = MergeToDocument(data);
            var pdfDocument = ConvertWordDocumentToPdf(mergedDocument);
            mergedDocument.Close();

            // A PDF with no pages is closed and null is returned, because the signature needs a
            // last page to sit on.
            if(pdfDocument.Pages.Count == 0)
            {
                pdfDocument.Close(true);
                return null;
            }

            // The certificate comes from the model's digital details with the fixed password
            // "secure". The signature is placed on the last page.
            var certificate = new PdfCertificate(InitX509Certificate(data.DigitalDetails,"secure"));
            var lastPage = pdfDocument.Pages[pdfDocument.Pages.Count - 1];
            var signature = new PdfSignature(pdfDocument, lastPage, certificate, "Signature");

            float pageHeight = lastPage.Graphics.ClientSize.Height;
            float pageWidth = lastPage.Graphics.ClientSize.Width;
            // The signature box is a 55x55 square, 250 points left of the right edge and 60 points
            // above the bottom of the client area. On a 595x842 client area it starts at (345,
            // 782).
            PointF location = new PointF(pageWidth - 250, pageHeight - 60);
            SizeF imageSize = new SizeF(55, 55);
            signature.Bounds = new RectangleF(location, imageSize);
            // Signer name, location and details from the model fill the signature's contact,
            // location and reason entries.
            signature.ContactInfo = data.DigitalDetails.SignerName;
            signature.LocationInfo = data.DigitalDetails.SignerLocation;
            signature.Reason = data.DigitalDetails.SignerDetails;
            var imageSigner = InitSignerImage(data.DigitalDetails);
            // A signer image is optional. When present, it is drawn twice: once on the page
            // content and once in the signature field's visible appearance, both at the same box.
            if (imageSigner != null)
            {
                var graphics = lastPage.Graphics;
                var pdfBitmap = new PdfBitmap(imageSigner);
                // Tagging the image as a figure with alternate text happens only when
                // accessibility is requested, matching the auto-tagging used in conversion.
                if (OptionAddAccessibility)
                {
                    //Assign the alternateText of the signature image.
                    pdfBitmap.PdfTag = new PdfStructureElement(PdfTagType.Figure)
                    {
                        AlternateText = "SIGNATURE",
                        ActualText = "DIGITAL SIGNATURE",
                        Language = "EN"
                    };
                }
                graphics.DrawImage(pdfBitmap, location, imageSize);
                signature.Appearance.Normal.Graphics.DrawImage(pdfBitmap, signature.Bounds);
            }
            
            //save the file
            pdfDocument.Save(output);
            // The PDF is saved and closed before the accessibility pass, because PdfFusion works
            // on the saved file at the output path, not on the in-memory document.
            pdfDocument.Close(true);

            //add accesability 
            if (OptionAddAccessibility)
            {
                var fusion = new PdfFusion();
                fusion.MakePdfAccessibility(output);
            }

            return output;
        }

        public void SendEmail(InvoiceModel data)
        {

        }

        /// <summary>
        /// Merges, converts to PDF, writes the PDF to a new GUID-named file in the temp folder and
        /// opens it with the system's default handler. The file is left in the temp folder
        /// afterwards.
        /// </summary>
        public void PreviewPdf(InvoiceModel data)
        {
            var mergedDocument = MergeToDocument(data);
            //Convert to pdf
            var pdfDocument = ConvertWordDocumentToPdf(mergedDocument);
            mergedDocument.Close();

            //generate temp file path full name
            var tempFile = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".pdf";

            //save the file
            pdfDocument.Save(tempFile);
            pdfDocument.Close(true);

            //try to open in pdfrader (Mono's shell-execute of a file fails on Linux: there it goes to xdg-open)
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + tempFile + "\"") : new ProcessStartInfo(tempFile));
        }

        /// <summary>
        /// saveToPDF
        /// </summary>
        /// <param name="data"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public string SaveToPdfile(InvoiceModel data, string output)
        {
            // Same merge-and-convert path as PreviewPdf. Conversion uses the current
            // OptionAddAccessibility value of the instance.
            var mergedDocument = MergeToDocument(data);
            //Convert to pdf
            var pdfDocument = ConvertWordDocumentToPdf(mergedDocument);
            mergedDocument.Close();

            // An empty output path falls back to a GUID-named PDF in the temp folder. The path
            // actually written is returned.
            if (output.IsNullOrEmpty())
            {
                output = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".pdf";
            }

            //save the file
            pdfDocument.Save(output);
            pdfDocument.Close(true);

            return output;
        }

        /// <summary>
        /// Saves only the first page of the merged document as an image. It returns the written
        /// path, or an empty string when the document renders no pages or the file is not found
        /// after saving.
        /// </summary>
        public string SaveToImageFile(InvoiceModel data, string output, int maxDestHeight = 0)
        {
            var mergedDocument = MergeToDocument(data);
            //Render the pages as images
            var images = mergedDocument.RenderAsImages(Syncfusion.DocIO.DLS.ImageType.Bitmap);

            //Close the template
            mergedDocument.Close();

            // No rendered pages means nothing to save, so an empty string is returned before any
            // file is created.
            if (images.Length == 0)
            {
                return String.Empty;
            }

            if (output.IsNullOrEmpty())
            {
                // Without an output path, FileHelper supplies a temp file name with a .png
                // extension.
                output = FileHelper.GetTempFile(".png", "");
            }

            //get the ext of the file
            var outputExt = Path.GetExtension(output).ToLower();
            // The format follows the output extension, compared in lower case: .gif and .bmp pick
            // their formats, and any other extension, such as .jpg, is saved as PNG data.
            var format = ImageFormat.Png;
            if (outputExt == ".gif")
            {
                format = ImageFormat.Gif;
            }
            if (outputExt == ".bmp")
            {
                format = ImageFormat.Bmp;
            }

            Image image = null;
            // A maxDestHeight of 0 saves the page at its rendered size. Any other value passes 0
            // as width and maxDestHeight as height to ImageHelper.ResizeImageKeepAspect.
            if (maxDestHeight == 0)
            {
                image = images[0];
            }
            else
            {
                image = ImageHelper.ResizeImageKeepAspect(images[0], 0, maxDestHeight);
            }

            //save the file
            image.Save(output, format);

            // Success is judged by the file existing after Save, not by a return value from Save.
            if (File.Exists(output))
            {
                return output;
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Builds the merged document that every output method uses. The order matters. Tables are
        /// located by their merge-field text before the merges replace that text. Formatting passes
        /// run after the merge, when rows exist for every data item. Empty-table and empty-section
        /// removal runs last so that formatting never touches removed tables.
        /// </summary>
        private WordDocument MergeToDocument(InvoiceModel data)
        {
            // Lets the model refresh its derived fields before the string properties are read for
            // the merge.
            data.UpdateFields();
            var templateBytes = ReadTemplateBytes(data);
            if (templateBytes == null)
            {
                // A template that can be read from neither base64 content nor the file path stops
                // the merge with an exception naming the template id and path.
                throw new NullReferenceException("could not extract content from template (check invoice-template table) " + data.TemplateId + "\t" + data.TemplateFilePath);
            }
            var document = new WordDocument(new MemoryStream(templateBytes));

            EditDocumentSettings(document);
            // Removes any data source stored in the template, so only the values passed below take
            // part in the merge.
            document.MailMerge.Settings.RemoveData();

            // Field names and values come from every public string property of InvoiceModel and of
            // its LinesTotal. The two arrays keep the same order, so Execute pairs them by
            // position.
            var fieldsKeyValWithValues = BuildIvoiceMergeFieldList(data);
            var fieldNames = fieldsKeyValWithValues.Select(f => f.Key).ToArray();
            var fieldValues = fieldsKeyValWithValues.Select(f => f.Value).ToArray();

            // Each table is found by the region-start field text in its second row.
            // ApplyTableFormat also marks the first row as a repeating header and may color it.
            var tableLines = ApplyTableFormat(data, document, "«TableStart:Lines»");
            var tablePays = ApplyTableFormat(data, document, "«TableStart:Pays»");
            var tableBillings = ApplyTableFormat(data, document, "«TableStart:Bills»");
            // The totals tables have no region start, so they are found by a label field anywhere
            // in any cell.
            var tableTotals = FindTotalsTable(document, "«TLLABEL»");
            var tableTotalsPay = FindTotalsTable(document, "«LabelTotalPay»");

            // Each group merge fills the region of the same name with one row per item, so the
            // Lines, Pays and Bills region names in the template must match these names.
            var mergedLines = new MailMergeDataTable("Lines", data.Lines);
            document.MailMerge.ExecuteGroup(mergedLines);

            var mergedPays = new MailMergeDataTable("Pays", data.Payments);
            document.MailMerge.ExecuteGroup(mergedPays);

            var mergedBills = new MailMergeDataTable("Bills", data.Billings);
            document.MailMerge.ExecuteGroup(mergedBills);

            // The image handler is attached only for the field merge and removed right after, so
            // it does not stay on the document's mail merge once this call is done.
            document.MailMerge.MergeImageField += MailMerge_MergeImageField;
            document.MailMerge.Execute(fieldNames, fieldValues);
            document.MailMerge.MergeImageField -= MailMerge_MergeImageField;

            // The billing table whitens even-indexed rows. Both totals tables pass false and
            // whiten odd-indexed rows instead. See ApplyAlternateRowColor for the indexes.
            ApplyAlternateRowColor(tableLines, data);
            ApplyAlternateRowColor(tablePays, data);
            ApplyAlternateRowColor(tableBillings, data, true);
            ApplyAlternateRowColor(tableTotals, data, false);
            ApplyAlternateRowColor(tableTotalsPay, data, false);

            ApplyTableRowBorderColor(tableLines, data);
            ApplyTableRowBorderColor(tablePays, data);
            ApplyTableRowBorderColor(tableBillings, data);
            // The totals tables get colored inner horizontal borders but no colored bottom border.
            ApplyTableRowBorderColor(tableTotals, data, false);
            ApplyTableRowBorderColor(tableTotalsPay, data, false);

            ApplyTableBackgroundColor(tableLines, data);
            ApplyTableBackgroundColor(tablePays, data);
            ApplyTableBackgroundColor(tableBillings, data);
            // The totals tables pass true so that their first row is whitened as well. They have
            // no separate header row to keep.
            ApplyTableBackgroundColor(tableTotals, data, true);
            ApplyTableBackgroundColor(tableTotalsPay, data, true);

            // Runs after ApplyTableBackgroundColor. When header coloring is off, it resets only
            // the header row to white with black text.
            ApplyTableHeaderWhiteBackground(tableLines, data);
            ApplyTableHeaderWhiteBackground(tablePays, data);
            ApplyTableHeaderWhiteBackground(tableBillings, data);

            ApplyThemeColorToFontOfLastRow(tableTotals, data);
            ApplyThemeColorToFontOfLastRow(tableTotalsPay, data);

            ApplyTableTotalRowFormat(tableTotals, data);
            ApplyTableTotalRowFormat(tableTotalsPay, data);

            ApplyDocumentBackColor(data, document);

            // Tables are removed only when their data list is empty. An empty Lines or Payments
            // list also removes the matching totals table.
            RemoveEmptyTables(tableLines, tablePays, tableBillings, tableTotals, tableTotalsPay, document, data);

            // Runs after table removal. It either deletes the page-break bookmark paragraph when
            // there are no billings, or inserts a page break at the bookmark when there are.
            HandleBillingTablePageBreak(document, data);

            // The last cleanup drops trailing page breaks and empty paragraphs, then drops any
            // section left with no content, so no blank page is produced at the end.
            RemoveEmptySections(document);
            return document;
        }

        /// <summary>
        /// Works on the paragraph that holds the bookmark named "bookmark_pagebreak". Any failure,
        /// such as the bookmark being absent from the template, is written to the console and
        /// swallowed, so the merge still completes.
        /// </summary>
        private void HandleBillingTablePageBreak(WordDocument document, InvoiceModel data)
        {
            try
            {
                BookmarksNavigator navigator = new BookmarksNavigator(document);
                // Writes the bookmark count to the console. The navigation below starts at the
                // bookmark start.
                Console.WriteLine(document.Bookmarks.Count);
                navigator.MoveToBookmark("bookmark_pagebreak", false, true);
                if (navigator.GetBookmarkContent() != null)
                {
                    if (data.Billings.Count == 0)
                    {
                        // With no billings, the whole paragraph that holds the bookmark start is
                        // removed from its text body. This also removes the bookmark itself.
                        var paragraph = document.Bookmarks.FindByName("bookmark_pagebreak").BookmarkStart.OwnerParagraph;
                        var body = paragraph.OwnerTextBody;
                        if (body != null)
                            body.ChildEntities.Remove(paragraph);
                    }
                    else
                    {
                        // With billings, a new paragraph holding only a page break is inserted at
                        // the bookmark, so the billing content placed after it starts on a new
                        // page.
                        IWParagraph paragraph = new WParagraph(document);
                        paragraph.AppendBreak(BreakType.PageBreak);
                        navigator.InsertParagraph(paragraph);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }

        /// <summary>
        /// Sections are walked from last to first, so removing one by index does not shift the
        /// sections that remain to be checked.
        /// </summary>
        private void RemoveEmptySections(WordDocument document)
        {
            WTextBody textBody = null;
            for (int i = document.Sections.Count - 1; i >= 0; i--)
            {
                textBody = document.Sections[i].Body;
                // Trailing empty paragraphs are stripped first. A section whose body then has no
                // child entities is removed from the document.
                RemoveEmptyItems(textBody);
                if (textBody.ChildEntities.Count == 0)
                {
                    int index = document.ChildEntities.IndexOf(document.Sections[i]);
                    document.ChildEntities.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Removes trailing paragraphs that hold only page breaks and bookmarks, walking back from
        /// the end of the body. It stops at the first paragraph with any other item. Non-paragraph
        /// children such as tables are passed over without stopping the walk.
        /// </summary>
        private void RemoveEmptyItems(WTextBody textBody)
        {
            bool isChildFound = false;
            // isChildFound ends the outer loop as soon as real content is found, so content
            // earlier in the body is never touched.
            for (int i = textBody.ChildEntities.Count - 1; i >= 0 && !isChildFound; i--)
            {
                if (textBody.ChildEntities[i] is WParagraph)
                {
                    WParagraph paragraph = textBody.ChildEntities[i] as WParagraph;
                    // Items are read from the end. Page breaks are deleted, bookmark markers are
                    // skipped, and any other item counts as content. For example, a last paragraph
                    // of [text, page break] loses the break and keeps the text.
                    for (int j = paragraph.Items.Count - 1; j >= 0; j--)
                    {
                        ParagraphItem item = paragraph.Items[j];
                        if (item is Break && (item as Break).BreakType == BreakType.PageBreak)
                            paragraph.Items.RemoveAt(j);
                        else if (item is BookmarkStart || item is BookmarkEnd)
                            continue;
                        else
                        {
                            isChildFound = true;
                            break;
                        }
                    }

                    // A paragraph is removed when it is left with no items or holds only bookmark
                    // markers. In the second case its bookmarks are removed along with it.
                    if (paragraph.Items.Count == 0 || !isChildFound)
                        textBody.ChildEntities.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Sets the top and bottom margins of the first section to 5 points and keeps the left and
        /// right margins. A failure, such as a document with no sections, is ignored and the
        /// template margins stay as they are.
        /// </summary>
        private void EditDocumentSettings(WordDocument document)
        {
            try
            {
                WSection section = document.Sections[0];
                section.PageSetup.Margins = new MarginsF(
                    section.PageSetup.Margins.Left,
                    5,
                    section.PageSetup.Margins.Right,
                    5
                    );
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// try to read the bytes from the data given
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] ReadTemplateBytes(InvoiceModel data)
        {
            // Embedded base64 template content takes priority over the file path. Invalid base64
            // throws from Convert.FromBase64String.
            if (!data.TemplateContent.IsNullOrEmpty())
            {
                return Convert.FromBase64String(data.TemplateContent);
            }

            if (!data.TemplateFilePath.IsNullOrEmpty() && File.Exists(data.TemplateFilePath))
            {
                // When the template file cannot be read, it is copied to a temp .docx file first.
                // The model's TemplateFilePath is then pointed at that copy, so the caller's model
                // is changed.
                if (!FileHelper.CanRead(data.TemplateFilePath))
                {
                    //tmp file ... damn
                    var tempFile = FileHelper.GetTempFile("docx");
                    File.Copy(data.TemplateFilePath, tempFile);
                    data.TemplateFilePath = tempFile;
                }
                return File.ReadAllBytes(data.TemplateFilePath);
            }

            // Null is returned when neither source is usable, and MergeToDocument turns that into
            // an exception.
            return null;
        }

        /// <summary>
        /// Convert word document to pdf document
        /// </summary>
        /// <param name="wordDocument"></param>
        /// <returns></returns>
        private PdfDocument ConvertWordDocumentToPdf(WordDocument wordDocument)
        {
            // Images are converted at quality 80 and 96 dpi. Auto-tagging for accessible PDF
            // structure follows the instance option field.
            DocToPDFConverter converter = new DocToPDFConverter();
            converter.Settings.ImageQuality = 80;
            converter.Settings.ImageResolution = 96;
            converter.Settings.AutoTag = OptionAddAccessibility;
            return converter.ConvertToPDF(wordDocument);
        }

        /// <summary>
        /// InitialX509Certificate
        /// </summary>
        /// <param name="data"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private X509Certificate2 InitX509Certificate(InvoiceDigitalDetails data, string password)
        {
            // Sources are tried in order: certificate content built by X509Certificate2Builder,
            // then a base64 PFX opened with the password, then a certificate file opened with the
            // password. With none of them the result is null.
            X509Certificate2 certificate = null;
            if (!data.SignCertificateContentBase64.IsNullOrEmpty())
            {
                certificate = X509Certificate2Builder.CreateCertificateX509(data.SignCertificateContentBase64);
            }

            else if (!data.SignCertificateBase64.IsNullOrEmpty())
            {
                certificate = new X509Certificate2(Convert.FromBase64String(data.SignCertificateBase64), password);
            }

            else if (data.SignCertificateBase64.IsNullOrEmpty() && File.Exists(data.SignCertificateFileCer))
            {
                certificate = new X509Certificate2(data.SignCertificateFileCer, password);
            }

            return certificate;
        }

        /// <summary>
        /// load the signer image from base64 content or from file
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Image InitSignerImage(InvoiceDigitalDetails data)
        {
            // Base64 image data wins over a file name. A file name is used only when that file
            // exists. Otherwise null is returned and Sign draws no image.
            Image image = null;
            if (!data.SignerImageBase64.IsNullOrEmpty())
            {
                image = ImageHelper.LoadBytesAsImage(Convert.FromBase64String(data.SignerImageBase64));
            }
            else if (!data.SignerImageFileName.IsNullOrEmpty() && File.Exists(data.SignerImageFileName))
            {
                image = Image.FromFile(data.SignerImageFileName);
            }

            return image;
        }

        /// <summary>
        /// Reads an InvoiceModel from JSON using Newtonsoft.Json's default settings.
        /// </summary>
        public InvoiceModel DesrializeInvoiceModelJson(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<InvoiceModel>(json);
        }

        /// <summary>
        /// just test ...
        /// </summary>
        public static void TestPreview()
        {
            // Builds a demo invoice from a file and shows it as a PDF preview.
            var data = InvoiceModelHelper.BuildDemoInvoiceFromInvFile();

            var merger = new InvoiceMerger();
            merger.PreviewPdf(data);
        }

        /// <summary>
        /// just test ...
        /// </summary>
        public static void TestPrint()
        {
            // Prints a demo invoice through the full Print path, including the dialog when the
            // model asks for it.
            var data = InvoiceModelHelper.BuildDemoInvoice();
            var merger = new InvoiceMerger();
            merger.Print(data);
        }


        /// <summary>
        /// just test ...
        /// </summary>
        public static void TestPdfAccesability()
        {
            // Runs the accessibility pass on an existing signed PDF at a fixed path and opens
            // whatever MakePdfAccessibility returns.
            var tmpPath = "C:\\Users\\obmerel\\Desktop\\IN\\docInvMerge\\inv0001_res_SIGNED.pdf";
            var fusion = new PdfFusion();
            Process.Start(fusion.MakePdfAccessibility(tmpPath));

        }


        /// <summary>
        /// just test ...
        /// </summary>
        public static void TestSign(string json = null)
        {
            InvoiceModel data;

            // With no JSON the demo invoice is used. Otherwise the model is read from the JSON.
            if (json.IsNullOrEmpty())
            {
                data = InvoiceModelHelper.BuildDemoInvoice();
            }
            else
            {
                data = Newtonsoft.Json.JsonConvert.DeserializeObject<InvoiceModel>(json);
            }

            //just make a demo certificate if not given...
            data.DigitalDetails.SignCertificateContentBase64 = X509Certificate2Builder.CreateCertificateBase64("new customer", DateTime.Now.AddYears(4));

            var tmpPath = "C:\\Users\\obmerel\\Desktop\\IN\\docInvMerge\\inv0001_res_SIGNED.pdf";
            var merger = new InvoiceMerger();
            // The signed PDF is written to a fixed path and then opened.
            merger.Sign(data, tmpPath);
            Process.Start(tmpPath);
        }

        /// <summary>
        /// Saves the first page of a demo invoice as a PNG at a fixed path. The returned path is
        /// not used.
        /// </summary>
        public static void TestSaveToImageFile()
        {
            var data = InvoiceModelHelper.BuildDemoInvoice();
            var merger = new InvoiceMerger();
            var path = merger.SaveToImageFile(data, "C:\\Users\\obmerel\\Desktop\\IN\\docInvMerge\\inv0001_res_image.png");
        }

        /// <summary>
        /// Handles only the two logo fields. For each, it decodes base64 into the image stream and
        /// scales the picture to the page client width, capped at a height limit: 100 for the wide
        /// logo and 50 for the footer logo. Any other image field is left as the merge supplies it.
        /// </summary>
        private void MailMerge_MergeImageField(object sender, MergeImageFieldEventArgs args)
        {
            // Default limit of 100. The field-name checks below are case-insensitive.
            var maxHeight = 100;

            if ("LogoImageWideBase64".ToLower() == args.FieldName.ToLower())
            {
                maxHeight = 100;
            }
            if ("LogoImageFooterBase64".ToLower() == args.FieldName.ToLower())
            {
                maxHeight = 50;
            }

            if ("LogoImageWideBase64".ToLower() == args.FieldName.ToLower() || "LogoImageFooterBase64".ToLower() == args.FieldName.ToLower())
            {
                var data = args.FieldValue?.ToString();
                // An empty logo value returns early. The merge then keeps whatever picture the
                // field would insert by default.
                if (data.IsNullOrEmpty())
                {
                    return;
                }


                byte[] bytes = Convert.FromBase64String(data);
                // The decoded bytes are handed to the merge as the picture's image stream. Invalid
                // base64 throws out of the handler.
                args.ImageStream = new MemoryStream(bytes);

                //resize the image auto size
                var picture = args.Picture;

                // Width is fitted to the client width of the first section's page, whichever
                // section holds the field.
                var pageClientWith = (float)args.Document.Sections[0].PageSetup.ClientWidth;

                // The starting value of 120 is replaced in every case below, because the two width
                // tests together cover all widths.
                float scale = 120f;

                //if width only
                if (picture.Width > pageClientWith)
                {
                    // A picture wider than the page is shrunk to the page width, and then to the
                    // height limit if it is still too tall.
                    scale = (pageClientWith / picture.Width);
                    //now check height again
                    if ((picture.Height * scale) > maxHeight)
                    {
                        scale = maxHeight / picture.Height;
                    }
                }
                else if (picture.Width <= pageClientWith)
                {
                    // A picture no wider than the page is scaled up to the page width. For
                    // example, 250x100 on a 500-wide page gives a scale of 2.
                    scale = pageClientWith / picture.Width;
                }

                //first bring to size limit*100%
                if ((picture.Height * scale) > maxHeight)
                {
                    // When the scaled height is over the limit, the scale is lowered so the height
                    // fits it. In the 1000x200 example the scaled height is 100, not over the
                    // limit, so the result stays 50%.
                    scale = maxHeight / picture.Height;
                }

                // The scale is a fraction until here. DocIO picture scales are percentages, so it
                // is multiplied by 100. The 250x100 wide logo ends at 100%, and the same footer
                // logo ends at 50%.
                scale *= 100f;

                picture.WidthScale = scale;
                picture.HeightScale = scale;
                // The same alternative text is set on both logos.
                picture.AlternativeText = "לוגו";
            }
        }

        /// <summary>
        /// Runs only when the model asks for a page background. Empty colors default to white. The
        /// document background is a solid fill using PrintColor2. The PrintColor1 value is parsed
        /// with ColorTranslator.FromHtml, and that call throws if the value is not valid.
        /// </summary>
        private void ApplyDocumentBackColor(InvoiceModel data, WordDocument document)
        {
            if (!data.PrintBackColorApply)
            {
                return;
            }

            if (data.PrintColor1.IsNullOrEmpty())
            {
                data.PrintColor1 = "#ffffff";
            }

            if (data.PrintColor2.IsNullOrEmpty())
            {
                data.PrintColor2 = "#ffffff";
            }

            System.Drawing.Color color1 = System.Drawing.ColorTranslator.FromHtml(data.PrintColor1);
            System.Drawing.Color color2 = System.Drawing.ColorTranslator.FromHtml(data.PrintColor2);
            document.Background.Type = BackgroundType.Color;
            document.Background.Color = color2;            
        }

        /// <summary>
        /// apply the format of table 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="document"></param>
        private WTable ApplyTableFormat(InvoiceModel data, WordDocument document, string topCellKey)
        {
            // Any failure returns null, and every later pass skips a null table. A template
            // problem in one table therefore costs only that table's formatting.
            try
            {
                ///Define the table formatting for each table, Us the «TableStart:???» Mail Merge key as a way to find the tables...

                ///unfortunatelly i could not figure out a good parent-child getter, so we need to get walk the entire document for this.
                var tHeader = FindTableHeaderRowByTopCellKey(document, topCellKey);
                // Null when no section-0 table carries the key in the first cell of its second
                // row.
                if (tHeader == null)
                {
                    return null;
                }
                var table = tHeader.Owner as WTable;
                // The first row is marked as a header, so it repeats at the top of each page the
                // table runs onto.
                table.Rows[0].IsHeader = true;


                //nothing to do ...
                if (data.PrintColor1.IsNullOrEmpty())
                {
                    return table;
                }

                // Adds a missing '#' to the model's color. Later passes that parse PrintColor1
                // without this check depend on this normalization having run first. For example,
                // "1f4e79" becomes "#1f4e79".
                if (data.PrintColor1[0] != '#')
                {
                    data.PrintColor1 = "#" + data.PrintColor1;
                }

                var bc = System.Drawing.ColorTranslator.FromHtml(data.PrintColor1);

                //if the table header need colors...
                if (data.PrintTableHeaderApply)
                {
                    // The theme color is applied to the header row only when header coloring is
                    // on. Otherwise ApplyTableHeaderWhiteBackground resets it to white later.
                    tHeader.RowFormat.BackColor = bc;
                }

                return table;
            }
            catch (Exception ex)
            {
                //not important ...
                return null;
            }

        }

        /// <summary>
        /// in some cells the topcell values where not send ...  find the table by a bottom cell key
        /// and anyway this case find any cell in the table list by key
        /// </summary>
        /// <param name="document"></param>
        /// <param name="topCellKey"></param>
        private WTable FindTotalsTable(WordDocument document, string topCellKey)
        {
            // Matches the key in any paragraph of any cell and returns the owning table of the
            // matched row. Null when no section-0 table contains the key.
            var tHeader = FindTableHeaderRowByTopCellKey(document, topCellKey, true);
            if (tHeader == null)
            {
                return null;
            }
            var table = tHeader.Owner as WTable;
            return table;
        }

        /// <summary>
        /// Colors the last two cells of the table's last row, where the totals label and amount
        /// sit: the last cell for the label flag and the one before it for the font-background
        /// flag. A null table or a row with fewer than two cells throws and is caught. The return
        /// value is not used by MergeToDocument.
        /// </summary>
        private WTable ApplyTableTotalRowFormat(WTable table, InvoiceModel data)
        {
            try
            {
                // The font-only flag lets the method go on, but this method sets no font color.
                // ApplyThemeColorToFontOfLastRow handles font colors.
                if (!data.PrintTableTotalLabelBGApply && !data.PrintTableTotalLabelFontBGApply && !data.PrintTableTotalLabelFontApply)
                {
                    return table;
                }

                if (data.PrintColor1.IsNullOrEmpty())
                {
                    return table;
                }

                if (data.PrintColor1[0] != '#')
                {
                    data.PrintColor1 = "#" + data.PrintColor1;
                }
                var bc = System.Drawing.ColorTranslator.FromHtml(data.PrintColor1);

                var lastRow = table.Rows[table.Rows.Count - 1];
                if (data.PrintTableTotalLabelBGApply)
                {
                    lastRow.Cells[lastRow.Cells.Count - 1].CellFormat.BackColor = bc;
                }

                if (data.PrintTableTotalLabelFontBGApply)
                {
                    lastRow.Cells[lastRow.Cells.Count - 2].CellFormat.BackColor = bc;
                }





                return table;
            }
            catch (Exception ex)
            {
                //not important ...
                return null;
            }

        }

        /// <summary>
        /// Used only when header coloring is off. It forces the header row white with black text,
        /// so no template header shading remains.
        /// </summary>
        private void ApplyTableHeaderWhiteBackground(WTable table, InvoiceModel data)
        {
            if (table == null)
            {
                return;
            }
            if (data.PrintTableHeaderApply)
            {
                return;
            }
            WTableRow headerRow = table.Rows[0];
            headerRow.RowFormat.BackColor = Color.White;
            //apply header font color 
            ApplyRowCellFontColor(headerRow, Color.Black);

        }

        /// <summary>
        /// Colors the text in the first paragraph of every cell. Each assignment has its own try. A
        /// child of that paragraph that is not a WTextRange makes the foreach cast throw, which the
        /// outer catch ends, so cells after it keep their color.
        /// </summary>
        private void ApplyRowCellFontColor(WTableRow row, Color color)
        {
            try
            {
                foreach (WTableCell cell in row.Cells)
                {
                    foreach (WTextRange range in cell.Paragraphs[0].ChildEntities)
                    {
                        try
                        {
                            range.CharacterFormat.TextColor = color;
                        }
                        catch (Exception)
                        { }
                    }

                }
            }
            catch (Exception ex)
            {
                //probably no formatting set, not important
            }
        }

        /// <summary>
        /// When the font flag is set, it colors the first text range of the last two cells in the
        /// last row with the theme color. A null table, an unparsable color, a row with fewer than
        /// two cells or an empty first paragraph ends up in the catch and changes nothing further.
        /// </summary>
        private void ApplyThemeColorToFontOfLastRow(WTable table, InvoiceModel data)
        {
            try
            {
                var bc = System.Drawing.ColorTranslator.FromHtml(data.PrintColor1);
                var lastRow = table.Rows[table.Rows.Count - 1];
                if (data.PrintTableTotalLabelFontApply)
                {
                    (lastRow.Cells[lastRow.Cells.Count - 1].Paragraphs[0].ChildEntities[0] as WTextRange).CharacterFormat.TextColor = bc;
                    (lastRow.Cells[lastRow.Cells.Count - 2].Paragraphs[0].ChildEntities[0] as WTextRange).CharacterFormat.TextColor = bc;
                }

            }
            catch (Exception ex)
            {
                //probably no formatting set, not important
            }
        }

        /// <summary>
        /// Apply the color of the table border of 
        /// </summary>
        /// <param name="data"></param>
        private void ApplyTableRowBorderColor(WTable table, InvoiceModel data, bool addColorToBottomOfTable = true)
        {
            //nothing to do ...
            if (!data.PrintTableBorderBottomApply)
            {
                // Returns before the table null check, so the border flag alone decides whether
                // any work is done.
                return;
            }

            if (table == null)
            {
                return;
            }

            // PrintColor1 is parsed without a '#' check or an empty check. It depends on
            // ApplyTableFormat having normalized it. An invalid value throws here, and this method
            // has no catch.
            var bc = System.Drawing.ColorTranslator.FromHtml(data.PrintColor1);
            //because of some issue with bottom padding of the cells, whe set the bottom border also
            table.TableFormat.Borders.Horizontal.Color = bc;
            // Inner horizontal borders become 1-point single lines in the theme color, drawing a
            // line between every pair of rows.
            table.TableFormat.Borders.Horizontal.LineWidth = 1;
            table.TableFormat.Borders.Horizontal.BorderType = Syncfusion.DocIO.DLS.BorderStyle.Single;

            //set also the bottom line of the last row
            if (addColorToBottomOfTable)
            {
                // The outer bottom border gets the same line, closing the table under its last
                // row.
                table.TableFormat.Borders.Bottom.Color = bc;
                table.TableFormat.Borders.Bottom.LineWidth = 1;
                table.TableFormat.Borders.Bottom.BorderType = Syncfusion.DocIO.DLS.BorderStyle.Single;
            }
        }

        /// <summary>
        /// Only when PrintTableWhiteBackground is set, it turns every row white except row 0,
        /// unless includeHeaderRow is true. It runs after the alternate-row pass, so with this flag
        /// every body row ends up white.
        /// </summary>
        private void ApplyTableBackgroundColor(WTable table, InvoiceModel data, bool includeHeaderRow = false)
        {
            try
            {
                if (table == null)
                {
                    return;
                }
                if (!data.PrintTableWhiteBackground)
                {
                    return;
                }
                foreach (WTableRow row in table.Rows)
                {
                    if (includeHeaderRow || row.GetRowIndex() != 0)
                    {
                        if (data.PrintTableWhiteBackground)
                        {
                            row.RowFormat.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //probably no formatting set, not important
            }
        }

        /// <summary>
        /// Whitens alternate body rows and leaves the others with their template color. Row 0 is
        /// always skipped. With whitenEventRows, rows 2, 4, 6 are whitened. Without it, rows 1, 3,
        /// 5 are whitened.
        /// </summary>
        private void ApplyAlternateRowColor(WTable table, InvoiceModel data, bool whitenEventRows = true)
        {
            try
            {
                if (table == null)
                {
                    return;
                }
                //nothing to do...
                if (!data.PrintTableAlternateColors)
                {
                    return;
                }

                foreach (WTableRow row in table.Rows)
                {
                    if (row.GetRowIndex() != 0)//skip the top row ... its seperate config
                    {
                        if (whitenEventRows)
                        {
                            if (row.GetRowIndex() % 2 == 0)//count 0 is the header...
                            {
                                row.RowFormat.BackColor = Color.White;
                            }
                        }
                        else
                        {
                            if ((row.GetRowIndex() - 1) % 2 == 0)//count 0 is the header...
                            {
                                row.RowFormat.BackColor = Color.White;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //probably no formatting set, not important
            }

        }

        /// <summary>
        /// Removes tables only from the first section's body, because the tables were found in
        /// section 0. Any removal failure is swallowed, and the remaining tables stay in place.
        /// </summary>
        private void RemoveEmptyTables(WTable tableLines, WTable tablePays, WTable tableBillings, WTable tableTotals, WTable tableTotalsPay, WordDocument document, InvoiceModel data)
        {
            try
            {
                var sectionBody = document.Sections[0].Body;
                if (data.Lines.Count == 0)
                {
                    if (tableLines != null) sectionBody.ChildEntities.Remove(tableLines);
                    if (tableTotals != null) sectionBody.ChildEntities.Remove(tableTotals);
                }

                if (data.Payments.Count == 0)
                {
                    if (tablePays != null) sectionBody.ChildEntities.Remove(tablePays);
                    if (tableTotalsPay != null) sectionBody.ChildEntities.Remove(tableTotalsPay);
                }

                // The billing table is removed on its own. Its page-break paragraph is handled
                // later by HandleBillingTablePageBreak.
                if (data.Billings.Count == 0 && tableBillings != null)
                {
                    sectionBody.ChildEntities.Remove(tableBillings);
                }

            }
            catch (Exception ex)
            {
                //not important... 
            }
        }

        /// <summary>
        /// find the aspecific table and the first
        /// </summary>
        /// <param name="document"></param>
        /// <param name="topCellKey"></param>
        private WTableRow FindTableHeaderRowByTopCellKey(WordDocument document, string topCellKey, bool findAnyCellMatch = false)
        {
            // Searches only tables in the first section. The first table that matches wins, so the
            // result depends on table order when a key appears in more than one table.
            foreach (WTable table in document.Sections[0].Tables)
            {
                // In any-cell mode, every paragraph of every cell is compared, case-insensitively
                // and with the text trimmed, as a substring. The first row of the matched table is
                // returned.
                if (findAnyCellMatch)
                {
                    foreach (WTableRow row in table.Rows)
                    {
                        foreach (WTableCell tableCell in row.Cells)
                        {
                            foreach (WParagraph paragraph in tableCell.Paragraphs)
                            {
                                if (paragraph.Text.Trim().ToLower().Contains(topCellKey.ToLower()))
                                {
                                    return table.Rows[0];
                                }
                            }
                        }
                    }

                    continue;
                }

                ///because of double height of rows issue, now expects for the topCellKey at the second row...

                if (table.Rows.Count >= 2)
                {
                    // In the default mode, the key is expected in the first cell of the second
                    // row, the region-start row under the header. Tables with fewer than two rows,
                    // or whose second row has no cells, are skipped.
                    var row = table.Rows[1];

                    if (row.Cells.Count == 0)
                    {
                        continue;
                    }                                      


                    foreach (WParagraph paragraph in row.Cells[0].Paragraphs)
                    {
                        if (paragraph.Text.Trim().ToLower().Contains(topCellKey.ToLower()))
                        {
                            return table.Rows[0];
                        }
                    }


                }
            }

            // Null when no table matches. Callers then skip that table's formatting.
            return null;
        }

        /// <summary>
        /// Builds the merge field list by reflection. Each public string property of InvoiceModel,
        /// then of InvoiceLinesTotal, becomes a pair of property name and value, with null values
        /// given as empty strings. Template field names must therefore match these property names.
        /// </summary>
        public List<KeyValuePair<string, string>> BuildIvoiceMergeFieldList(InvoiceModel m)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            PropertyInfo[] properties = (from p in typeof(InvoiceModel).GetProperties()
                                         where p.PropertyType == typeof(string)
                                         select p).ToArray<PropertyInfo>();
            foreach (PropertyInfo propertyInfo in properties)
            {
                list.Add(new KeyValuePair<string, string>(propertyInfo.Name, (propertyInfo.GetValue(m, null) == null) ? string.Empty : propertyInfo.GetValue(m, null).ToString()));
            }

            PropertyInfo[] properties2 = (from p in typeof(InvoiceLinesTotal).GetProperties()
                                          where p.PropertyType == typeof(string)
                                          select p).ToArray<PropertyInfo>();

            foreach (PropertyInfo propertyInfo2 in properties2)
            {
                // Values are read from m.LinesTotal, so that object must not be null when the type
                // has string properties.
                list.Add(new KeyValuePair<string, string>(propertyInfo2.Name, (propertyInfo2.GetValue(m.LinesTotal, null) == null) ? string.Empty : propertyInfo2.GetValue(m.LinesTotal, null).ToString()));
            }
            return list;
        }

        //code count how many pages left to print
        private void PrintPageMethod(object sender, PrintPageEventArgs e)
        {
            // One page image is drawn per call. Its pixel size is compared to decide orientation,
            // and the printable area comes from the visible clip.
            var pageWidth = PrintableImages[PrintableImagesStartPageIndex].Width;
            var pageHeight = PrintableImages[PrintableImagesStartPageIndex].Height;
            // Mono's print surface has an empty clip (0x0): the page bounds stand for it there.
            var cliWidth = (int)(e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds.Width : e.Graphics.VisibleClipBounds.Width);
            var cliHeight = (int)(e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds.Height : e.Graphics.VisibleClipBounds.Height);

            // A landscape image (wider than tall) is turned 270 degrees about the top-left corner
            // after moving the origin down by the printable height, so it lies along the portrait
            // page. It is drawn at its own pixel size, not scaled to the page.
            if (pageWidth > pageHeight)
            {
                e.Graphics.TranslateTransform(0, cliHeight);
                e.Graphics.RotateTransform(270);
                e.Graphics.DrawImage(PrintableImages[PrintableImagesStartPageIndex], new Rectangle(0, 0, pageWidth, pageHeight));
            }
            else
            {
                // A portrait image is stretched to fill the printable area.
                e.Graphics.DrawImage(PrintableImages[PrintableImagesStartPageIndex], new Rectangle(0, 0, cliWidth, cliHeight));
            }

            // Each image is disposed right after it is drawn, so the array cannot be printed a
            // second time.
            PrintableImages[PrintableImagesStartPageIndex].Dispose();
            PrintableImagesStartPageIndex++;

            // More pages are requested until the exclusive end index is reached. For example, with
            // start 1 and end 3, the calls print images 1 and 2 and then stop.
            if (PrintableImagesStartPageIndex < PrintableImagesEndPageIndex)
            {
                e.HasMorePages = true;
            }
            else
            {
                // After the last page the index goes back to 0. HasMorePages keeps its default of
                // false, which ends the job and raises EndPrint.
                PrintableImagesStartPageIndex = 0;
            }
        }
    }
}
