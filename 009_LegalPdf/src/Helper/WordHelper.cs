/*
 * Converts and prepares Word files with Syncfusion DocIO. It turns Word formats into PDF,
 * templates (.dot/.dotx) into .docx, strips stored mail-merge data and fills merge fields with
 * values. Most entry points take file paths, load a WordDocument whose format is picked from the
 * extension, act on it, save, and then close the document and any converter.
 * ConvertLegalDotToDocxBytes works in memory instead, from base64 text to a byte array.
 * MergeFromLegalFields works on a temp .docx copy, so its input file is left untouched. The Test
 * methods run the same calls against fixed local files.
 */
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocToPDFConverter;
using Syncfusion.OfficeChart;
using Syncfusion.OfficeChartToImageConverter;
using Syncfusion.Pdf;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using LegalPdf.Helper;
using System.Text.RegularExpressions;
using Debug = System.Diagnostics.Debug;

namespace LegalPdf.Helper
{
    public class WordHelper
    {
        
        #region " convert Doc to Pdf "

        /// <summary>
        /// Takes each file in the folder, but not in subfolders, and passes the folder as output,
        /// so each file ends up there as &lt;name&gt;.pdf. Files without a Word extension are
        /// copied under that .pdf name.
        /// </summary>
        public static void ConvertInputFolderDocToPdf(string inputFolder, string outputFolder)
        {
            foreach (string docFile in Directory.GetFiles(inputFolder))
            {
                ConvertDocToPdf(docFile, outputFolder);
            }
        }

        /// <summary>
        /// Converts a document that is already loaded; the caller keeps the input and must close
        /// the returned PdfDocument.
        /// </summary>
        public static PdfDocument ConvertDocToPdfDocument(WordDocument input) {
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdf_doc = converter.ConvertToPDF(input);
            converter.Dispose();
            return pdf_doc;
        }

        public static void ConvertDocToPdf(string input, string output)
        {
            // An output with no extension is taken as a folder: "out" with input "a.docx" becomes
            // "out\a.pdf".
            if (Path.GetExtension(output).ToLower().Length == 0)
            {
                output = Path.Combine(output, Path.GetFileNameWithoutExtension(input) + ".pdf");
            }
            
            string extn = Path.GetExtension(input).ToLower();
            WordDocument word_doc = null;

            if (extn == ".docx")
            {
                word_doc = new WordDocument(input, FormatType.Docx);
            }
            else if (extn == ".doc")
            {
                word_doc = new WordDocument(input, FormatType.Doc);
            }

            else if (extn == ".dot")
            {
                word_doc = new WordDocument(input, FormatType.Dot);
            }

            else if (extn == ".dotx")
            {
                word_doc = new WordDocument(input, FormatType.Dotx);
            }

            else if (extn == ".pdf")
            {
                word_doc = null;
            }

            // Any extension not matched above, .pdf included, leaves word_doc null, and the file
            // is copied unchanged, overwriting output.
            if(word_doc == null)
            {
                File.Copy(input, output, true);
                return;
            }
            
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdf_doc = converter.ConvertToPDF(word_doc);
            
            // The converter is disposed and the Word document closed before the PDF is saved; only
            // pdf_doc is used after this.
            converter.Dispose();
            
            word_doc.Close();
            
            pdf_doc.Save(output);
            
            // Close(true) releases the PDF document completely after saving.
            pdf_doc.Close(true);
        }

        #endregion

        #region " convert Dot to Docx "
        /// <summary>
        /// Loads by extension and always saves as .docx. Any other extension returns without
        /// writing output, and stored merge data is not removed here.
        /// </summary>
        public static void ConvertDotToDocx(string input, string output)
        {
            WordDocument word_doc = null;
            string extn = Path.GetExtension(input).ToLower();
            if (extn == ".docx")
            {
                word_doc = new WordDocument(input, FormatType.Docx);
            }
            else if (extn == ".doc")
            {
                word_doc = new WordDocument(input, FormatType.Doc);
            }

            else if (extn == ".dot")
            {
                word_doc = new WordDocument(input, FormatType.Dot);
            }

            else if (extn == ".dotx")
            {
                word_doc = new WordDocument(input, FormatType.Dotx);
            }

            else
            {
                return;
            }
        
            word_doc.Save(output, FormatType.Docx);
            
            word_doc.Close();
        }
        #endregion

