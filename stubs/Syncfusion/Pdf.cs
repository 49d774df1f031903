// Stand-in for Syncfusion Essential PDF and DocToPDFConverter (paid, not used): the members LegalPdf calls. A document is a
// list of pages (blank or taken from a loaded PDF) with recorded drawing, links, bookmarks and a signature; Save writes it
// with iTextSharp.LGPLv2.Core. Coordinates are Syncfusion's: points, origin at the top left.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Security;
using it = iTextSharp.text;
using itp = iTextSharp.text.pdf;

namespace Syncfusion.Pdf
{
    /// <summary>What a recorded drawing step draws on.</summary>
    internal class DrawContext
    {
        public itp.PdfWriter Writer; public itp.PdfContentByte Cb; public float Height, OffsetY; public int PageIndex, PageCount;
        public float Y(float top) => Height - OffsetY - top;
    }

    public class PdfDocument : IDisposable
    {
        public PdfPageCollection Pages { get; }
        public PdfBookmarkCollection Bookmarks { get; } = new PdfBookmarkCollection();
        public PdfDocumentTemplate Template { get; } = new PdfDocumentTemplate();
        internal PdfSignature Signature;
        public PdfDocument() { Pages = new PdfPageCollection(this); }

        public void ImportPageRange(PdfLoadedDocument source, int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; i++) Pages.Add(source.Pages[i]);
        }

        public void Save(string fileName) { using (var fs = File.Create(fileName)) Save(fs); }

        public void Save(Stream stream)
        {
            var ms = new MemoryStream();
            var doc = new it.Document();
            var w = itp.PdfWriter.GetInstance(doc, ms);
            var all = Pages.ToList();
            if (all.Count == 0) all.Add(new PdfPage());
            for (int i = 0; i < all.Count; i++)
            {
                var p = all[i];
                doc.SetPageSize(new it.Rectangle(p.Size.Width, p.Size.Height));
                if (i == 0) doc.Open(); else doc.NewPage();
                var c = new DrawContext { Writer = w, Cb = w.DirectContent, Height = p.Size.Height, PageIndex = i, PageCount = all.Count };
                if (p.Reader != null) AddImported(w, p);
                foreach (var op in p.Graphics.Ops) op(c);
                if (Template.Bottom != null)
                {
                    c.OffsetY = p.Size.Height - Template.Bottom.Bounds.Height;
                    foreach (var op in Template.Bottom.Graphics.Ops) op(c);
                    c.OffsetY = 0;
                }
                foreach (var a in p.Annotations.Items)
                {
                    var r = a.Bounds; int target = all.IndexOf((PdfPage)a.Destination.Page) + 1;
                    var act = itp.PdfAction.GotoLocalPage(target, new itp.PdfDestination(itp.PdfDestination.XYZ, a.Destination.Location.X, a.Destination.Page.Size.Height - a.Destination.Location.Y, a.Destination.Zoom), w);
                    w.AddAnnotation(new itp.PdfAnnotation(w, r.Left, c.Y(r.Bottom), r.Right, c.Y(r.Top), act));
                }
                w.PageEmpty = false;
            }
            foreach (var b in Bookmarks.Items)
            {
                var d = b.Destination; int target = all.IndexOf((PdfPage)d.Page) + 1;
                if (target <= 0) continue;
                new itp.PdfOutline(w.RootOutline, itp.PdfAction.GotoLocalPage(target, new itp.PdfDestination(itp.PdfDestination.XYZ, d.Location.X, d.Page.Size.Height - d.Location.Y, 0), w), b.Title);
            }
            doc.Close();
            var bytes = ms.ToArray();
            if (Signature != null) bytes = Signature.Apply(bytes, all.IndexOf((PdfPage)Signature.Page) + 1);
            stream.Write(bytes, 0, bytes.Length);
        }

