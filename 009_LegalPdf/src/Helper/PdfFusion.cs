using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using iTextSharp.text.pdf;
using LegalPdf.Model;
using Syncfusion.Licensing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using PdfDocument = Syncfusion.Pdf.PdfDocument;

namespace LegalPdf.Helper
{
    /// <summary>
    /// The PDF engine behind Braberio and LSController: conversion to PDF, page images, compress/split, the binder merge
    /// (TOC, dividers, page numbers through PdfHelper), page operations and accessibility.
    /// </summary>
    public class PdfFusion
    {
        static readonly string[] WordExt = { ".doc", ".docx", ".dot", ".dotx" };
        static readonly string[] ImageExt = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        #region Licensing
        /// <summary>No licence key is shipped, so none is registered.</summary>
        public void Init()
        {
        }

        public bool CheckLicensing()
        {
            return SyncfusionLicenseProvider.ValidateLicense(Platform.FileFormats);
        }
        #endregion

        #region Conversion and page images
        /// <summary>PDF copied; Word documents converted; images placed on a page (fitted into A4 when fitImageInA4).</summary>
        public void ConvertFileToPdf(string input, string output, bool renderViaMsWord = false, bool fitImageInA4 = true)
        {
            string ext = Path.GetExtension(input).ToLower();
            if (WordExt.Contains(ext))
            {
                if (renderViaMsWord) WordAppHelper.ConvertDocToPdf(input, output);
                else WordHelper.ConvertDocToPdf(input, output);
            }
            else if (ImageExt.Contains(ext)) ImageToPdf(input, output, fitImageInA4);
            else if (ext == ".pdf") File.Copy(input, output, true);
            else throw new NotSupportedException("Cannot convert to PDF: " + input);
        }

        static void ImageToPdf(string input, string output, bool fitInA4)
        {
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
            using (var fs = File.Create(output))
            using (var bmp = Image.FromFile(input))
            {
                PdfWriter.GetInstance(doc, fs);
                int frames = ImageHelper.GetImagePageCount(bmp);
                for (int i = 0; i < frames; i++)
                {
                    if (frames > 1) bmp.SelectActiveFrame(FrameDimension.Page, i);
                    var img = iTextSharp.text.Image.GetInstance(ImageHelper.ImageToPngBytes(bmp));
                    float w = bmp.Width * 72f / (bmp.HorizontalResolution > 0 ? bmp.HorizontalResolution : 96), h = bmp.Height * 72f / (bmp.VerticalResolution > 0 ? bmp.VerticalResolution : 96);
                    var a4 = w > h ? iTextSharp.text.PageSize.A4.Rotate() : iTextSharp.text.PageSize.A4;
                    if (fitInA4) { img.ScaleToFit(a4.Width, a4.Height); doc.SetPageSize(a4); }
                    else { img.ScaleAbsolute(w, h); doc.SetPageSize(new iTextSharp.text.Rectangle(w, h)); }
                    if (i == 0) doc.Open(); else doc.NewPage();
                    var size = doc.PageSize;
                    img.SetAbsolutePosition((size.Width - img.ScaledWidth) / 2, (size.Height - img.ScaledHeight) / 2);
                    doc.Add(img);
                }
                doc.Close();
            }
        }

        /// <summary>Every page as "n.ext" (1-based) into folder, fitted into size x size; returns the page count.</summary>
        public int ConvertPdfToImagePages(string input, string folder, int size, string ext)
        {
            return ConvertPdfToImagePagesParallel(input, folder, 1, size, ext);
        }