        #region " SyncFusion Test"
        /// <summary>
        /// Converts a fixed local Word file to PDF in the same steps as ConvertDocToPdf.
        /// </summary>
        public static void TestSyncFusion()
        {
            WordDocument word_doc = new WordDocument("C:\\Users\\obmerel\\Desktop\\IN\\DocToPDF.doc", FormatType.Docx);
            
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdf_doc = converter.ConvertToPDF(word_doc);
            
            converter.Dispose();
            
            word_doc.Close();
            
            pdf_doc.Save("C:\\Users\\obmerel\\Desktop\\IN\\DocToPDF.pdf");
            
            pdf_doc.Close(true);
        }
        #endregion


        #region " SyncFusion Test"
        /// <summary>
        /// Reads a fixed template and base64-encodes it, the form that ConvertLegalDotToDocxBytes
        /// takes as input.
        /// </summary>
        public static void TestConvertToContentInBase64()
        {
            var bytes = File.ReadAllBytes("C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_with_datasource.dot");

            
            String file = Convert.ToBase64String(bytes, Base64FormattingOptions.None);            
        }

        #endregion


        #region "Attach Data Source Template"

        /// <summary>
        /// Writes a blank, single-section A4 document with 72-point margins and a right-to-left
        /// "Normal" style in David 12 pt. The format comes from the path's extension with its dot
        /// removed; an extension outside dot/dotx/doc/docx gives FormatType.Automatic.
        /// </summary>
        public static void CreateNewEmptyDocFile(string inputDoc) {

            FormatType type = WordHelper.WordExtentionToSyncfusionFormatType(Path.GetExtension(inputDoc).ToLower().Substring(1));

            WordDocument word_doc = new WordDocument();
            
            var section =  word_doc.AddSection() as WSection;

            section.PageSetup.Margins.All = 72;            
            
            section.PageSetup.PageSize = PageSize.A4;            
            
            WParagraphStyle paraBodyText = word_doc.AddParagraphStyle("Normal") as WParagraphStyle;
            paraBodyText.CharacterFormat.FontName = "David";
            paraBodyText.CharacterFormat.FontSize = 12f;
            paraBodyText.CharacterFormat.FontSizeBidi = 12f;
            paraBodyText.ParagraphFormat.Bidi = true;

            word_doc.Save(inputDoc, type); 
            word_doc.Close();
        }

        /// <summary>
        /// For .dot and .dotx files, stored mail-merge data is first removed from the file in
        /// place. Then, for every extension, WordAppHelper.LinkToDataSource links the given source.
        /// </summary>
        public static void AttachDataSource(string inputDoc, string dataSourceFile)
        {
            if (Path.GetExtension(inputDoc).ToLower().Equals(".dot"))
            {
                WordDocument word_doc = new WordDocument(inputDoc, FormatType.Dot);
                word_doc.MailMerge.Settings.RemoveData();
                word_doc.Save(inputDoc, FormatType.Dot);
                word_doc.Close();
                word_doc.Dispose();

            }

            if (Path.GetExtension(inputDoc).ToLower().Equals(".dotx"))
            {
                WordDocument word_doc = new WordDocument(inputDoc, FormatType.Dotx);
                word_doc.MailMerge.Settings.RemoveData();
                word_doc.Save(inputDoc, FormatType.Dotx);
                word_doc.Close();
                word_doc.Dispose();

            }

            WordAppHelper.LinkToDataSource(inputDoc, dataSourceFile);
        }
        #endregion