        static void AddImported(itp.PdfWriter w, PdfPageBase p)
        {
            var t = w.GetImportedPage(p.Reader, p.Number);
            float pw = p.Size.Width, ph = p.Size.Height;
            var cb = w.DirectContent;
            switch (p.Reader.GetPageRotation(p.Number))
            {
                case 90: cb.AddTemplate(t, 0, -1, 1, 0, 0, ph); break;
                case 180: cb.AddTemplate(t, -1, 0, 0, -1, pw, ph); break;
                case 270: cb.AddTemplate(t, 0, 1, -1, 0, pw, 0); break;
                default: cb.AddTemplate(t, 1, 0, 0, 1, 0, 0); break;
            }
        }

        public void Close(bool completely = false) { }
        public void Dispose() { }
    }

    public class PdfDocumentTemplate { public PdfPageTemplateElement Bottom { get; set; } }

    public class PdfPageTemplateElement
    {
        public RectangleF Bounds { get; }
        public PdfGraphics Graphics { get; }
        public PdfPageTemplateElement(RectangleF bounds) { Bounds = bounds; Graphics = new PdfGraphics(bounds.Size); }
    }

    public class PdfPageBase
    {
        internal itp.PdfReader Reader; internal int Number;
        public SizeF Size { get; }
        public PdfGraphics Graphics { get; }
        public PdfAnnotationCollection Annotations { get; } = new PdfAnnotationCollection();
        internal PdfPageBase(SizeF size) { Size = size; Graphics = new PdfGraphics(size); }
        public SizeF GetClientSize() => Size;
    }

    public class PdfPage : PdfPageBase
    {
        public PdfPage() : base(new SizeF(595f, 842f)) { }
        internal PdfPage(itp.PdfReader r, int n) : base(Size(r, n)) { Reader = r; Number = n; }
        static SizeF Size(itp.PdfReader r, int n) { var s = r.GetPageSizeWithRotation(n); return new SizeF(s.Width, s.Height); }
    }

    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        readonly List<PdfPage> list = new List<PdfPage>();
        internal PdfPageCollection(PdfDocument d) { }
        public int Count => list.Count;
        public PdfPage this[int i] => list[i];
        public PdfPage Add() { var p = new PdfPage(); list.Add(p); return p; }
        internal void Add(PdfPage p) => list.Add(p);
        public void Insert(int index, PdfPage page) => list.Insert(index, page);
        public PdfPageBase Insert(int index) { var p = new PdfPage(); list.Insert(index, p); return p; }
        public IEnumerator<PdfPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public enum PdfTagType { Figure, Paragraph, Document }

    public class PdfStructureElement
    {
        public PdfStructureElement(PdfTagType tag) { TagType = tag; }
        public PdfTagType TagType { get; }
        public string AlternateText { get; set; }
        public string ActualText { get; set; }
        public string Language { get; set; }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : PdfDocument
    {
        readonly string file; internal readonly byte[] Bytes;
        public PdfLoadedDocument(string fileName) : this(File.ReadAllBytes(fileName)) { file = fileName; }
        public PdfLoadedDocument(byte[] bytes)
        {
            Bytes = bytes;
            var r = new itp.PdfReader(bytes);
            for (int n = 1; n <= r.NumberOfPages; n++) Pages.Add(new PdfPage(r, n));
        }
        public PdfLoadedDocument(Stream s) : this(ReadAll(s)) { }
        static byte[] ReadAll(Stream s) { var m = new MemoryStream(); s.CopyTo(m); return m.ToArray(); }

        /// <summary>Writes the document back to the file it was loaded from.</summary>
        public void Save() => Save(file);

        /// <summary>Page image (pdftoppm) of the loaded file, fitted into customSize (a side of 0 follows the other).</summary>
        public Image ExportAsImage(int pageIndex, SizeF customSize, bool keepAspectRatio)
        {
            string scale = customSize.Width <= 0 ? $"-scale-to-x -1 -scale-to-y {(int)customSize.Height}"
                : customSize.Height <= 0 ? $"-scale-to-y -1 -scale-to-x {(int)customSize.Width}"
                : keepAspectRatio ? $"-scale-to {(int)Math.Max(customSize.Width, customSize.Height)}"
                : $"-scale-to-x {(int)customSize.Width} -scale-to-y {(int)customSize.Height}";
            var png = Tools.Pdftoppm(Bytes, pageIndex + 1, pageIndex + 1, scale)[0];
            return new Bitmap(new MemoryStream(png));
        }
    }
}

