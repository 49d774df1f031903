// Stand-in for Syncfusion DocIO (paid, not used): the WordDocument members LegalPdf calls, as thin wrappers over an
// editable DocumentFormat.OpenXml package in memory. .doc/.dot files go through LibreOffice; rendering goes
// Word -> PDF (LibreOffice) -> PNG pages (pdftoppm). The document is seen as one section.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.DocIO.DLS;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType { Automatic, Doc, Dot, Docx, Dotx }
}

namespace Syncfusion.OfficeChart
{
    public enum ScalingMode { Normal, Best }
    public interface IOfficeChartToImageConverter { ScalingMode ScalingMode { get; set; } }
}

namespace Syncfusion.OfficeChartToImageConverter
{
    /// <summary>Charts are drawn by LibreOffice with the page; this only carries the setting.</summary>
    public class ChartToImageConverter : Syncfusion.OfficeChart.IOfficeChartToImageConverter { public Syncfusion.OfficeChart.ScalingMode ScalingMode { get; set; } }
}

namespace Syncfusion.DocIO.DLS
{
    public enum ImageType { Bitmap, Metafile }
    public enum FieldType { FieldMergeField }
    public enum BreakType { PageBreak, LineBreak }
    public enum BackgroundType { NoBackground, Color }
    public enum BorderStyle { None, Single }
    public static class PageSize { public static readonly SizeF A4 = new SizeF(595.3f, 841.9f); }

    public class WordDocument : IDisposable
    {
        internal WordprocessingDocument Pkg;
        internal W.Body BodyEl => Pkg.MainDocumentPart.Document.Body;
        public MailMerge MailMerge { get; }
        public Syncfusion.OfficeChart.IOfficeChartToImageConverter ChartToImageConverter { get; set; }

        public WordDocument()
        {
            var ms = new MemoryStream();
            Pkg = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document);
            Pkg.AddMainDocumentPart().Document = new W.Document(new W.Body());
            MailMerge = new MailMerge(this);
        }
        public WordDocument(Stream stream) : this(stream, FormatType.Automatic) { }
        public WordDocument(string fileName) : this(File.ReadAllBytes(fileName)) { }
        public WordDocument(string fileName, FormatType type) : this(File.ReadAllBytes(fileName)) { }
        public WordDocument(Stream stream, FormatType type) : this(ReadAll(stream)) { }
        WordDocument(byte[] bytes)
        {
            // A .docx/.dotx is a zip ("PK"); anything else (.doc/.dot/.rtf) is turned into .docx by LibreOffice.
            if (bytes.Length < 2 || bytes[0] != 'P' || bytes[1] != 'K') bytes = Syncfusion.Tools.Soffice(bytes, ".doc", "docx");
            var ms = new MemoryStream();
            ms.Write(bytes, 0, bytes.Length);
            Pkg = WordprocessingDocument.Open(ms, true);
            if (Pkg.DocumentType == WordprocessingDocumentType.Template) Pkg.ChangeDocumentType(WordprocessingDocumentType.Document);
            MailMerge = new MailMerge(this);
        }
        static byte[] ReadAll(Stream s) { var m = new MemoryStream(); s.CopyTo(m); return m.ToArray(); }