        #region "Merge Fields"
        //https://help.syncfusion.com/file-formats/docio/net/mail-merge-and-mail-merge-regions
        public static void MergeFromLegalFields(string inputDoc, string outputDoc, string[] fieldNames, string[] fieldValues)
        {
            // The merge runs on a temp .docx: templates are converted into it and .doc/.docx files
            // are copied into it, while any other extension returns before the merge.
            string tempFile = FileHelper.GetTempFile(".docx", "");
            
            string outputExtn = Path.GetExtension(outputDoc).ToLower();

            string extn = Path.GetExtension(inputDoc).ToLower();
            if (extn == ".dot" || extn == ".dotx")
            {
                ConvertDotToDocx(inputDoc, tempFile);
            }
            else if (extn == ".docx" || extn == ".doc")
            {
                // File.Copy is called without overwrite, so the temp path must not already hold a
                // file.
                File.Copy(inputDoc, tempFile);
            }
            else
            {
                return;
            }

            WordDocument word_doc = new WordDocument(tempFile);

            // Stored merge data is dropped before Execute, which pairs fieldNames[i] with
            // fieldValues[i].
            if (word_doc.MailMerge.Settings.HasData)
            {
                word_doc.MailMerge.Settings.RemoveData();
            }

            word_doc.MailMerge.Execute(fieldNames, fieldValues);
            // Only .docx and .doc outputs are written; any other output extension produces no
            // file, though the temp copy is still deleted.
            if (outputExtn == ".docx")
            {
                word_doc.Save(outputDoc, FormatType.Docx);
            }
            else if (outputExtn == ".doc")
            {
                word_doc.Save(outputDoc, FormatType.Doc);
            }

            word_doc.Close();

            File.Delete(tempFile);

        }

        #endregion

        #region "test Merge "
        /// <summary>
        /// Merges two fixed fields into a fresh copy of a fixed template and saves the result as
        /// .docx.
        /// </summary>
        public static void TestWordMerge()
        {
            string inputDoc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik.docx";
            string tempInputDoc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_template.docx";
            string outputDoc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_result.docx";

            if (File.Exists(tempInputDoc))
            {
                File.Delete(tempInputDoc);
            }

            File.Copy(inputDoc, tempInputDoc);

            WordDocument word_doc = new WordDocument(tempInputDoc);

            string[] fieldsNamesArray = { "לקוח_שם_משפחה", "לקוח_תז" };
            string[] fieldValuesArray = { "Nancy Davolio", "0123456789" };


            word_doc.MailMerge.Execute(fieldsNamesArray, fieldValuesArray);

            word_doc.Save(outputDoc, FormatType.Docx);

            word_doc.Close();

        }
        /// <summary>
        /// Merges placeholder text into two signature fields. It then appends an "Image:signuser"
        /// merge field to each paragraph that holds the user placeholder and blanks the
        /// placeholder. A second merge fills that field with an image through
        /// MergeField_ProductImage.
        /// </summary>
        public static void TestWordMergeSignautreField()
        {
            string test_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\1.docx";
            string temp_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\1_temp.docx";
            string result_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\1_res.docx";

            if (File.Exists(temp_doc))
            {
                File.Delete(temp_doc);
            }

            File.Copy(test_doc, temp_doc);

            WordDocument word_doc = new WordDocument(temp_doc);

            word_doc.MailMerge.Settings.RemoveData();

            string sig_user_tag = "[***signuser***]";
            string sig_lawyer_tag = "[***signlawyer***]";
            string[] fieldsNamesArray = { "חתימה_לקוח", "חתימה_עורך_דין" };
            string[] fieldValuesArray = { sig_user_tag, sig_lawyer_tag };


            word_doc.MailMerge.Execute(fieldsNamesArray, fieldValuesArray);

            TextSelection[] find_results = word_doc.FindAll(sig_user_tag, false, true);

            if (find_results != null)
            {
                foreach (TextSelection textSel in find_results)
                {
                    textSel.GetAsOneRange().OwnerParagraph.AppendField("Image:signuser", FieldType.FieldMergeField);
                    // Replace clears every occurrence in the document, so after the first pass
                    // later iterations find nothing to clear.
                    word_doc.Replace(sig_user_tag, "", false, false);
                }

                fieldsNamesArray = new string[1] { "signuser" };
                fieldValuesArray = new string[1] { "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\sign.jpg" };


                // The handler is attached only for this Execute and detached afterwards, so it
                // does not stay on the document's MailMerge.
                word_doc.MailMerge.MergeImageField += new MergeImageFieldEventHandler(MergeField_ProductImage);

                word_doc.MailMerge.Execute(fieldsNamesArray, fieldValuesArray);

                word_doc.MailMerge.MergeImageField -= new MergeImageFieldEventHandler(MergeField_ProductImage);


            }

            word_doc.Save(result_doc, FormatType.Docx);

            word_doc.Close();

        }
        /// <summary>
        /// For the "signuser" field, FieldValue is taken as an image file path, and the inserted
        /// picture is sized 120 wide by 40 high; other image fields are left unchanged.
        /// </summary>
        private static void MergeField_ProductImage(object sender, MergeImageFieldEventArgs args)
        {
            if (args.FieldName == "signuser") {

                string fileName = args.FieldValue.ToString();
                args.Image = Image.FromFile(fileName);
                WPicture picture = args.Picture as WPicture;
                picture.Height = 40;
                picture.Width = 120;
            }
        }


