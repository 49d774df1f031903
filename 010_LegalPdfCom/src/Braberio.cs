/*
 * Exposes a flat set of public methods that take plain strings, numbers and flags and pass the
 * work to helper classes. PdfFusion handles PDF conversion, splitting, compression, rotation and
 * page export. SignerNetCard and X509Certificate2Builder handle signing and certificates,
 * WordHelper handles Word merge fields, InvoiceMerger handles invoices and ImageHelper handles
 * image files. Most methods build a new helper per call, and the class keeps no state between
 * calls beyond a version string. Lists arrive as delimited strings and are split here before
 * delegation, and nearly every method catches exceptions and throws them again, some logging
 * first.
 */
using LegalPdf.Core;
using LegalPdf.Helper;
using LegalPdf.Helper.Ext;
using LegalPdf.Model;
using LegalPdf.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace LegalPdfCom
{
    /// <summary>
    /// Every public method takes and returns only strings, ints, bools or DateTime, so callers
    /// never handle the helper libraries' own types.
    /// </summary>
    public class Braberio
    {
        /// <summary>
        /// This is the local half of the version string that CheckVersion reports; the other half
        /// comes from LSController.
        /// </summary>
        private string Version = "25";

        /// <summary>
        /// The method throws an exception and catches it, then throws it again, so a caller always
        /// receives an exception with the message "TEST EX".
        /// </summary>
        public void TestEx()
        {
            try
            {
                throw new Exception("TEST EX");
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public string CheckVersion()
        {
            // The local version and LSController.Version are joined with a dot, so a controller
            // version of 3 would give "25.3".
            return this.Version + "." + LSController.Version;
        }

        public void StartProcessNormal(string fileFullPath, string args,string verb="")
        {
            // Disposing the Process object only releases this side's handle, so the started
            // program keeps running after the using block ends.
            using (var process = new Process())
            {
                // UseShellExecute lets FileName be a document as well as an executable, and it
                // makes Verb take effect; an empty verb means the default shell action.
                process.StartInfo = new ProcessStartInfo()
                {
                    FileName = fileFullPath,
                    Arguments = args,
                    Verb = verb,
                    UseShellExecute = true,
                };

                process.Start();
            }
        }

        public void ExportPagesToThumbnails(string input, string outputFolder)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // The pages are written as bmp files at size 128, which matches the default
                // thumbWidthHeight of ExportPagesToThumbnailsParallelAsync.
                PdfFusion.ConvertPdfToImagePages(input, outputFolder, 128, "bmp");
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Single thread export page to fit size height
        /// </summary>
        public void ExportPdfPageToImage(string input, int pageIndex, string output, int maxHeight)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // pageIndex and maxHeight are passed on unchanged, so their base and how they size
                // the output are decided by PdfFusion.
                PdfFusion.ExportPdfPageToImageFile(input, pageIndex, output, maxHeight);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ExportPagesToThumbnailsParallel(string input, string outputFolder, int maxDegreeOfParallel = 5)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // This is the same thumbnail export as ExportPagesToThumbnails, with
                // maxDegreeOfParallel (default 5) passed to PdfFusion.
                PdfFusion.ConvertPdfToImagePagesParallel(input, outputFolder, maxDegreeOfParallel, 128, "bmp");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ExportPagesToThumbnailsParallelAsync(string input, string outputFolder, int maxDegreeOfParallel = 15, int thumbWidthHeight = 128)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // Unlike the other thumbnail exports, this one lets the caller set the thumbnail
                // size, and its default parallelism is 15 rather than 5.
                PdfFusion.ConvertPdfToImagePagesParallelAsync(input, outputFolder, maxDegreeOfParallel, thumbWidthHeight,"bmp");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SignFileAsGovILFormat(string input, string output, string lawerId)
        {
            try
            {
                SignerNetCard SignerNetCard = new SignerNetCard();
                // The method returns whatever string SignFileForGovIL produces, and lawerId is
                // passed through untouched.
                return SignerNetCard.SignFileForGovIL(input, output, lawerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string SignFileAsNetFormat(string input, string output, string lawerId)
        {
            try
            {
                SignerNetCard SignerNetCard = new SignerNetCard();
                return SignerNetCard.SignFile(input, output, lawerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string CompressPdfWithProgressbar(string input, string output, int imageQuality)
        {
            try
            {
                // When the caller gives no output path, a temporary .pdf path is generated. The
                // method returns that path, which is the only way the caller learns where the
                // compressed file went.
                if (string.IsNullOrEmpty(output))
                    output = FileHelper.GetTempFile("pdf");

                PdfFusion PdfFusion = new PdfFusion();
                PdfFusion.CompressPdfWithProgressbar(input, output, imageQuality);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string CompressPdf(string input, string output, int imageQuality)
        {
            try
            {
                if (string.IsNullOrEmpty(output))
                    output = FileHelper.GetTempFile("pdf");

                PdfFusion PdfFusion = new PdfFusion();
                // This is the same flow as CompressPdfWithProgressbar, but it calls the PdfFusion
                // method without a progress bar.
                PdfFusion.CompressPdf(input, output, imageQuality);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SplitPdfDocToFilesProgressbar(string input, string outputDir, int sizeMB)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // sizeMB is passed through unchecked, and the returned string is whatever
                // PdfFusion reports for the split.
                var result = PdfFusion.SplitPdfDocToFilesProgressbar(input, outputDir, sizeMB);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string SplitPdfDocToFiles(string input, string outputDir, int sizeMB)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                var result = PdfFusion.SplitPdfDocToFiles(input, outputDir, sizeMB);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SplitPagesFromDocumentToSinglePdf(string input, string inputPagesIndex, string output)
        {
            try
            {
                // An empty output is replaced by a temporary .pdf path, and the method returns
                // that path; inputPagesIndex is handed over as a raw string for PdfFusion to
                // parse.
                if (string.IsNullOrEmpty(output))
                    output = FileHelper.GetTempFile("pdf");

                PdfFusion PdfFusion = new PdfFusion();
                PdfFusion.SplitPagesFromDocumentToSinglePdf(input, inputPagesIndex, output);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ConvertFilesWithPageRangeToSinglePdfFromZipPack(string zipFileName, string output)
        {
            // A fixed folder under the system temp path is created if it is missing and then
            // cleared, so files left from an earlier run cannot mix into this merge.
            var tempBasePath = Path.Combine(Path.GetTempPath(), "ConvFromZip");
            if (!Directory.Exists(tempBasePath)) Directory.CreateDirectory(tempBasePath);
            FileHelper.ClearFolder(tempBasePath);

            // The zip's entries land in the temp folder, where both sourcedata.json and the listed
            // documents are looked up next.
            FileZip.UnzipAllFilesToParentFolder(zipFileName, tempBasePath);

            // The JSON is decoded with the windows-1255 code page rather than UTF-8, so the packer
            // must write it in that encoding.
            var sourceJson = File.ReadAllText(Path.Combine(tempBasePath, "sourcedata.json"), Encoding.GetEncoding("windows-1255"));
            var sourceData = sourceJson.GetAsJsonDeserializedDictionary();

            // Rows are separated by "!$!" with empty entries dropped, so a trailing separator does
            // not produce an empty row that would fail the field indexing below.
            var arrTable = sourceData["table"].Split(new string[]{ "!$!" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> outputFilesLst = new List<string>();
            List<string> outputFileNamesLst = new List<string>();
            List<string> outputEnumberLst = new List<string>();
            List<string> outputPagesLst = new List<string>();

            foreach(var row in arrTable)
            {
                // Fields are split on "!@!" with empty entries kept, so positions stay fixed even
                // when a field is blank; a row with fewer than seven fields makes rowArr[6] throw.
                var rowArr = row.Split(new string[] { "!@!" }, StringSplitOptions.None);
                //id,item.documentName, item.keys, item.docEnumber, item.docTags, item.docActions, item.path
                var fileName = Path.Combine(tempBasePath, Path.GetFileName(rowArr[6]));
                // Only the file name part of the recorded path is kept and joined to the temp
                // folder, so each document must sit directly in that folder after unzipping.
                outputFilesLst.Add(fileName);
                //pages range default zero
                outputPagesLst.Add("0");
                // The four lists grow together, so index i in each refers to the same table row
                // and the merge order follows the row order.
                outputFileNamesLst.Add(rowArr[1]);
                outputEnumberLst.Add(rowArr[3]);
            }

            var options = new BraberioMergeOptions();
            // These options are read from the package's JSON. The three settings assigned
            // afterwards are fixed to true whatever the package says.
            options.RenderDocViaMsWord = sourceData["renderdocviamsword"].GetAsBool();
            options.RenderTOC = sourceData["addpagetoc"].GetAsBool();
            options.RenderPageDivider = sourceData["addpagedivider"].GetAsBool();
            options.RenderPageNumbers = sourceData["renderpagenumbers"].GetAsBool();
            options.RenderPageNumberPosition = sourceData["pagenumberpositionselect"].GetAsInt();
            options.RenderAppendixHeaderPosition = sourceData["appendixheaderpositionselect"].GetAsInt();
            options.RenderTOCWithDocx = true;
            options.PageDividerIsDocTitle = true;
            options.ImageFitInA4Page = true;

            options.DocumentNames = outputFileNamesLst;
            options.DocumentEnumbers = outputEnumberLst;

            var optionsJson = options.GetAsJsonSerialize();
            // The lists are joined with ";" because ConvertFilesWithPageRangeToSinglePdf splits on
            // that character. For example, two rows give
            // "…\ConvFromZip\a.pdf;…\ConvFromZip\b.docx" and pages "0;0".
            var filesPath = outputFilesLst.JoinAsString(";");
            var pages = outputPagesLst.JoinAsString(";");

            // This method has no try/catch of its own, so errors from unzipping or parsing reach
            // the caller directly, while conversion errors are logged by the called method first.
            output = this.ConvertFilesWithPageRangeToSinglePdf(filesPath, pages, optionsJson, output);
            return output;
        }

        public string ConvertFilesWithPageRangeToSinglePdf(string filesSemiColonDelimited, string pagesSemiColonDelimited, string optionsJson, string output)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                // Each entry has CRLF pairs removed and is trimmed, so a list typed across several
                // lines still yields clean paths. inputPaths[i] is paired with pagesIndex[i] by
                // position.
                var inputPaths = filesSemiColonDelimited.Split(new char[] { ';' }).Select(m => m.Replace("\r\n", string.Empty).Trim()).ToArray();
                var pagesIndex = pagesSemiColonDelimited.Split(new char[] { ';' }).Select(m => m.Replace("\r\n", string.Empty).Trim()).ToArray();

                output = doc.ConvertFilesToSinglePdf(inputPaths, pagesIndex, optionsJson, output);

                return output;
            }
            catch (Exception ex)
            {
                // The exception is logged here before being thrown again, unlike most other
                // methods in the class.
                Logger.LogError(ex);
                throw ex;
            }
        }

        public string ConvertFilesToSinglePdf(string filesSemiColonDelimited, string output)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                // Entries are used exactly as split, without the CRLF removal and trimming done in
                // ConvertFilesWithPageRangeToSinglePdf.
                var inputPaths = filesSemiColonDelimited.Split(new char[] { ';' });
                output = doc.ConvertFilesToSinglePdf(inputPaths, output);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ConvertFilesToSinglePdfWithOptions(string filesSemiColonDelimited, string output, string optionsJson)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                var inputPaths = filesSemiColonDelimited.Split(new char[] { ';' });
                // This is the same split as ConvertFilesToSinglePdf, with the options JSON passed
                // as a third argument.
                output = doc.ConvertFilesToSinglePdf(inputPaths, output, optionsJson);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ConvertPdfToA4Paper(string input, string output)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                output = doc.ConvertPdfToA4Paper(input, output);

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RotatePdfA4(string input, string output, int rotation)
        {
            PdfFusion doc = new PdfFusion();
            // There is no try/catch here, so any exception from RotatePdf reaches the caller
            // unchanged; rotation is passed through unvalidated.
            output = doc.RotatePdf(input, output, rotation);

            return output;
        }

        public string RotatePdfFlipVertical(string input, string output, int pageNumberToFlip)
        {
            PdfFusion doc = new PdfFusion();
            // pageNumberToFlip is handed to PdfFusion as given, so its numbering base is decided
            // there.
            output = doc.RotatePdfFlipVertical(input, output, pageNumberToFlip);

            return output;
        }

        public bool GetPageSizeIsA4(string input)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                return doc.GetPageSizeIsA4(input);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetPageCount(string input)
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                return doc.GetPageCount(input);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// First convert file to pdf
        /// Then stamp the file
        /// </summary>
        public string PdfFormMergeFields(string input, string output, string shapeFields, string specialData, string optionsJsonForPdfConversion)
        {
            // The output path is settled first, so the stamper always gets a real destination, and
            // the method returns that path.
            if (string.IsNullOrEmpty(output))
                output = FileHelper.GetTempFile("pdf");

            PdfFusionFieldStamper stamper = new PdfFusionFieldStamper();
            //convert
            var outputTemp = this.ConvertFilesToSinglePdfWithOptions(input, "", optionsJsonForPdfConversion);
            // Conversion must finish first, because the stamper reads the converted PDF at
            // outputTemp. That path comes from the conversion call, which received an empty
            // output, so its location is chosen further down.
            stamper.MergeShapeFields(outputTemp, output, shapeFields, specialData);

            return output;
        }

        public string MakePdfAccessibility(string input, string output)
        {
            try
            {
                PdfFusion PdfFusion = new PdfFusion();
                // The method returns the path string that PdfFusion reports for the accessible
                // PDF.
                return PdfFusion.MakePdfAccessibility(input, output);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Docx legal merge and office stamp to legal encoded format

        /// <summary>
        /// Fields and values are separated with @@
        /// </summary>
        public void WordMergeFields(string input, string output, string fields, string values)
        {
            try
            {
                // Both strings are split on "@@" with empty entries kept, so a blank value keeps
                // its position. For example, "A@@B" and "x@@" give [A,B] and [x,""]; the two
                // counts are not compared here.
                string[] fieldsArr = fields.Split(new string[] { "@@" }, StringSplitOptions.None);
                string[] valuesArr = values.Split(new string[] { "@@" }, StringSplitOptions.None);

                WordHelper.MergeFromLegalFields(input, output, fieldsArr, valuesArr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void WordCreateEmptyDoc(string input)
        {
            try
            {
                // The path named input is where the new empty document is created.
                WordHelper.CreateNewEmptyDocFile(input);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void WordMergeAttachDataSource(string input, string dataSource)
        {
            try
            {
                // dataSource is passed as a string and attached to the document at input by
                // WordHelper.
                WordHelper.AttachDataSource(input, dataSource);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Digital Payment And Signature For GOV and internal usage

        public bool ValidateSignerCertificate(string certContentSignerLegal)
        {
            try
            {
                Logger.LogInfo("======================ValidateSignerCertificate=======================");
                // The certificate counts as valid when the builder returns an object. A builder
                // exception is logged and thrown again rather than turned into false.
                var cert = X509Certificate2Builder.CreateCertificateX509(certContentSignerLegal);
                return cert != null;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                throw ex;
            }
        }

        public string CreateSignerCertificate(string subject, DateTime dateExpired)
        {
            try
            {
                Logger.LogInfo("======================CreateSignerCertificate=======================");

                // The new certificate comes back as a base64 string, and failures are logged with
                // the subject and the expiry date formatted as dd-MM-yyyy.
                var base64Cert = X509Certificate2Builder.CreateCertificateBase64(subject, dateExpired);
                return base64Cert;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "subject=" + subject + ", dateExpired=" + dateExpired.ToString("dd-MM-yyyy"));
                throw ex;
            }
        }
        #endregion

        #region Invoice generator

        public bool InvoicePrint(string json,bool showPrintDialog,string setPrinterName)
        {
            try
            {
                var invoiceMerger = new InvoiceMerger();
                var invoiceModel = invoiceMerger.DesrializeInvoiceModelJson(json);
                // The two printer settings from the arguments overwrite whatever the JSON set for
                // them before printing.
                invoiceModel.PrinterShowDialog = showPrintDialog;
                invoiceModel.PrinterName = setPrinterName;
                return invoiceMerger.Print(invoiceModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InvoicePreviewPdf(string json)
        {
            try
            {
                var invoiceMerger = new InvoiceMerger();
                var invoiceModel = invoiceMerger.DesrializeInvoiceModelJson(json);
                // Each invoice method starts the same way, turning the JSON into a model with a
                // new InvoiceMerger; this one only previews it and returns nothing.
                invoiceMerger.PreviewPdf(invoiceModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string InvoiceSign(string json, string output)
        {
            try
            {
                var invoiceMerger = new InvoiceMerger();
                var invoiceModel = invoiceMerger.DesrializeInvoiceModelJson(json);
                // The method returns the string from Sign, and output is passed through unchanged.
                return invoiceMerger.Sign(invoiceModel, output);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string InvoiceSaveAsImage(string json, string output,int maxDestHeight)
        {
            try
            {
                var invoiceMerger = new InvoiceMerger();
                var invoiceModel = invoiceMerger.DesrializeInvoiceModelJson(json);
                // maxDestHeight is handed to SaveToImageFile, and its returned string becomes this
                // method's result.
                return invoiceMerger.SaveToImageFile(invoiceModel, output, maxDestHeight);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string InvoiceSaveAsPdf(string json, string output)
        {
            try
            {
                var invoiceMerger = new InvoiceMerger();
                var invoiceModel = invoiceMerger.DesrializeInvoiceModelJson(json);
                return invoiceMerger.SaveToPdfile(invoiceModel, output);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region TIFF & TGA

        public string ImageConvert(string input, string output)
        {
            try
            {
                // The method returns the string that ImageHelper gives for the converted file.
                return ImageHelper.ConvertImageFileToImageFile(input, output);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ImageResizeKeepAspect(string input, string output, int maxWidth, int maxHeight)
        {
            try
            {
                // Width and height are both upper bounds, and ImageHelper resizes while keeping
                // the aspect ratio.
                return ImageHelper.ResizeImageKeepAspect(input, output, maxWidth, maxHeight);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public string Hello(string input)
        {
            // A null input gives "Hello " because string concatenation treats null as empty.
            return "Hello " + input;
        }

        #region FLASK
        public void HttpStartModule(bool windowVisible, string options)
        {
            try
            {
                // The window style is chosen from windowVisible before the process is built, and
                // options become the command-line arguments.
                var w = windowVisible ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden;
                // The executable is named without a path, so it is found by the usual process
                // start lookup rules rather than through a configured location.
                var process = new Process
                {
                    StartInfo = new ProcessStartInfo("LegalPdfComex.exe")
                    {
                        Arguments = options,
                        WindowStyle = w,
                    }
                };
                // Any failure to start is caught and ignored, so the caller gets no sign that the
                // module did not launch.
                process.Start();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Licensing for docs update distrastructure

        public bool CheckLicensing()
        {

            try
            {
                PdfFusion doc = new PdfFusion();
                // This passes straight through to a new PdfFusion and returns its result.
                return doc.CheckLicensing();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Init()
        {
            try
            {
                PdfFusion doc = new PdfFusion();
                // The call runs Init on a throwaway PdfFusion, so any effect it has must live
                // outside that instance.
                doc.Init();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
