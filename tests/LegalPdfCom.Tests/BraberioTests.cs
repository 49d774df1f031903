using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using iTextSharp.text.pdf;
using LegalPdf.Model;
using LegalPdfCom;
using Newtonsoft.Json;
using Xunit;

public class BraberioTests : IDisposable
{
    readonly Files f = new Files();
    readonly Braberio b = new Braberio();
    public void Dispose() => f.Dispose();

    [Fact]
    public void Licence_check_stays_in_force_and_refuses()
    {
        b.Init();
        Assert.False(b.CheckLicensing());
    }

    [Fact]
    public void Page_images_thumbnails_and_one_page()
    {
        var pdf = f.Pdf("a.pdf", false, "one", "two");
        var dir = f["thumbs"];
        b.ExportPagesToThumbnails(pdf, dir);
        using (var t = Image.FromFile(Path.Combine(dir, "2.bmp"))) Assert.Equal(128, Math.Max(t.Width, t.Height));
        Assert.Equal(2, Directory.GetFiles(dir, "*.bmp").Length);
        b.ExportPdfPageToImage(pdf, 1, f["p.png"], 300);
        using (var p = Image.FromFile(f["p.png"])) Assert.Equal(300, p.Height);
    }

    [Fact]
    public void Compress_split_by_size_and_by_ranges()
    {
        var pdf = f.Pdf("photo.pdf", true, "1", "2", "3", "4", "5");
        var small = b.CompressPdf(pdf, f["small.pdf"], 20);
        Assert.True(new FileInfo(small).Length < new FileInfo(pdf).Length * 0.8);
        Assert.Equal(5, Files.Pages(small));

        var parts = b.SplitPdfDocToFiles(pdf, f["parts"], 1).Split(';');
        Assert.True(parts.Length > 1);
        Assert.Equal(5, parts.Sum(Files.Pages));
        Assert.All(parts.Where(p => Files.Pages(p) > 1), p => Assert.True(new FileInfo(p).Length <= 1024 * 1024));

        var pick = b.SplitPagesFromDocumentToSinglePdf(pdf, "1,3-4", f["pick.pdf"]);
        var text = Files.Text(pick);
        Assert.Equal(3, Files.Pages(pick));
        Assert.DoesNotContain("2", text.Replace("\f", " ").Split(new[] { ' ', '\n', '\f' }, StringSplitOptions.RemoveEmptyEntries));
    }

    static string Options(bool toc, bool dividers, bool numbers) => JsonConvert.SerializeObject(new BraberioMergeOptions
    {
        DocumentNames = new List<string> { "כתב תביעה", "חוזה שכירות", "קבלה" },
        DocumentEnumbers = new List<string> { "", "1", "2" },
        RenderTOC = toc, RenderTOCWithDocx = true, RenderPageDivider = dividers, PageDividerIsDocTitle = true,
        RenderPageNumbers = numbers, RenderPageNumberPosition = 2, ImageFitInA4Page = true,
    });