        public WSectionCollection Sections => new WSectionCollection(new WSection(this));
        public EntityCollection ChildEntities => new EntityCollection(this, () => new OpenXmlElement[] { BodyEl }, e => new WSection(this), e => { });
        public IWSection AddSection()
        {
            if (BodyEl.GetFirstChild<W.SectionProperties>() == null)
                BodyEl.Append(new W.SectionProperties(new W.PageSize { Width = 11906, Height = 16838 }, new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1440, Right = 1440 }));
            return Sections[0];
        }

        public IWParagraphStyle AddParagraphStyle(string name)
        {
            var part = Pkg.MainDocumentPart.StyleDefinitionsPart ?? Pkg.MainDocumentPart.AddNewPart<StyleDefinitionsPart>();
            if (part.Styles == null) part.Styles = new W.Styles();
            var st = part.Styles.Elements<W.Style>().FirstOrDefault(s => s.StyleId == name);
            if (st == null) part.Styles.Append(st = new W.Style { Type = W.StyleValues.Paragraph, StyleId = name, Default = name == "Normal" ? true : (bool?)null, StyleName = new W.StyleName { Val = name } });
            return new WParagraphStyle(st);
        }

        public Background Background => new Background(this);
        public BookmarkCollection Bookmarks => new BookmarkCollection(this);

        /// <summary>Every part whose text takes part in merge, find and replace: body, headers, footers.</summary>
        internal IEnumerable<OpenXmlPart> TextParts() =>
            new OpenXmlPart[] { Pkg.MainDocumentPart }.Concat(Pkg.MainDocumentPart.HeaderParts).Concat(Pkg.MainDocumentPart.FooterParts);

        public TextSelection[] FindAll(string given, bool caseSensitive, bool wholeWord) =>
            FindAll(new Regex((wholeWord ? "\\b" : "") + Regex.Escape(given) + (wholeWord ? "\\b" : ""), caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));

        public TextSelection[] FindAll(Regex pattern)
        {
            var found = new List<TextSelection>();
            foreach (var p in TextParts().SelectMany(pt => pt.RootElement.Descendants<W.Paragraph>()))
            {
                var texts = p.Descendants<W.Text>().ToList();
                string all = string.Concat(texts.Select(t => t.Text));
                foreach (Match m in pattern.Matches(all))
                {
                    int pos = 0;
                    var t = texts.First(x => (pos += x.Text.Length) > m.Index);
                    found.Add(new TextSelection(new WTextRange(this, t.Ancestors<W.Run>().First())));
                }
            }
            return found.Count == 0 ? null : found.ToArray();
        }

        public int Replace(string given, string replace, bool caseSensitive, bool wholeWord)
        {
            int n = 0;
            var rx = new Regex((wholeWord ? "\\b" : "") + Regex.Escape(given) + (wholeWord ? "\\b" : ""), caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            foreach (var t in TextParts().SelectMany(pt => pt.RootElement.Descendants<W.Text>()))
                if (rx.IsMatch(t.Text)) { n += rx.Matches(t.Text).Count; t.Text = rx.Replace(t.Text, replace.Replace("$", "$$")); t.Space = SpaceProcessingModeValues.Preserve; }
            return n;
        }

        public void Save(string fileName, FormatType type) { using (var fs = File.Create(fileName)) Save(fs, type); }

        public void Save(Stream stream, FormatType type)
        {
            var ms = new MemoryStream();
            using (var copy = (WordprocessingDocument)Pkg.Clone(ms))
                if (type == FormatType.Dotx) copy.ChangeDocumentType(WordprocessingDocumentType.Template);
            var bytes = ms.ToArray();
            if (type == FormatType.Doc || type == FormatType.Dot) bytes = Syncfusion.Tools.Soffice(bytes, ".docx", "doc");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Page images: Word -> PDF (LibreOffice) -> PNG at 96 dpi (pdftoppm).</summary>
        public Image[] RenderAsImages(ImageType type)
        {
            var ms = new MemoryStream();
            Save(ms, FormatType.Docx);
            var pdf = Syncfusion.Tools.Soffice(ms.ToArray(), ".docx", "pdf");
            int pages = new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages;
            return Syncfusion.Tools.Pdftoppm(pdf, 1, pages, "-r 96").Select(b => (Image)new Bitmap(new MemoryStream(b))).ToArray();
        }
        public Image RenderAsImages(int pageIndex, ImageType type) => RenderAsImages(type)[pageIndex];

        public void Close() { }
        public void Dispose() { }
    }

    /// <summary>Any wrapped element of the document.</summary>
    public class Entity
    {
        internal readonly WordDocument Doc; internal readonly OpenXmlElement El;
        internal Entity(WordDocument doc, OpenXmlElement el) { Doc = doc; El = el; }
        public Entity Owner => El.Parent == null ? null : Wrap(Doc, El.Parent);
        public void Dispose() { }
        public override bool Equals(object obj) => obj is Entity e && e.El == El;
        public override int GetHashCode() => El.GetHashCode();

        internal static Entity Wrap(WordDocument d, OpenXmlElement e)
        {
            switch (e)
            {
                case W.Paragraph _: return new WParagraph(d, e);
                case W.Table _: return new WTable(d, e);
                case W.TableRow _: return new WTableRow(d, e);
                case W.TableCell _: return new WTableCell(d, e);
                case W.Body _: return new WTextBody(d, e);
                case W.BookmarkStart _: return new BookmarkStart(d, e);
                case W.BookmarkEnd _: return new BookmarkEnd(d, e);
                case W.Run r when r.Elements<W.Break>().Any(b => b.Type?.Value == W.BreakValues.Page): return new Break(d, e);
                case W.Run r when r.Elements<W.Drawing>().Any(): return new ParagraphItem(d, e);
                case W.Run _: return new WTextRange(d, e);
                default: return e.Parent is W.Paragraph ? new ParagraphItem(d, e) : new Entity(d, e);
            }
        }
    }

    public class EntityCollection : IEnumerable
    {
        readonly WordDocument doc; readonly Func<IEnumerable<OpenXmlElement>> items; readonly Func<OpenXmlElement, Entity> wrap; readonly Action<OpenXmlElement> remove;
        internal EntityCollection(WordDocument doc, Func<IEnumerable<OpenXmlElement>> items, Func<OpenXmlElement, Entity> wrap = null, Action<OpenXmlElement> remove = null)
        { this.doc = doc; this.items = items; this.wrap = wrap ?? (e => Entity.Wrap(doc, e)); this.remove = remove ?? (e => e.Remove()); }
        List<OpenXmlElement> List => items().ToList();
        public int Count => List.Count;
        public Entity this[int i] => wrap(List[i]);
        public int IndexOf(Entity e) => List.IndexOf(e.El);
        public void Remove(Entity e) { if (List.Contains(e.El)) remove(e.El); }
        public void RemoveAt(int i) => remove(List[i]);
        public IEnumerator GetEnumerator() => List.Select(wrap).GetEnumerator();
    }

    public class ParagraphItemCollection : EntityCollection
    {
        internal ParagraphItemCollection(WordDocument d, Func<IEnumerable<OpenXmlElement>> items) : base(d, items) { }
        public new ParagraphItem this[int i] => (ParagraphItem)base[i];
    }

    public class TypedCollection<T> : IEnumerable<T> where T : Entity
    {
        readonly Func<IEnumerable<T>> items;
        internal TypedCollection(Func<IEnumerable<T>> items) { this.items = items; }
        public int Count => items().Count();
        public T this[int i] => items().ElementAt(i);
        public IEnumerator<T> GetEnumerator() => items().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
    public class WSectionCollection : TypedCollection<WSection> { internal WSectionCollection(WSection s) : base(() => new[] { s }) { } }
    public class WTableCollection : TypedCollection<WTable> { internal WTableCollection(Func<IEnumerable<WTable>> f) : base(f) { } }
    public class WRowCollection : TypedCollection<WTableRow> { internal WRowCollection(Func<IEnumerable<WTableRow>> f) : base(f) { } }
    public class WCellCollection : TypedCollection<WTableCell> { internal WCellCollection(Func<IEnumerable<WTableCell>> f) : base(f) { } }
    public class WParagraphCollection : TypedCollection<WParagraph> { internal WParagraphCollection(Func<IEnumerable<WParagraph>> f) : base(f) { } }

    public interface IWSection { }
    public class WSection : Entity, IWSection
    {
        internal WSection(WordDocument d) : base(d, d.BodyEl) { }
        public WTextBody Body => new WTextBody(Doc, Doc.BodyEl);
        public WTableCollection Tables => new WTableCollection(() => Doc.BodyEl.Elements<W.Table>().Select(t => new WTable(Doc, t)));
        public WPageSetup PageSetup => new WPageSetup(Doc.BodyEl.GetFirstChild<W.SectionProperties>() ?? Doc.BodyEl.AppendChild(new W.SectionProperties()));
    }

    public class WPageSetup
    {
        readonly W.SectionProperties sp;
        internal WPageSetup(W.SectionProperties sp) { this.sp = sp; }
        W.PageMargin Mar => sp.GetFirstChild<W.PageMargin>() ?? sp.AppendChild(new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1440, Right = 1440 });
        W.PageSize Sz => sp.GetFirstChild<W.PageSize>() ?? sp.AppendChild(new W.PageSize { Width = 11906, Height = 16838 });
        public MarginsF Margins
        {
            get { var m = Mar; return new MarginsF((m.Left ?? 0) / 20f, (m.Top ?? 0) / 20f, (m.Right ?? 0) / 20f, (m.Bottom ?? 0) / 20f) { Changed = Set }; }
            set => Set(value);
        }
        void Set(MarginsF v) { var m = Mar; m.Left = (uint)(v.Left * 20); m.Top = (int)(v.Top * 20); m.Right = (uint)(v.Right * 20); m.Bottom = (int)(v.Bottom * 20); }
        public SizeF PageSize
        {
            get => new SizeF((Sz.Width ?? 11906) / 20f, (Sz.Height ?? 16838) / 20f);
            set { Sz.Width = (uint)(value.Width * 20); Sz.Height = (uint)(value.Height * 20); }
        }
        public float ClientWidth => PageSize.Width - Margins.Left - Margins.Right;
    }

    public class MarginsF
    {
        float l, t, r, b; internal Action<MarginsF> Changed;
        public MarginsF() { }
        public MarginsF(float left, float top, float right, float bottom) { l = left; t = top; r = right; b = bottom; }
        void C() => Changed?.Invoke(this);
        public float Left { get => l; set { l = value; C(); } }
        public float Top { get => t; set { t = value; C(); } }
        public float Right { get => r; set { r = value; C(); } }
        public float Bottom { get => b; set { b = value; C(); } }
        public float All { set { l = t = r = b = value; C(); } }
    }

    public class WTextBody : Entity
    {
        internal WTextBody(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public EntityCollection ChildEntities => new EntityCollection(Doc, () => El.Elements().Where(e => !(e is W.SectionProperties) && !(e is W.TableCellProperties)));
        public WParagraphCollection Paragraphs => new WParagraphCollection(() => El.Elements<W.Paragraph>().Select(p => new WParagraph(Doc, p)));
    }

    public interface IWParagraph { Break AppendBreak(BreakType type); }
    public class WParagraph : Entity, IWParagraph
    {
        internal WParagraph(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public WParagraph(WordDocument doc) : base(doc, new W.Paragraph()) { }
        public string Text => string.Concat(El.Descendants<W.Text>().Select(t => t.Text));
        public ParagraphItemCollection Items => new ParagraphItemCollection(Doc, () => El.Elements().Where(e => !(e is W.ParagraphProperties)));
        public EntityCollection ChildEntities => Items;
        public WTextBody OwnerTextBody => El.Parent == null ? null : (WTextBody)Wrap(Doc, El.Parent);
        public IWTextRange AppendText(string text) => new WTextRange(Doc, El.AppendChild(new W.Run(new W.Text(text) { Space = SpaceProcessingModeValues.Preserve })));
        public Break AppendBreak(BreakType type) => new Break(Doc, El.AppendChild(new W.Run(new W.Break { Type = type == BreakType.PageBreak ? W.BreakValues.Page : W.BreakValues.TextWrapping })));
        public ParagraphItem AppendField(string fieldName, FieldType type) =>
            new ParagraphItem(Doc, El.AppendChild(new W.SimpleField(new W.Run(new W.Text("«" + fieldName + "»"))) { Instruction = " MERGEFIELD " + fieldName + " " }));
    }

    public class ParagraphItem : Entity
    {
        internal ParagraphItem(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public WParagraph OwnerParagraph => El.Ancestors<W.Paragraph>().Select(p => new WParagraph(Doc, p)).FirstOrDefault();
    }
    public class Break : ParagraphItem { internal Break(WordDocument d, OpenXmlElement e) : base(d, e) { } public BreakType BreakType => BreakType.PageBreak; }
    public class BookmarkStart : ParagraphItem { internal BookmarkStart(WordDocument d, OpenXmlElement e) : base(d, e) { } }
    public class BookmarkEnd : ParagraphItem { internal BookmarkEnd(WordDocument d, OpenXmlElement e) : base(d, e) { } }

    public interface IWTextRange { }
    public class WTextRange : ParagraphItem, IWTextRange
    {
        internal WTextRange(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public string Text => string.Concat(El.Descendants<W.Text>().Select(t => t.Text));
        public WCharacterFormat CharacterFormat => new WCharacterFormat(() => ((W.Run)El).RunProperties ?? (((W.Run)El).RunProperties = new W.RunProperties()));
    }

    /// <summary>Run (or style) character properties, read and written in place.</summary>
    public class WCharacterFormat
    {
        readonly Func<OpenXmlCompositeElement> rpr;
        internal WCharacterFormat(Func<OpenXmlCompositeElement> rpr) { this.rpr = rpr; }
        T Get<T>() where T : OpenXmlElement => rpr().GetFirstChild<T>();
        void Set<T>(T v) where T : OpenXmlElement { var p = rpr(); p.RemoveAllChildren<T>(); p.Append(v); }
        W.RunFonts Fonts => Get<W.RunFonts>() ?? rpr().AppendChild(new W.RunFonts());
        public string FontName { get => Get<W.RunFonts>()?.Ascii?.Value ?? "Times New Roman"; set { Fonts.Ascii = value; Fonts.HighAnsi = value; } }
        public string FontNameBidi { get => Get<W.RunFonts>()?.ComplexScript?.Value; set => Fonts.ComplexScript = value; }
        public float FontSize { get => float.Parse(Get<W.FontSize>()?.Val?.Value ?? "20") / 2; set => Set(new W.FontSize { Val = ((int)(value * 2)).ToString() }); }
        public float FontSizeBidi { get => float.Parse(Get<W.FontSizeComplexScript>()?.Val?.Value ?? "20") / 2; set => Set(new W.FontSizeComplexScript { Val = ((int)(value * 2)).ToString() }); }
        public bool Bidi { get => Get<W.RightToLeftText>() != null; set { if (value) Set(new W.RightToLeftText()); else rpr().RemoveAllChildren<W.RightToLeftText>(); } }
        public bool BoldBidi { get => Get<W.BoldComplexScript>() != null; set => Set(new W.BoldComplexScript { Val = value }); }
        public bool ItalicBidi { get => Get<W.ItalicComplexScript>() != null; set => Set(new W.ItalicComplexScript { Val = value }); }
        public Color TextColor { get => Hex(Get<W.Color>()?.Val?.Value); set => Set(new W.Color { Val = Hex(value) }); }
        public Color HighlightColor { get => Hex(Get<W.Shading>()?.Fill?.Value); set { if (!value.IsEmpty) Set(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(value) }); } }
        internal static string Hex(Color c) => $"{c.R:X2}{c.G:X2}{c.B:X2}";
        internal static Color Hex(string s) => s == null || s == "auto" ? Color.Empty : ColorTranslator.FromHtml("#" + s);
    }

    public interface IWParagraphStyle { }
    public class WParagraphStyle : IWParagraphStyle
    {
        readonly W.Style st;
        internal WParagraphStyle(W.Style st) { this.st = st; }
        public WCharacterFormat CharacterFormat => new WCharacterFormat(() => st.StyleRunProperties ?? (st.StyleRunProperties = new W.StyleRunProperties()));
        public WParagraphFormat ParagraphFormat => new WParagraphFormat(() => st.StyleParagraphProperties ?? (st.StyleParagraphProperties = new W.StyleParagraphProperties()));
    }
    public class WParagraphFormat
    {
        readonly Func<OpenXmlCompositeElement> ppr;
        internal WParagraphFormat(Func<OpenXmlCompositeElement> ppr) { this.ppr = ppr; }
        public bool Bidi { get => ppr().GetFirstChild<W.BiDi>() != null; set { ppr().RemoveAllChildren<W.BiDi>(); if (value) ppr().Append(new W.BiDi()); } }
    }

    public class WTable : Entity
    {
        internal WTable(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public WRowCollection Rows => new WRowCollection(() => El.Elements<W.TableRow>().Select(r => new WTableRow(Doc, r)));
        public WTableCell this[int row, int col] => Rows[row].Cells[col];
        public RowFormat TableFormat => new RowFormat(this, null);
    }

    public class WTableRow : Entity
    {
        internal WTableRow(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public WCellCollection Cells => new WCellCollection(() => El.Elements<W.TableCell>().Select(c => new WTableCell(Doc, c)));
        public RowFormat RowFormat => new RowFormat(null, this);
        public int GetRowIndex() => El.Parent.Elements<W.TableRow>().ToList().IndexOf((W.TableRow)El);
        public bool IsHeader
        {
            get => El.Descendants<W.TableHeader>().Any();
            set { var r = (W.TableRow)El; var pr = r.TableRowProperties ?? (r.TableRowProperties = new W.TableRowProperties()); pr.RemoveAllChildren<W.TableHeader>(); if (value) pr.Append(new W.TableHeader()); }
        }
    }

    public class WTableCell : WTextBody
    {
        internal WTableCell(WordDocument d, OpenXmlElement e) : base(d, e) { }
        public CellFormat CellFormat => new CellFormat(this);
    }

    internal static class Shade
    {
        public static void Cell(OpenXmlElement tc, Color c)
        {
            var cell = (W.TableCell)tc;
            var pr = cell.TableCellProperties ?? (cell.TableCellProperties = new W.TableCellProperties());
            pr.RemoveAllChildren<W.Shading>();
            pr.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = WCharacterFormat.Hex(c) });
        }
    }

    public class CellFormat
    {
        readonly WTableCell cell;
        internal CellFormat(WTableCell c) { cell = c; }
        public Color BackColor { get => WCharacterFormat.Hex(cell.El.Descendants<W.Shading>().FirstOrDefault()?.Fill?.Value); set => Shade.Cell(cell.El, value); }
    }

    /// <summary>Row shading for a row; borders for a table (Syncfusion's RowFormat serves both).</summary>
    public class RowFormat
    {
        readonly WTable table; readonly WTableRow row;
        internal RowFormat(WTable t, WTableRow r) { table = t; row = r; }
        public Color BackColor { get => row.Cells.Count > 0 ? row.Cells[0].CellFormat.BackColor : Color.Empty; set { foreach (var c in row.Cells) Shade.Cell(c.El, value); } }
        public Borders Borders => new Borders((W.Table)table.El);
    }

    public class Borders
    {
        readonly W.Table t;
        internal Borders(W.Table t) { this.t = t; }
        W.TableBorders B { get { var pr = t.GetFirstChild<W.TableProperties>() ?? t.PrependChild(new W.TableProperties()); return pr.GetFirstChild<W.TableBorders>() ?? pr.AppendChild(new W.TableBorders()); } }
        public Border Horizontal => new Border(() => B.InsideHorizontalBorder ?? (B.InsideHorizontalBorder = new W.InsideHorizontalBorder { Val = W.BorderValues.Single }));
        public Border Bottom => new Border(() => B.BottomBorder ?? (B.BottomBorder = new W.BottomBorder { Val = W.BorderValues.Single }));
    }

    public class Border
    {
        readonly Func<W.BorderType> b;
        internal Border(Func<W.BorderType> b) { this.b = b; }
        public Color Color { get => WCharacterFormat.Hex(b().Color?.Value); set => b().Color = WCharacterFormat.Hex(value); }
        public float LineWidth { get => (b().Size?.Value ?? 4) / 8f; set => b().Size = (uint)(value * 8); }
        public BorderStyle BorderType { get => b().Val?.Value == W.BorderValues.Nil ? BorderStyle.None : BorderStyle.Single; set => b().Val = value == BorderStyle.Single ? W.BorderValues.Single : W.BorderValues.Nil; }
    }

    public class TextSelection
    {
        readonly WTextRange range;
        internal TextSelection(WTextRange r) { range = r; }
        public WTextRange GetAsOneRange() => range;
    }

    public class Background
    {
        readonly WordDocument d;
        internal Background(WordDocument d) { this.d = d; }
        public BackgroundType Type { get; set; } = BackgroundType.Color;
        public Color Color
        {
            get => WCharacterFormat.Hex(d.Pkg.MainDocumentPart.Document.DocumentBackground?.Color?.Value);
            set
            {
                d.Pkg.MainDocumentPart.Document.DocumentBackground = new W.DocumentBackground { Color = WCharacterFormat.Hex(value) };
                var sp = d.Pkg.MainDocumentPart.DocumentSettingsPart ?? d.Pkg.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
                if (sp.Settings == null) sp.Settings = new W.Settings();
                if (sp.Settings.GetFirstChild<W.DisplayBackgroundShape>() == null) sp.Settings.PrependChild(new W.DisplayBackgroundShape());
            }
        }
    }

    public class Bookmark
    {
        internal Bookmark(string name, BookmarkStart start) { Name = name; BookmarkStart = start; }
        public string Name { get; }
        public BookmarkStart BookmarkStart { get; }
    }

    public class BookmarkCollection
    {
        readonly WordDocument d;
        internal BookmarkCollection(WordDocument d) { this.d = d; }
        IEnumerable<W.BookmarkStart> All => d.BodyEl.Descendants<W.BookmarkStart>().Where(b => b.Name?.Value != "_GoBack");
        public int Count => All.Count();
        public Bookmark FindByName(string name) => All.Where(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)).Select(b => new Bookmark(b.Name, new BookmarkStart(d, b))).FirstOrDefault();
    }

    public class TextBodyPart { }

    public class BookmarksNavigator
    {
        readonly WordDocument d; W.Paragraph at;
        public BookmarksNavigator(WordDocument doc) { d = doc; }
        public void MoveToBookmark(string name, bool isStart, bool isAfter)
        {
            var b = d.Bookmarks.FindByName(name) ?? throw new ArgumentException("Bookmark " + name + " not found");
            at = b.BookmarkStart.El.Ancestors<W.Paragraph>().FirstOrDefault() ?? b.BookmarkStart.El.NextSibling<W.Paragraph>();
        }
        public TextBodyPart GetBookmarkContent() => at == null ? null : new TextBodyPart();
        /// <summary>Inserts the paragraph after the paragraph that holds the bookmark.</summary>
        public void InsertParagraph(IWParagraph paragraph) => at.InsertAfterSelf(((WParagraph)paragraph).El);
    }

    public class MailMergeDataTable
    {
        public MailMergeDataTable(string groupName, IEnumerable source) { GroupName = groupName; Source = source; }
        public string GroupName { get; }
        public IEnumerable Source { get; }
    }

    public class MailMergeSettings
    {
        readonly WordDocument d;
        internal MailMergeSettings(WordDocument d) { this.d = d; }
        W.Settings S => d.Pkg.MainDocumentPart.DocumentSettingsPart?.Settings;
        public bool HasData => S?.GetFirstChild<W.MailMerge>() != null;
        /// <summary>Drops the data-source link (w:mailMerge) kept in the settings.</summary>
        public void RemoveData() => S?.RemoveAllChildren<W.MailMerge>();
    }

    public delegate void MergeImageFieldEventHandler(object sender, MergeImageFieldEventArgs args);

    public class MergeImageFieldEventArgs : EventArgs
    {
        internal MergeImageFieldEventArgs(WordDocument d, string name, object value) { Document = d; FieldName = name; FieldValue = value; Picture = new WPicture(this); }
        public WordDocument Document { get; }
        public string FieldName { get; }
        public object FieldValue { get; }
        public Stream ImageStream { get; set; }
        public Image Image { get; set; }
        public WPicture Picture { get; }
        internal Image Loaded => Image ?? (ImageStream == null ? null : (Image = Image.FromStream(ImageStream)));
    }

    /// <summary>The picture to be merged: size in points from the image, scales in percent.</summary>
    public class WPicture
    {
        readonly MergeImageFieldEventArgs a; float? w, h;
        internal WPicture(MergeImageFieldEventArgs a) { this.a = a; }
        public float Width { get => w ?? (a.Loaded == null ? 0 : a.Loaded.Width * 72f / a.Loaded.HorizontalResolution); set => w = value; }
        public float Height { get => h ?? (a.Loaded == null ? 0 : a.Loaded.Height * 72f / a.Loaded.VerticalResolution); set => h = value; }
        public float WidthScale { get; set; } = 100;
        public float HeightScale { get; set; } = 100;
        public string AlternativeText { get; set; }
    }

    /// <summary>Merge fields (MERGEFIELD as w:fldSimple or as begin/separate/end runs) replaced by values.</summary>
    public class MailMerge
    {
        readonly WordDocument d;
        internal MailMerge(WordDocument d) { this.d = d; Settings = new MailMergeSettings(d); }
        public MailMergeSettings Settings { get; }
        public event MergeImageFieldEventHandler MergeImageField;

        class Field { public string Name; public List<OpenXmlElement> Parts; public W.RunProperties Rpr; }

        static List<Field> Fields(OpenXmlElement root)
        {
            var list = new List<Field>();
            foreach (var f in root.Descendants<W.SimpleField>())
                list.Add(Make(f.Instruction?.Value, new List<OpenXmlElement> { f }, f.Descendants<W.RunProperties>().FirstOrDefault()));
            Field cur = null; string instr = ""; int depth = 0; W.RunProperties rpr = null; bool result = false;
            foreach (var r in root.Descendants<W.Run>().ToList())
            {
                var fc = r.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
                if (fc == W.FieldCharValues.Begin && depth++ == 0) { cur = new Field { Parts = new List<OpenXmlElement>() }; instr = ""; rpr = r.RunProperties; result = false; }
                if (cur == null) continue;
                cur.Parts.Add(r);
                if (depth == 1) instr += string.Concat(r.Elements<W.FieldCode>().Select(x => x.Text));
                if (depth == 1 && fc == W.FieldCharValues.Separate) result = true;
                else if (result && depth == 1 && fc == null && r.RunProperties != null) { rpr = r.RunProperties; result = false; }
                if (fc == W.FieldCharValues.End && --depth == 0) { var f = Make(instr, cur.Parts, rpr); if (f != null) list.Add(f); cur = null; }
            }
            return list.Where(f => f != null).ToList();
        }

        static Field Make(string instr, List<OpenXmlElement> parts, W.RunProperties rpr)
        {
            var m = Regex.Match(instr ?? "", "^\\s*MERGEFIELD\\s+(\"([^\"]+)\"|(\\S+))", RegexOptions.IgnoreCase);
            return m.Success ? new Field { Name = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value, Parts = parts, Rpr = rpr } : null;
        }

        static void Put(Field f, OpenXmlElement run)
        {
            if (run != null) f.Parts[0].InsertBeforeSelf(run);
            foreach (var p in f.Parts) p.Remove();
        }

        static W.Run TextRun(Field f, string value)
        {
            var run = new W.Run();
            if (f.Rpr != null) run.Append(f.Rpr.CloneNode(true));
            var lines = (value ?? "").Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) run.Append(new W.Break());
                run.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            return run;
        }

        /// <summary>Replaces every field named in fieldNames; the other merge fields (outside groups) are cleared.</summary>
        public void Execute(string[] fieldNames, string[] fieldValues)
        {
            foreach (var part in d.TextParts())
                foreach (var f in Fields(part.RootElement))
                {
                    bool image = f.Name.StartsWith("Image:", StringComparison.OrdinalIgnoreCase);
                    string name = image ? f.Name.Substring(6) : f.Name;
                    if (name.StartsWith("TableStart:", StringComparison.OrdinalIgnoreCase) || name.StartsWith("TableEnd:", StringComparison.OrdinalIgnoreCase)) continue;
                    int i = Array.FindIndex(fieldNames, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                    string value = i >= 0 && i < fieldValues.Length ? fieldValues[i] : "";
                    Put(f, image ? ImageRun(part, name, value) : TextRun(f, value));
                }
        }

        OpenXmlElement ImageRun(OpenXmlPart part, string name, string value)
        {
            var a = new MergeImageFieldEventArgs(d, name, value);
            MergeImageField?.Invoke(this, a);
            if (a.Loaded == null) return null;
            var png = new MemoryStream();
            a.Loaded.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;
            var ip = part.AddNewPart<ImagePart>("image/png");
            ip.FeedData(png);
            string rid = part.GetIdOfPart(ip);
            long cx = (long)(a.Picture.Width * a.Picture.WidthScale / 100 * 12700), cy = (long)(a.Picture.Height * a.Picture.HeightScale / 100 * 12700);
            int id = new Random().Next(1000, 1000000);
            string alt = System.Security.SecurityElement.Escape(a.Picture.AlternativeText ?? "");
            return new W.Run(new W.Drawing(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                $"<wp:inline><wp:extent cx=\"{cx}\" cy=\"{cy}\"/><wp:docPr id=\"{id}\" name=\"{name}\" descr=\"{alt}\"/><a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                $"<pic:pic><pic:nvPicPr><pic:cNvPr id=\"{id}\" name=\"{name}.png\" descr=\"{alt}\"/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip r:embed=\"{rid}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                $"<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{cx}\" cy=\"{cy}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>"));
        }

        /// <summary>Repeats the region between «TableStart:name» and «TableEnd:name» (a table row, or the blocks between) per item.</summary>
        public void ExecuteGroup(MailMergeDataTable table)
        {
            foreach (var part in d.TextParts())
            {
                var fs = Fields(part.RootElement);
                var start = fs.FirstOrDefault(f => f.Name.Equals("TableStart:" + table.GroupName, StringComparison.OrdinalIgnoreCase));
                var end = fs.FirstOrDefault(f => f.Name.Equals("TableEnd:" + table.GroupName, StringComparison.OrdinalIgnoreCase));
                if (start == null || end == null) continue;
                OpenXmlElement s = start.Parts[0], e = end.Parts.Last();
                var common = s.Ancestors().First(a => a.Descendants().Contains(e));
                var row = common as W.TableRow ?? common.Ancestors<W.TableRow>().FirstOrDefault();
                List<OpenXmlElement> template;
                if (row != null) template = new List<OpenXmlElement> { row };
                else
                {
                    var kids = common.ChildElements.ToList();
                    int i0 = kids.FindIndex(k => k == s || k.Descendants().Contains(s)), i1 = kids.FindIndex(k => k == e || k.Descendants().Contains(e));
                    template = kids.Skip(i0).Take(i1 - i0 + 1).ToList();
                }
                foreach (var item in table.Source)
                    foreach (var t in template)
                    {
                        var copy = t.CloneNode(true);
                        foreach (var f in Fields(copy))
                        {
                            var prop = item?.GetType().GetProperty(f.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            Put(f, f.Name.Contains(":") ? null : TextRun(f, prop?.GetValue(item, null)?.ToString() ?? ""));
                        }
                        template[0].InsertBeforeSelf(copy);
                    }
                foreach (var t in template) t.Remove();
            }
        }
    }
}