        /// <summary>
        /// Removes the stored merge data from a copy of a fixed template and saves the result both
        /// as .dot and as .docx.
        /// </summary>
        public static void TestWordMergeRemoveDataSource()
        {
            string ori_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_with_datasource.dot";
            string temp_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_with_datasource_clone.dot";
            string result_doc = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_with_datasource_result.dot";
            string result_doc_2 = "C:\\Users\\obmerel\\Desktop\\IN\\MAIL\\ik_with_datasource_result_doc.docx";

            if (File.Exists(temp_doc))
            {
                File.Delete(temp_doc);
            }

            File.Copy(ori_doc, temp_doc);

            WordDocument word_doc = new WordDocument(temp_doc, FormatType.Dot);

            word_doc.MailMerge.Settings.RemoveData();            

            word_doc.Save(result_doc, FormatType.Dot);
            word_doc.Save(result_doc_2, FormatType.Docx);

            word_doc.Close();


        }

        #endregion

        #region " Doc to Image "
        /// <summary>
        /// Renders page 0 as a metafile, saves it as JPEG, then makes a thumbnail about 96 px wide.
        /// The scale is integer width/96, so a width of 816 gives 8 and a 102-px-wide thumbnail.
        /// </summary>
        public static void TestWord2Image()
        {
            WordDocument document = new WordDocument("C:\\Users\\obmerel\\Desktop\\IN\\DocToPDF.doc", FormatType.Automatic);
            document.ChartToImageConverter = new ChartToImageConverter();
            document.ChartToImageConverter.ScalingMode = ScalingMode.Normal;
            Image img = document.RenderAsImages(0, ImageType.Metafile);

            img.Save("C:\\Users\\obmerel\\Desktop\\IN\\WordToImage_1.jpeg", ImageFormat.Jpeg);

            int scaleFactor = img.Width / 96;
            int thumbWidth = img.Width / scaleFactor;
            int thumbHeight = img.Height / scaleFactor;

            var thumb = img.GetThumbnailImage(thumbWidth, thumbHeight, () => false, IntPtr.Zero);

            // Save it...
            ImageHelper.ByteArrayToFile(ImageHelper.ImageToJpegBytes(thumb, 80), "C:\\Users\\obmerel\\Desktop\\IN\\WordToImage_1_thumb.jpeg");

            document.Close();
        }

        #endregion


        #region update legal_dot to LegalDocx

        /// <summary>
        /// Runs ConvertLegalDotToDocxBytes on a fixed base64 demo template.
        /// </summary>
        public static void TestConvertLegalDotToDocxBytes()
        {
            WordHelper wh = new WordHelper();
            wh.ConvertLegalDotToDocxBytes(TestHelper.DEMO_DOT_FILE_BASE_64, "dot");
        }