    [Fact]
    public void Merge_binder_with_toc_dividers_page_numbers_and_bookmarks()
    {
        var main = f.Pdf("main.pdf", false, "claim 1", "claim 2");
        var contract = f.Docx("contract.docx", Files.P("<w:r><w:t>contract text</w:t></w:r>"));
        var receipt = f["receipt.png"];
        using (var bmp = new Bitmap(200, 100)) bmp.Save(receipt);
        var output = b.ConvertFilesToSinglePdfWithOptions($"{main};{contract};{receipt}", f["binder.pdf"], Options(true, true, true));

        // main 2 pages, TOC 1, divider + contract, divider + receipt = 7 pages
        Assert.Equal(7, Files.Pages(output));
        var pages = Files.Text(output).Split('\f');
        Assert.Contains("תוכן עניינים", pages[2]);
        Assert.Contains("חוזה שכירות", pages[2]);
        Assert.Contains("נספח 1", pages[3]);
        Assert.Contains("contract text", pages[4]);
        Assert.Contains("נספח", pages[4]);   // the appendix header on its first page
        Assert.Contains("5/7", pages[4].Replace(" ", ""));
        // the TOC bookmarks lead to the first page of each appendix after its divider (pages 5 and 7)
        var marks = SimpleBookmark.GetBookmark(new PdfReader(output));
        Assert.Equal(new[] { "5", "7" }, marks.Select(m => m["Page"].ToString().Split(' ')[0]));

        // the plain TOC of 41 appendices takes two pages (20 entries, then 21), so the first appendix's page is 5
        var docs = Enumerable.Range(0, 42).Select(i => f.Pdf($"d{i}.pdf", false, $"doc {i}")).ToArray();
        var plain = b.ConvertFilesToSinglePdfWithOptions(string.Join(";", docs), f["toc41.pdf"], JsonConvert.SerializeObject(new BraberioMergeOptions
        {
            DocumentNames = docs.Select(Path.GetFileName).ToList(), DocumentEnumbers = docs.Select((d, i) => i.ToString()).ToList(), RenderTOC = true, RenderPageDivider = true,
        }));
        Assert.Equal(1 + 2 + 41 * 2, Files.Pages(plain));
        Assert.Equal("5", SimpleBookmark.GetBookmark(new PdfReader(plain))[2]["Page"].ToString().Split(' ')[0]);

        // a zip pack whose settings turn the TOC and the dividers off gets neither: main 2 pages + appendix 1
        using (var zip = ZipFile.Open(f["pack.zip"], ZipArchiveMode.Create))
        {
            zip.CreateEntryFromFile(main, "main.pdf");
            zip.CreateEntryFromFile(docs[0], "d0.pdf");
            using (var w = new StreamWriter(zip.CreateEntry("sourcedata.json").Open(), Encoding.GetEncoding("windows-1255")))
                w.Write(JsonConvert.SerializeObject(new Dictionary<string, string> { ["table"] = "1!@!כתב תביעה!@!!@!!@!!@!!@!main.pdf!$!2!@!חוזה!@!!@!1!@!!@!!@!d0.pdf",
                    ["renderdocviamsword"] = "false", ["addpagetoc"] = "false", ["addpagedivider"] = "false", ["renderpagenumbers"] = "false",
                    ["pagenumberpositionselect"] = "0", ["appendixheaderpositionselect"] = "0" }));
        }
        Assert.Equal(3, Files.Pages(b.ConvertFilesWithPageRangeToSinglePdfFromZipPack(f["pack.zip"], f["pack.pdf"])));
    }