        public int ConvertPdfToImagePagesParallel(string input, string folder, int maxDegreeOfParallel, int size, string ext)
        {
            Directory.CreateDirectory(folder);
            var doc = new PdfLoadedDocument(input);
            int count = doc.Pages.Count;
            Parallel.For(0, count, new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, maxDegreeOfParallel) }, i =>
            {
                using (var img = doc.ExportAsImage(i, new SizeF(size, size), true))
                    SaveImage(img, Path.Combine(folder, (i + 1) + "." + ext.TrimStart('.')));
            });
            return count;
        }

        public Task<int> ConvertPdfToImagePagesParallelAsync(string input, string folder, int maxDegreeOfParallel, int size, string ext)
        {
            return Task.Run(() => ConvertPdfToImagePagesParallel(input, folder, maxDegreeOfParallel, size, ext));
        }

        /// <summary>One page (0-based index) as an image of height maxHeight (0: 96 dpi), format from the output extension.</summary>
        public void ExportPdfPageToImageFile(string input, int pageIndex, string output, int maxHeight)
        {
            var doc = new PdfLoadedDocument(input);
            var page = doc.Pages[pageIndex].Size;
            using (var img = doc.ExportAsImage(pageIndex, new SizeF(0, maxHeight > 0 ? maxHeight : page.Height * 96 / 72), true))
                SaveImage(img, output);
        }

        /// <summary>Thumbnails "PageIndex.bmp" of the document's pages, each rendered from its source document's live PDF.</summary>
        public void ExportToThumbnails(LSDoc doc, string rootFolder, string pagesFolder)
        {
            Directory.CreateDirectory(pagesFolder);
            var sources = new Dictionary<string, PdfLoadedDocument>();
            foreach (var p in doc.Pages)
            {
                if (!sources.TryGetValue(p.SourceKey, out var src))
                    sources[p.SourceKey] = src = new PdfLoadedDocument(Path.Combine(rootFolder, p.SourceKey, "$$.pdf"));
                using (var img = src.ExportAsImage(p.PageIndexInSource - 1, new SizeF(128, 128), true))
                    SaveImage(img, Path.Combine(pagesFolder, p.PageIndex + ".bmp"));
            }
        }

        static void SaveImage(Image img, string path)
        {
            string ext = Path.GetExtension(path).ToLower();
            var format = ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".gif" ? ImageFormat.Gif : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
            img.Save(path, format);
        }
        #endregion

        #region Compress and split
        /// <summary>Re-encodes the JPEG images at imageQuality (0-100) and writes with full compression.</summary>
        public void CompressPdf(string input, string output, int imageQuality)
        {
            var reader = new PdfReader(File.ReadAllBytes(input));
            for (int i = 0; i < reader.XrefSize; i++)
            {
                var stream = reader.GetPdfObject(i) as PrStream;
                if (stream == null || !PdfName.Image.Equals(stream.Get(PdfName.Subtype)) || !PdfName.Dctdecode.Equals(stream.Get(PdfName.Filter))) continue;
                try
                {
                    using (var img = Image.FromStream(new MemoryStream(PdfReader.GetStreamBytesRaw(stream))))
                    {
                        var bytes = ImageHelper.ImageToJpegBytes(img, imageQuality);
                        if (bytes.Length < stream.Length) stream.SetData(bytes, false);
                    }
                }
                catch (ArgumentException) { }
            }
            using (var fs = File.Create(output))
            {
                var st = new PdfStamper(reader, fs);
                st.SetFullCompression();
                st.Close();
            }
        }

        /// <summary>The same compression (the progress window of the front end is not part of this library).</summary>
        public void CompressPdfWithProgressbar(string input, string output, int imageQuality)
        {
            CompressPdf(input, output, imageQuality);
        }

        /// <summary>Splits into parts "name_1.pdf", ... of at most sizeMB each (a single larger page stays alone); returns the parts joined by ';'.</summary>
        public string SplitPdfDocToFiles(string input, string outputFolder, int sizeMB)
        {
            Directory.CreateDirectory(outputFolder);
            var reader = new PdfReader(File.ReadAllBytes(input));
            long limit = sizeMB * 1024L * 1024L;
            var parts = new List<string>();
            int first = 1;
            while (first <= reader.NumberOfPages)
            {
                int last = first;
                byte[] part = CopyPages(reader, first, last);
                while (last < reader.NumberOfPages)
                {
                    var bigger = CopyPages(reader, first, last + 1);
                    if (bigger.Length > limit) break;
                    part = bigger; last++;
                }
                var name = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(input) + "_" + (parts.Count + 1) + ".pdf");
                File.WriteAllBytes(name, part);
                parts.Add(name);
                first = last + 1;
            }
            return string.Join(";", parts);
        }

        public string SplitPdfDocToFilesProgressbar(string input, string outputFolder, int sizeMB)
        {
            return SplitPdfDocToFiles(input, outputFolder, sizeMB);
        }

        static byte[] CopyPages(PdfReader reader, int first, int last)
        {
            return CopyPages(reader, Enumerable.Range(first, last - first + 1));
        }

        static byte[] CopyPages(PdfReader reader, IEnumerable<int> pages)
        {
            var ms = new MemoryStream();
            var doc = new iTextSharp.text.Document();
            var copy = new PdfCopy(doc, ms);
            copy.SetFullCompression();
            doc.Open();
            foreach (int p in pages) copy.AddPage(copy.GetImportedPage(reader, p));
            doc.Close();
            return ms.ToArray();
        }

        /// <summary>The pages named by ranges ("1,3-5", 1-based) into one PDF.</summary>
        public void SplitPagesFromDocumentToSinglePdf(string input, string ranges, string output)
        {
            var reader = new PdfReader(File.ReadAllBytes(input));
            var pages = NumeratorHelper.ParseRange(ranges, false, true).Where(p => p >= 1 && p <= reader.NumberOfPages);
            File.WriteAllBytes(output, CopyPages(reader, pages));
        }
        #endregion

        #region Merge
        public string ConvertFilesToSinglePdf(string[] inputs, string output)
        {
            return ConvertFilesToSinglePdf(inputs, output, string.Empty);
        }

        public string ConvertFilesToSinglePdf(string[] inputs, string output, string optionsJson)
        {
            return ConvertFilesToSinglePdf(inputs, inputs.Select(i => "0").ToArray(), optionsJson, output);
        }

        /// <summary>
        /// The binder merge: each file to PDF (page range "0" = all), a divider page before every appendix, then one PDF
        /// with the TOC, the divider page captions, appendix headers, page numbers and bookmarks. Returns the output path.
        /// </summary>
        public string ConvertFilesToSinglePdf(string[] inputs, string[] pages, string optionsJson, string output)
        {
            var options = BraberioHelper.DesrializeMergeOptions(optionsJson);
            if (string.IsNullOrEmpty(output)) output = FileHelper.GetTempFile("pdf");
            var temps = new List<string>();
            var docsPageCount = new List<int>();
            var dividers = new List<TitleDividerPageItem>();
            try
            {
                for (int i = 0; i < inputs.Length; i++)
                {
                    var pdf = FileHelper.GetTempFile("pdf");
                    temps.Add(pdf);
                    ConvertFileToPdf(inputs[i], pdf, options.RenderDocViaMsWord, options.ImageFitInA4Page);
                    string range = i < pages.Length ? pages[i] : "0";
                    if (!string.IsNullOrEmpty(range) && range != "0") SplitPagesFromDocumentToSinglePdf(pdf, range, pdf);
                    var divider = PdfHelper.InsertTitlePage(pdf, options, i);
                    if (divider != null) dividers.Add(divider);
                    docsPageCount.Add(PdfHelper.GetPageCount(pdf));
                }

                var document = new PdfDocument();
                foreach (var pdf in temps)
                {
                    var loaded = new PdfLoadedDocument(pdf);
                    document.ImportPageRange(loaded, 0, loaded.Pages.Count - 1);
                }
                var tocResult = PdfHelper.InsertTOCPage(document, options, docsPageCount);
                PdfHelper.InsertTitlePageEditTitlePageNumber(document, options, docsPageCount, dividers, tocResult);
                if (options.RenderPageNumbers)
                    PdfHelper.RenderPageNumbersInFooter(document, tocResult, (PdfHelper.RenderPageNumberPositionEnum)options.RenderPageNumberPosition);
                PdfHelper.InsertTOCBookmarks(document, tocResult?.Items);
                document.Save(output);
                document.Close(true);
                return output;
            }
            finally
            {
                foreach (var t in temps) File.Delete(t);
            }
        }
        #endregion

        #region Page operations
        /// <summary>Every page scaled (keeping aspect) and centred onto A4 of the same orientation.</summary>
        public string ConvertPdfToA4Paper(string input, string output)
        {
            if (string.IsNullOrEmpty(output)) output = FileHelper.GetTempFile("pdf");
            var reader = new PdfReader(File.ReadAllBytes(input));
            var doc = new iTextSharp.text.Document();
            using (var fs = File.Create(output))
            {
                var w = PdfWriter.GetInstance(doc, fs);
                for (int n = 1; n <= reader.NumberOfPages; n++)
                {
                    var src = reader.GetPageSizeWithRotation(n);
                    var a4 = src.Width > src.Height ? iTextSharp.text.PageSize.A4.Rotate() : iTextSharp.text.PageSize.A4;
                    doc.SetPageSize(a4);
                    if (n == 1) doc.Open(); else doc.NewPage();
                    float s = Math.Min(a4.Width / src.Width, a4.Height / src.Height);
                    float dx = (a4.Width - src.Width * s) / 2, dy = (a4.Height - src.Height * s) / 2;
                    var t = w.GetImportedPage(reader, n);
                    switch (reader.GetPageRotation(n))
                    {
                        case 90: w.DirectContent.AddTemplate(t, 0, -s, s, 0, dx, dy + src.Height * s); break;
                        case 180: w.DirectContent.AddTemplate(t, -s, 0, 0, -s, dx + src.Width * s, dy + src.Height * s); break;
                        case 270: w.DirectContent.AddTemplate(t, 0, s, -s, 0, dx + src.Width * s, dy); break;
                        default: w.DirectContent.AddTemplate(t, s, 0, 0, s, dx, dy); break;
                    }
                }
                doc.Close();
            }
            return output;
        }

        /// <summary>Turns every page by rotation degrees (multiples of 90).</summary>
        public string RotatePdf(string input, string output, int rotation)
        {
            return Rotate(input, output, rotation, n => true);
        }

        /// <summary>Turns one page (1-based) upside down.</summary>
        public string RotatePdfFlipVertical(string input, string output, int pageNumberToFlip)
        {
            return Rotate(input, output, 180, n => n == pageNumberToFlip);
        }

        static string Rotate(string input, string output, int rotation, Func<int, bool> which)
        {
            if (string.IsNullOrEmpty(output)) output = FileHelper.GetTempFile("pdf");
            var reader = new PdfReader(File.ReadAllBytes(input));
            for (int n = 1; n <= reader.NumberOfPages; n++)
                if (which(n))
                    reader.GetPageN(n).Put(PdfName.Rotate, new PdfNumber(((reader.GetPageRotation(n) + rotation) % 360 + 360) % 360));
            using (var fs = File.Create(output)) new PdfStamper(reader, fs).Close();
            return output;
        }

        /// <summary>True when every page is A4 (either orientation, 2 points tolerance).</summary>
        public bool GetPageSizeIsA4(string input)
        {
            var reader = new PdfReader(File.ReadAllBytes(input));
            return Enumerable.Range(1, reader.NumberOfPages).Select(reader.GetPageSize).All(s =>
                Math.Abs(Math.Min(s.Width, s.Height) - 595) <= 2 && Math.Abs(Math.Max(s.Width, s.Height) - 842) <= 2);
        }

        public int GetPageCount(string input)
        {
            return PdfHelper.GetPageCount(input);
        }
        #endregion

        #region Accessibility
        /// <summary>In place; returns the input path.</summary>
        public string MakePdfAccessibility(string input)
        {
            var tmp = FileHelper.GetTempFile("pdf");
            MakePdfAccessibility(input, tmp);
            File.Copy(tmp, input, true);
            File.Delete(tmp);
            return input;
        }

        /// <summary>Marks the PDF as tagged: MarkInfo, language (he-IL), a title shown by viewers, a structure tree root.</summary>
        public string MakePdfAccessibility(string input, string output)
        {
            if (string.IsNullOrEmpty(output)) output = FileHelper.GetTempFile("pdf");
            var reader = new PdfReader(File.ReadAllBytes(input));
            var catalog = reader.Catalog;
            var markInfo = new PdfDictionary();
            markInfo.Put(PdfName.Marked, PdfBoolean.Pdftrue);
            catalog.Put(PdfName.Markinfo, markInfo);
            if (catalog.Get(PdfName.Lang) == null) catalog.Put(PdfName.Lang, new PdfString("he-IL"));
            using (var fs = File.Create(output))
            {
                // appended as an update, so a signature made before stays valid
                var st = new PdfStamper(reader, fs, '\0', true);
                st.AddViewerPreference(PdfName.Displaydoctitle, PdfBoolean.Pdftrue);   // also writes the catalog again
                if (catalog.Get(PdfName.Structtreeroot) == null)
                {
                    var root = new PdfDictionary(PdfName.Structtreeroot);
                    var docElem = new PdfDictionary(new PdfName("StructElem"));
                    docElem.Put(PdfName.S, PdfName.Document);
                    var docRef = st.Writer.AddToBody(docElem).IndirectReference;
                    root.Put(PdfName.K, docRef);
                    var rootRef = st.Writer.AddToBody(root).IndirectReference;
                    docElem.Put(PdfName.P, rootRef);
                    st.Writer.AddToBody(docElem, docRef);
                    catalog.Put(PdfName.Structtreeroot, rootRef);
                }
                var info = reader.Info;
                if (!info.ContainsKey("Title")) info["Title"] = Path.GetFileNameWithoutExtension(input);
                st.MoreInfo = info;
                st.Close();
            }
            return output;
        }
        #endregion
    }
}