        /// <summary>
        /// Expects the extension without a dot, for example "dot". Unknown extensions are rejected
        /// with NotSupportedException before decoding, and text that is not valid base64 makes
        /// Convert.FromBase64String throw FormatException. The merge data is stripped and the
        /// document is returned as .docx bytes.
        /// </summary>
        public byte[] ConvertLegalDotToDocxBytes(string contentBase64, string fileExtention) {
            byte[] documentBytesArray = null;


            FormatType docFormat = WordHelper.WordExtentionToSyncfusionFormatType(fileExtention);

            if (docFormat == FormatType.Automatic)
            {
                throw new NotSupportedException("the file has unsupported extention: " + fileExtention);
            }


            Byte[] bytes = Convert.FromBase64String(contentBase64);
            // Only this method's own reference to the base64 string is cleared.
            contentBase64 = null;
            using (MemoryStream sourceStream = new MemoryStream(bytes))
            {
                WordDocument sourceDoc = new WordDocument(sourceStream, docFormat);
                sourceDoc.MailMerge.Settings.RemoveData();
                documentBytesArray = SaveDocumentStreamToByteArray(sourceDoc, FormatType.Docx);

                sourceDoc.Close();
                sourceDoc.Dispose();
                sourceStream.Close();
            }
             
            return documentBytesArray;


        }

        /// <summary>
        /// the function gets a word document and:
        /// 1.finds all numbers that contain "," and reassigns their highlight color
        /// </summary>
        /// <param name="document">original word document</param>
        public static void FixRTLnumbers(WordDocument document)
        {

            // The pattern matches a comma-grouped number with an optional decimal part, such as
            // "1,234" or "1,234.56"; for "1,234,567" only "1,234" matches. Each match's highlight
            // color is read and written back, and any exception is printed to the console instead
            // of being thrown.
            try
            {
                Regex rgx = new Regex("\\d+,\\d+\\.\\d+|\\d+,\\d+");
                TextSelection[] find_results = document.FindAll(rgx);

                if (find_results != null && find_results.Length != 0)
                {
                    for (int i = 0; i < find_results.Length; i++)
                    {
                        Color tmpColor = find_results[i].GetAsOneRange().CharacterFormat.HighlightColor;
                        find_results[i].GetAsOneRange().CharacterFormat.HighlightColor = tmpColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// the function saves a word document in the given format and returns it in bytes
        /// </summary>
        /// <param name="document"></param>
        /// <returns>word bytes code to be read by word viewer</returns>
        private byte[] SaveDocumentStreamToByteArray(WordDocument document, FormatType formatType = FormatType.Docx)
        {

            // Save writes the whole document into the stream, and ToArray copies all of its bytes
            // whatever the stream position.
            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream, formatType);
                
                byte[] byteArray = stream.ToArray();

                stream.Close();

                return byteArray;
            }

        }

        /// <summary>
        /// Same pattern as SaveDocumentStreamToByteArray, but for a PdfDocument.
        /// </summary>
        private byte[] SavePdfDocumentStreamToByteArray(PdfDocument pdfDocument)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                pdfDocument.Save(stream);

                byte[] byteArray = stream.ToArray();

                stream.Close();

                return byteArray;
            }

        }
        #endregion
        #region "SyncFusion FileExtentions"
        /// <summary>
        /// Case-insensitive and expects no leading dot: "DOTX" maps to Dotx, but ".dotx" falls
        /// through to Automatic, which ConvertLegalDotToDocxBytes rejects.
        /// </summary>
        private static FormatType WordExtentionToSyncfusionFormatType(string fileExtention) {
            if (fileExtention.ToLower() == "dot") {
                return FormatType.Dot;
            }

            if (fileExtention.ToLower() == "dotx")
            {
                return FormatType.Dotx;
            }

            if (fileExtention.ToLower() == "doc")
            {
                return FormatType.Doc;
            }

            if (fileExtention.ToLower() == "docx")
            {
                return FormatType.Docx;
            }

            return FormatType.Automatic;
        }
        #endregion
    }
}