    [Fact]
    public void Page_operations_a4_rotate_flip_size_count()
    {
        var letter = f["letter.pdf"];
        var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.Letter);
        using (var fs = File.Create(letter)) { PdfWriter.GetInstance(doc, fs); doc.Open(); doc.Add(new iTextSharp.text.Paragraph("x")); doc.NewPage(); doc.Add(new iTextSharp.text.Paragraph("y")); doc.Close(); }
        Assert.False(b.GetPageSizeIsA4(letter));
        var a4 = b.ConvertPdfToA4Paper(letter, f["a4.pdf"]);
        Assert.True(b.GetPageSizeIsA4(a4));
        Assert.Equal(2, b.GetPageCount(a4));
        var rotated = new PdfReader(b.RotatePdfA4(a4, f["rot.pdf"], 90));
        Assert.Equal(90, rotated.GetPageRotation(1));
        var flipped = new PdfReader(b.RotatePdfFlipVertical(a4, f["flip.pdf"], 2));
        Assert.Equal(new[] { 0, 180 }, new[] { flipped.GetPageRotation(1), flipped.GetPageRotation(2) });
    }

    [Fact]
    public void Stamp_form_fields_and_make_accessible()
    {
        var form = f.Pdf("form.pdf", false, "Name:");
        var shapes = "[{\"Name\":\"client\",\"Page\":1,\"X\":300,\"Y\":100,\"Width\":200,\"Height\":20}]";
        var stamped = b.PdfFormMergeFields(form, f["stamped.pdf"], shapes, "{\"client\":\"ישראל ישראלי\"}", "");
        Assert.Contains("ישראל ישראלי", Files.Text(stamped));

        var tagged = new PdfReader(b.MakePdfAccessibility(stamped, f["tagged.pdf"]));
        Assert.Equal(PdfBoolean.Pdftrue, tagged.Catalog.GetAsDict(PdfName.Markinfo).Get(PdfName.Marked));
        Assert.NotNull(tagged.Catalog.Get(PdfName.Structtreeroot));
        Assert.Equal("he-IL", tagged.Catalog.GetAsString(PdfName.Lang).ToString());
    }

    [Fact]
    public void Word_merge_fields_empty_rtl_doc_and_data_source()
    {
        var template = f.Docx("letter.docx", Files.P("<w:r><w:t xml:space=\"preserve\">לכבוד </w:t></w:r>" + Files.Field("לקוח_שם") + Files.Field("לקוח_תז")));
        b.WordMergeFields(template, f["out.docx"], "לקוח_שם@@לקוח_תז", "ישראל כהן@@012345678");
        Assert.Equal("לכבוד ישראל כהן012345678", Files.Text(f["out.docx"]));

        b.WordCreateEmptyDoc(f["empty.docx"]);
        using (var zip = ZipFile.OpenRead(f["empty.docx"]))
        {
            string Part(string n) { using (var r = new StreamReader(zip.GetEntry(n).Open())) return r.ReadToEnd(); }
            Assert.Contains("w:w=\"11906\"", Part("word/document.xml"));
            var styles = Part(zip.Entries.First(e => e.FullName.Contains("styles")).FullName);
            Assert.Contains("<w:bidi", styles);
            Assert.Contains("David", styles);
        }

        File.WriteAllText(f["clients.csv"], "name,id\nכהן,1\n");
        b.WordMergeAttachDataSource(f["empty.docx"], f["clients.csv"]);
        using (var zip = ZipFile.OpenRead(f["empty.docx"]))
        using (var r = new StreamReader(zip.GetEntry("word/_rels/settings.xml.rels").Open()))
            Assert.Contains("clients.csv", r.ReadToEnd());
    }

    [Fact]
    public void Signer_certificate_created_and_validated()
    {
        var cert = b.CreateSignerCertificate("עו\"ד בדיקה", DateTime.Now.AddYears(1));
        Assert.True(b.ValidateSignerCertificate(cert));
        Assert.True(new X509Certificate2(Convert.FromBase64String(cert), (string)null).Subject.Contains("בדיקה"));
        Assert.ThrowsAny<Exception>(() => b.ValidateSignerCertificate(Convert.ToBase64String(Encoding.UTF8.GetBytes("not a certificate"))));
    }

    [Fact]
    public void Sign_pdf_gov_and_net_formats_with_store_certificate()
    {
        // the lawyer's card certificate goes, with its key, into a Mono store in a temp config folder, as with certmgr
        var config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", f["config"]);
        try
        {
            SigningCertificate.AddToStore(f.Dir);

            var pdf = f.Pdf("plea.pdf", false, "plea");
            var signed = b.SignFileAsGovILFormat(pdf, f["gov.pdf"], "012345678");
            var fields = new PdfReader(signed).AcroFields;
            var name = fields.GetSignatureNames().Cast<string>().Single();
            Assert.True(fields.VerifySignature(name).Verify());

            var xmlFile = b.SignFileAsNetFormat(pdf, f["net.xml"], "012345678");
            var xd = new XmlDocument();
            xd.Load(xmlFile);
            var signedXml = new SignedXml(xd);
            signedXml.LoadXml((XmlElement)xd.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            Assert.True(signedXml.CheckSignature());
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(pdf)), xd.GetElementsByTagName("DocumentContent")[0].InnerText);
        }
        finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config); }
    }

    [Fact]
    public void Image_convert_and_resize_keep_aspect()
    {
        using (var bmp = new Bitmap(400, 200)) bmp.Save(f["in.bmp"], System.Drawing.Imaging.ImageFormat.Bmp);
        var png = b.ImageConvert(f["in.bmp"], f["out.png"]);
        using (var i = Image.FromFile(png)) Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, i.RawFormat.Guid);
        var small = b.ImageResizeKeepAspect(png, f["small.png"], 100, 100);
        using (var i = Image.FromFile(small)) Assert.Equal(new Size(100, 50), i.Size);
        // with no limit on either side the size is kept
        using (var i = Image.FromFile(b.ImageResizeKeepAspect(png, f["same.png"], 0, 0))) Assert.Equal(new Size(400, 200), i.Size);
    }

    [Fact]
    public void Image_without_dpi_is_taken_at_96_dpi()
    {
        // a JPEG that libgdiplus writes has no density and reads back as 0 DPI
        using (var bmp = new Bitmap(800, 400)) bmp.Save(f["nodpi.jpg"], System.Drawing.Imaging.ImageFormat.Jpeg);
        using (var i = Image.FromFile(b.ImageResizeKeepAspect(f["nodpi.jpg"], f["small.png"], 100, 100))) Assert.Equal(new Size(100, 50), i.Size);
        var page = new PdfReader(b.ConvertFilesToSinglePdfWithOptions(f["nodpi.jpg"], f["img.pdf"], "{\"ImageFitInA4Page\":false}")).GetPageSize(1);
        Assert.Equal(new[] { 600f, 300f }, new[] { page.Width, page.Height });
    }
}