namespace Syncfusion.Pdf.Graphics
{
    public class PdfColor { public Color Color { get; } public PdfColor(Color c) { Color = c; } }
    public abstract class PdfBrush { public Color Color { get; protected set; } }
    public class PdfSolidBrush : PdfBrush { public PdfSolidBrush(Color c) { Color = c; } }
    public class PdfPen { public Color Color { get; } public float Width { get; } public PdfPen(Color c, float w = 1) { Color = c; Width = w; } }
    public static class PdfPens { public static PdfPen Black => new PdfPen(Color.Black); }
    public enum PdfFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum PdfTextAlignment { Left, Center, Right, Justify }
    public enum PdfTextDirection { None, LeftToRight, RightToLeft }
    public enum PdfLayoutBreakType { FitPage, FitElement, FitColumnsToPage }
    public class PdfLayoutFormat { public PdfLayoutBreakType Break { get; set; } }
    public class PdfStringFormat { public PdfTextDirection TextDirection { get; set; } public PdfTextAlignment Alignment { get; set; } }

    public abstract class PdfFont
    {
        internal itp.BaseFont Base;
        public float Size { get; protected set; }
        public SizeF MeasureString(string text)
        {
            var lines = (text ?? "").Replace("\r", "").Split('\n');
            return new SizeF(lines.Max(l => Base.GetWidthPoint(l, Size)), lines.Length * (Base.GetAscentPoint("Xל", Size) - Base.GetDescentPoint("gק", Size)));
        }
    }

    /// <summary>A TrueType font found by family name through fontconfig, embedded as Identity-H (Hebrew works).</summary>
    public class PdfTrueTypeFont : PdfFont
    {
        public PdfTrueTypeFont(Font font, bool forceEmbed = true)
        {
            Size = font.Size;
            Base = itp.BaseFont.CreateFont(Tools.FontFile(font.Name), itp.BaseFont.IDENTITY_H, itp.BaseFont.EMBEDDED);
        }
    }

    public abstract class PdfImage { internal Image Source; public PdfStructureElement PdfTag { get; set; } }
    public class PdfBitmap : PdfImage { public PdfBitmap(Image image) { Source = image; } }

    public class PdfGraphics
    {
        internal readonly List<Action<DrawContext>> Ops = new List<Action<DrawContext>>();
        internal PdfImage LastImage;
        public SizeF ClientSize { get; }
        internal PdfGraphics(SizeF size) { ClientSize = size; }

        public void DrawRectangle(PdfBrush brush, RectangleF r) => DrawRectangle(null, brush, r);
        public void DrawRectangle(PdfPen pen, PdfBrush brush, RectangleF r) => Ops.Add(c =>
        {
            c.Cb.Rectangle(r.X, c.Y(r.Bottom), r.Width, r.Height);
            if (brush != null) c.Cb.SetColorFill(new it.BaseColor(brush.Color));
            if (pen != null) { c.Cb.SetColorStroke(new it.BaseColor(pen.Color)); c.Cb.SetLineWidth(pen.Width); }
            if (pen != null && brush != null) c.Cb.FillStroke(); else if (pen != null) c.Cb.Stroke(); else c.Cb.Fill();
        });

        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF r, PdfStringFormat format = null) =>
            Ops.Add(c => Text(c, s, font, brush, r, format));

        internal static void Text(DrawContext c, string s, PdfFont font, PdfBrush brush, RectangleF r, PdfStringFormat format)
        {
            var ct = new itp.ColumnText(c.Cb);
            ct.RunDirection = format?.TextDirection == PdfTextDirection.RightToLeft ? itp.PdfWriter.RUN_DIRECTION_RTL : itp.PdfWriter.RUN_DIRECTION_LTR;
            ct.Alignment = format == null ? it.Element.ALIGN_LEFT : format.Alignment == PdfTextAlignment.Center ? it.Element.ALIGN_CENTER
                : format.Alignment == PdfTextAlignment.Right ? it.Element.ALIGN_RIGHT : it.Element.ALIGN_LEFT;
            float w = r.Width > 0 ? r.Width + 4 : c.Cb.PdfDocument.PageSize.Width - r.X, h = Math.Max(r.Height, font.Size * 1.3f);
            ct.SetSimpleColumn(r.X - 2, c.Y(r.Y + h + font.Size), r.X + w, c.Y(r.Y));
            ct.SetLeading(0, 1.15f);
            ct.AddText(new it.Phrase(s, new it.Font(font.Base, font.Size, it.Font.NORMAL, new it.BaseColor((brush?.Color ?? Color.Black)))));
            ct.Go();
        }

