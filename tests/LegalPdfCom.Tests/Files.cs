using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using iTextSharp.text.pdf;

// The tests change process-wide settings (PATH, XDG_CONFIG_HOME) and load the PDF library at once from several threads
// (which Mono sometimes fails with "Method has zero rva"): they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Inputs made on the fly in a temp folder: PDFs, Word documents, images; and pdftotext for reading text back.</summary>
public class Files : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "legalpdf_" + Guid.NewGuid().ToString("N"));
    public Files() { Directory.CreateDirectory(Dir); }
    public string this[string name] => Path.Combine(Dir, name);
    public void Dispose() { try { Directory.Delete(Dir, true); } catch (IOException) { } }

    /// <summary>A PDF with one page per text; with a photo, each page also gets a noisy JPEG (for compress/split).</summary>
    public string Pdf(string name, bool photo, params string[] pages)
    {
        var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
        using (var fs = File.Create(this[name]))
        {
            PdfWriter.GetInstance(doc, fs);
            doc.Open();
            foreach (var text in pages)
            {
                doc.Add(new iTextSharp.text.Paragraph(text));
                if (photo) doc.Add(iTextSharp.text.Image.GetInstance(Jpeg(600, 600)));
                doc.NewPage();
            }
            doc.Close();
        }
        return this[name];
    }

    public static byte[] Jpeg(int w, int h)
    {
        var rnd = new Random(1);
        using (var bmp = new Bitmap(w, h))
        {
            for (int x = 0; x < w; x++) for (int y = 0; y < h; y++) bmp.SetPixel(x, y, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
            var ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Jpeg);
            return ms.ToArray();
        }
    }

    /// <summary>A .docx whose body is the given WordprocessingML; Field() gives a merge field.</summary>
    public string Docx(string name, string body)
    {
        const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";
        using (var zip = ZipFile.Open(this[name], ZipArchiveMode.Create))
        {
            void Put(string n, string s) { using (var w = new StreamWriter(zip.CreateEntry(n).Open(), new UTF8Encoding(false))) w.Write(s); }
            Put("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
            Put("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
            Put("word/document.xml", $"<w:document {W}><w:body>{body}<w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\"/><w:pgMar w:top=\"1440\" w:right=\"1440\" w:bottom=\"1440\" w:left=\"1440\"/></w:sectPr></w:body></w:document>");
        }
        return this[name];
    }

    public static string Field(string name) => $"<w:fldSimple w:instr=\" MERGEFIELD {name} \"><w:r><w:t>«{name}»</w:t></w:r></w:fldSimple>";
    public static string P(string content) => $"<w:p>{content}</w:p>";
    public static string Row(params string[] cells) => "<w:tr>" + string.Concat(Array.ConvertAll(cells, c => $"<w:tc><w:p>{c}</w:p></w:tc>")) + "</w:tr>";
    public static string Table(params string[] rows) => "<w:tbl><w:tblPr><w:tblW w:w=\"9000\" w:type=\"dxa\"/></w:tblPr>" + string.Concat(rows) + "</w:tbl>";

    /// <summary>Text of a PDF (poppler's pdftotext), or of a .docx (its document.xml text runs).</summary>
    public static string Text(string file)
    {
        if (file.EndsWith(".docx"))
            using (var zip = ZipFile.OpenRead(file))
            using (var r = new StreamReader(zip.GetEntry("word/document.xml").Open()))
                return System.Xml.Linq.XDocument.Parse(r.ReadToEnd()).Root.Value;
        var p = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{file}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
        var s = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return System.Text.RegularExpressions.Regex.Replace(s, "[\u202A-\u202E\u200E\u200F]", "");
    }

    public static int Pages(string pdf) => new PdfReader(pdf).NumberOfPages;
}