        public void DrawImage(PdfImage image, PointF p, SizeF s) => DrawImage(image, new RectangleF(p, s));
        public void DrawImage(PdfImage image, RectangleF r)
        {
            LastImage = image;
            var png = new MemoryStream();
            image.Source.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            var bytes = png.ToArray();
            Ops.Add(c =>
            {
                var img = it.Image.GetInstance(bytes);
                img.ScaleAbsolute(r.Width, r.Height);
                img.SetAbsolutePosition(r.X, c.Y(r.Bottom));
                var tag = image.PdfTag;
                if (tag != null)
                {
                    var props = new itp.PdfDictionary();
                    if (tag.AlternateText != null) props.Put(itp.PdfName.Alt, new itp.PdfString(tag.AlternateText, itp.PdfObject.TEXT_UNICODE));
                    if (tag.ActualText != null) props.Put(new itp.PdfName("ActualText"), new itp.PdfString(tag.ActualText, itp.PdfObject.TEXT_UNICODE));
                    if (tag.Language != null) props.Put(itp.PdfName.Lang, new itp.PdfString(tag.Language));
                    c.Cb.BeginMarkedContentSequence(new itp.PdfName(tag.TagType.ToString()), props, true);
                }
                c.Cb.AddImage(img);
                if (tag != null) c.Cb.EndMarkedContentSequence();
            });
        }
    }

    public class PdfTextElement
    {
        public PdfTextElement(string text) { Text = text; }
        public string Text { get; }
        public PdfBrush Brush { get; set; }
        public PdfFont Font { get; set; }
        public void Draw(PdfPage page, RectangleF rect, PdfLayoutFormat format) => page.Graphics.DrawString(Text, Font, Brush, rect);
    }

    public class PdfPageNumberField { public PdfPageNumberField(PdfFont font, PdfBrush brush) { } }
    public class PdfPageCountField { public PdfPageCountField(PdfFont font, PdfBrush brush) { } }

    /// <summary>Text with {n} holes filled per page by the page number and page count fields.</summary>
    public class PdfCompositeField
    {
        readonly PdfFont font; readonly PdfBrush brush; readonly string text; readonly object[] fields;
        public RectangleF Bounds { get; set; }
        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params object[] fields) { this.font = font; this.brush = brush; this.text = text; this.fields = fields; }
        public void Draw(PdfGraphics graphics, PointF location) => graphics.Ops.Add(c =>
        {
            var s = string.Format(text, fields.Select(f => (object)(f is PdfPageCountField ? c.PageCount : c.PageIndex + 1)).ToArray());
            PdfGraphics.Text(c, s, font, brush, new RectangleF(location, new SizeF(Bounds.Width, font.Size * 1.3f)), null);
        });
    }
}

namespace Syncfusion.Pdf.Interactive
{
    public class PdfDestination
    {
        public PdfDestination(PdfPageBase page) { Page = page; }
        public PdfPageBase Page { get; }
        public PointF Location { get; set; }
        public float Zoom { get; set; }
    }

    public class PdfBookmark { public string Title { get; internal set; } public PdfDestination Destination { get; set; } }
    public class PdfBookmarkCollection
    {
        internal readonly List<PdfBookmark> Items = new List<PdfBookmark>();
        public int Count => Items.Count;
        public PdfBookmark Add(string title) { var b = new PdfBookmark { Title = title }; Items.Add(b); return b; }
    }

    [Flags] public enum PdfAnnotationFlags { Default = 0, Print = 4, NoZoom = 8, NoRotate = 16 }

    public class PdfDocumentLinkAnnotation
    {
        public PdfDocumentLinkAnnotation(RectangleF bounds) { Bounds = bounds; }
        public RectangleF Bounds { get; }
        public PdfAnnotationFlags AnnotationFlags { get; set; }
        public string Text { get; set; }
        public PdfColor Color { get; set; }
        public PdfDestination Destination { get; set; }
    }

    public class PdfAnnotationCollection
    {
        internal readonly List<PdfDocumentLinkAnnotation> Items = new List<PdfDocumentLinkAnnotation>();
        public int Count => Items.Count;
        public void Add(PdfDocumentLinkAnnotation a) => Items.Add(a);
    }
}

namespace Syncfusion.Pdf.Security
{
    public class PdfCertificate
    {
        internal System.Security.Cryptography.X509Certificates.X509Certificate2 X509;
        public PdfCertificate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate) { X509 = certificate ?? throw new ArgumentNullException(nameof(certificate)); }
    }

    public class PdfAppearance { public PdfTemplate Normal { get; } = new PdfTemplate(); }
    public class PdfTemplate { public PdfGraphics Graphics { get; } = new PdfGraphics(SizeF.Empty); }

    /// <summary>A visible PKCS#7 signature field, applied by iTextSharp when the document is saved.</summary>
    public class PdfSignature
    {
        readonly PdfCertificate cert; readonly string name; internal readonly PdfPageBase Page;
        public PdfSignature(PdfDocument document, PdfPageBase page, PdfCertificate certificate, string signatureName)
        {
            cert = certificate; name = signatureName; Page = page; document.Signature = this;
        }
        public RectangleF Bounds { get; set; }
        public string ContactInfo { get; set; }
        public string LocationInfo { get; set; }
        public string Reason { get; set; }
        public PdfAppearance Appearance { get; } = new PdfAppearance();

        internal byte[] Apply(byte[] pdf, int pageNumber)
        {
            var reader = new itp.PdfReader(pdf);
            var ms = new MemoryStream();
            var st = itp.PdfStamper.CreateSignature(reader, ms, '\0');
            var sap = st.SignatureAppearance;
            var key = Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(cert.X509.PrivateKey).Private;
            sap.SetCrypto(key, new[] { Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(cert.X509) }, null, itp.PdfSignatureAppearance.WincerSigned);
            sap.Reason = Reason; sap.Location = LocationInfo; sap.Contact = ContactInfo;
            float h = Page.Size.Height;
            if (!Bounds.IsEmpty) sap.SetVisibleSignature(new it.Rectangle(Bounds.Left, h - Bounds.Bottom, Bounds.Right, h - Bounds.Top), pageNumber, name);
            var img = Appearance.Normal.Graphics.LastImage;
            if (img != null)
            {
                var png = new MemoryStream(); img.Source.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                sap.Image = it.Image.GetInstance(png.ToArray());
                sap.Layer2Text = " ";
            }
            st.Close();
            return ms.ToArray();
        }
    }
}

namespace Syncfusion.DocToPDFConverter
{
    public class DocToPDFConverterSettings
    {
        public int ImageQuality { get; set; } = 100;
        public int ImageResolution { get; set; }
        public bool AutoTag { get; set; }
    }

    /// <summary>Word to PDF through LibreOffice headless; AutoTag asks for a tagged PDF.</summary>
    public class DocToPDFConverter : IDisposable
    {
        public DocToPDFConverterSettings Settings { get; } = new DocToPDFConverterSettings();
        public Syncfusion.Pdf.PdfDocument ConvertToPDF(Syncfusion.DocIO.DLS.WordDocument document)
        {
            var docx = new MemoryStream();
            document.Save(docx, Syncfusion.DocIO.FormatType.Docx);
            string filter = Settings.AutoTag ? "pdf:writer_pdf_Export:{\"UseTaggedPDF\":{\"type\":\"boolean\",\"value\":\"true\"}}" : "pdf";
            return new PdfLoadedDocument(Tools.Soffice(docx.ToArray(), ".docx", filter));
        }
        public void Dispose() { }
    }
}
