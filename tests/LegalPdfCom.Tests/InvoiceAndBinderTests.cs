using System;
using System.Drawing;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using LegalPdf.Core;
using LegalPdf.Helper;
using LegalPdf.Model;
using LegalPdfCom;
using Newtonsoft.Json;
using Xunit;
using static Files;

public class InvoiceAndBinderTests : IDisposable
{
    readonly Files f = new Files();
    readonly Braberio b = new Braberio();
    public void Dispose() => f.Dispose();

    string InvoiceJson()
    {
        var template = f.Docx("invoice.docx",
            P(Field("Image:LogoImageWideBase64")) +
            P("<w:r><w:t xml:space=\"preserve\">חשבונית </w:t></w:r>" + Field("InvoiceNumber") + "<w:r><w:t xml:space=\"preserve\"> ל</w:t></w:r>" + Field("CustomerName")) +
            Table(Row("<w:r><w:t>תיאור</w:t></w:r>", "<w:r><w:t>כמות</w:t></w:r>", "<w:r><w:t>סכום</w:t></w:r>"),
                  Row(Field("TableStart:Lines") + Field("Description"), Field("Quantity"), Field("Total") + Field("TableEnd:Lines"))) +
            P("") + Table(Row(Field("TLLABEL"), Field("TLTOTAL"))) + P(""));
        var logo = new MemoryStream();
        using (var bmp = new Bitmap(300, 60)) bmp.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
        return JsonConvert.SerializeObject(new InvoiceModel
        {
            TemplateFilePath = template, InvoiceNumber = "2024-17", CustomerName = "ישראל ישראלי", VatPercent = 17,
            LogoImageWideBase64 = Convert.ToBase64String(logo.ToArray()), PrintColor1 = "2255aa", PrintTableHeaderApply = true,
            Lines = { new InvoiceLine { Description = "ייעוץ משפטי", Quantity = "2", Price = "500" }, new InvoiceLine { Description = "כתב תביעה", Quantity = "1", Price = "250" } },
            DigitalDetails = { SignerName = "עו\"ד כהן", SignCertificateContentBase64 = b.CreateSignerCertificate("עו\"ד כהן", DateTime.Now.AddYears(1)) },
        });
    }

    [Fact]
    public void Invoice_from_word_template_pdf_image_sign_preview()
    {
        var json = InvoiceJson();
        var pdf = b.InvoiceSaveAsPdf(json, f["inv.pdf"]);
        var text = Text(pdf);
        Assert.Contains("2024-17", text);
        Assert.Contains("ישראל ישראלי", text);
        Assert.Contains("כתב תביעה", text);
        Assert.Contains("1,462.50", text);   // (2 x 500 + 250) + 17%
        Assert.DoesNotContain("TableStart", text);
        var reader = new PdfReader(pdf);
        Assert.Contains(Enumerable.Range(1, reader.XrefSize - 1).Select(reader.GetPdfObject).OfType<PdfDictionary>(), d => PdfName.Image.Equals(d.Get(PdfName.Subtype)));

        var png = b.InvoiceSaveAsImage(json, f["inv.png"], 400);
        using (var img = Image.FromFile(png)) Assert.Equal(400, img.Height);

        var signed = new PdfReader(b.InvoiceSign(json, f["signed.pdf"])).AcroFields;
        Assert.True(signed.VerifySignature(signed.GetSignatureNames().Cast<string>().Single()).Verify());

        // with accessibility the signer image carries its alternate text and the file is tagged, still signed
        var model = JsonConvert.DeserializeObject<InvoiceModel>(json);
        model.optionAddAccessibility = true;
        model.DigitalDetails.SignerImageBase64 = model.LogoImageWideBase64;
        var tagged = new PdfReader(b.InvoiceSign(JsonConvert.SerializeObject(model), f["tagged.pdf"]));
        Assert.Contains("/Alt", System.Text.Encoding.ASCII.GetString(tagged.GetPageContent(tagged.NumberOfPages)));
        Assert.NotNull(tagged.Catalog.Get(PdfName.Structtreeroot));
        Assert.True(tagged.AcroFields.VerifySignature(tagged.AcroFields.GetSignatureNames().Cast<string>().Single()).Verify());

        // the preview opens the PDF through the desktop's opener (xdg-open), here a stand-in that notes the file
        var opener = new DesktopOpener(f.Dir);
        using (opener) b.InvoicePreviewPdf(json);
        for (int i = 0; i < 50 && !File.Exists(opener.Log); i++) System.Threading.Thread.Sleep(100);
        Assert.Contains("1,462.50", Text(File.ReadAllText(opener.Log).Trim()));
    }

    static string Run(string exe, string args)
    {
        using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
        { var o = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return p.ExitCode == 0 ? o : null; }
    }

    [Fact]
    public void Invoice_print_to_file_printer()
    {
        // a CUPS queue "FilePrinter" (cups-pdf) writes what is printed as PDF into ~/PDF; cupsd is started here if it is not running
        System.Diagnostics.Process cupsd = null;
        if (Run("lpstat", "-r")?.Contains("scheduler is running") != true) { cupsd = System.Diagnostics.Process.Start("cupsd", "-f"); System.Threading.Thread.Sleep(1500); }
        bool added = Run("lpstat", "-p FilePrinter") == null && Run("lpadmin", "-p FilePrinter -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd") != null;
        var outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        var before = Directory.Exists(outDir) ? Directory.GetFiles(outDir) : new string[0];
        try
        {
            Assert.True(b.InvoicePrint(InvoiceJson(), false, "FilePrinter"));
            for (int i = 0; i < 100 && (!Directory.Exists(outDir) || Directory.GetFiles(outDir).Length == before.Length); i++) System.Threading.Thread.Sleep(100);
            var printed = Directory.GetFiles(outDir).Except(before).Single();
            // cups-pdf writes the file while the job runs: wait for its end
            for (int i = 0; i < 100 && !System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(printed)).TrimEnd().EndsWith("%%EOF"); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(1, Pages(printed));
            // the invoice is printed as a page image (no text layer for pdftotext) that fills the A4 page 1:1: 96 ppi across
            // and down (a blank page lists no image; one drawn into the margins is shrunk and squeezed, 127x116 ppi)
            var image = Run("pdfimages", $"-list \"{printed}\"").Split('\n')[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "96", "96" }, image.Skip(12).Take(2));
            File.Delete(printed);
        }
        finally
        {
            if (added) Run("lpadmin", "-x FilePrinter");
            if (cupsd != null) { cupsd.Kill(); cupsd.WaitForExit(); }
        }
    }

    [Fact]
    public void Hebrew_numbering_reaches_99()
    {
        Assert.Equal("צט", NumeratorHelper.IndexToNumerator(LSBinder.NumeratorTypeEnum.HE_LETTERS, 99));
    }

    [Fact]
    public void Binder_editing_through_LSController()
    {
        var root = f["binders"];
        Directory.CreateDirectory(root);
        var c = new LSController();
        c.NewBinder(root);
        c.AddFile(f.Pdf("claim.pdf", false, "claim 1", "claim 2"), "כתב תביעה", true);
        c.AddFile(f.Pdf("app1.pdf", false, "a1", "a2", "a3"), "הסכם", false);
        c.AddFile(f.Docx("app2.docx", P("<w:r><w:t>app2</w:t></w:r>")), "קבלה", false);
        var k = c.data.Docs.Select(d => d.Key).ToArray();
        Assert.Equal(new[] { "", "1", "2" }, c.data.Docs.Select(d => d.Numerator));
        // the pages folder holds page images "n.bmp" of the document last shown (here up to the 3 pages of the agreement)
        Assert.Equal(3, Directory.GetFiles(Path.Combine(c.data.RootFolder, "pages"), "*.bmp").Length);

        // a reloaded binder goes on working in its pages folder
        var r = new LSController();
        r.LoadBinder(root, c.data.Id);
        r.AddFile(f.Pdf("app3.pdf", false, "a4"), "אישור", false);
        r.SetBinderNumeratorType(LSBinder.NumeratorTypeEnum.HE_LETTERS);
        Assert.Equal(new[] { "", "א", "ב", "ג" }, r.data.Docs.Select(d => d.Numerator));

        r.MoveDocBefore(k[2], k[1]);
        r.MoveDocAfter(k[1], r.data.Docs.Last().Key);
        Assert.Equal(new[] { k[0], k[2] }, r.data.Docs.Take(2).Select(d => d.Key));
        Assert.Equal(k[1], r.data.Docs.Last().Key);

        // a document made main moves behind the last main one and leaves the appendix numbering
        r.SetDocIsMain(k[1], true);
        Assert.Equal(new[] { k[0], k[1] }, r.data.Docs.Take(2).Select(d => d.Key));
        Assert.Equal(new[] { "א", "ב" }, r.data.Docs.Skip(2).Select(d => d.Numerator));
        r.SetDocIsMain(k[1], false);
        Assert.Equal(k[1], r.data.Docs.Last().Key);
        Assert.Equal("ג", r.data.Docs.Last().Numerator);

        r.MovePages(k[1], k[0], "2-3", 0);
        var main = r.data.Docs[0];
        Assert.Equal(new[] { k[0], k[1], k[1], k[0] }, main.Pages.Select(p => p.SourceKey));
        Assert.Equal(new[] { 1, 2, 3, 4 }, main.Pages.Select(p => p.PageIndex));
        Assert.Equal(new[] { true, false, false }, r.data.Docs.Last().Pages.Select(p => p.IsVisible));
        Assert.Equal(4, Directory.GetFiles(Path.Combine(r.data.RootFolder, "pages"), "*.bmp").Length);
        r.CopyPages(k[0], k[0], "3", 3, true);
        r.RemovePages(k[0], "1");
        Assert.Equal(new[] { 2, 3, 2, 3 }, main.Pages.Select(p => p.PageIndexInSource));
        r.SetPagesVisibilty(k[0], "1-2", false);
        r.SetDocTitle(k[0], "תביעה מתוקנת");
        r.SetDocIsVisible(k[2], false);

        var again = new LSController();
        again.LoadBinder(root, c.data.Id);
        Assert.Equal(JsonConvert.SerializeObject(r.data), JsonConvert.SerializeObject(again.data));
        Assert.Equal("תביעה מתוקנת", again.data.Docs[0].Title);
        Assert.False(again.data.Docs.Single(d => d.Key == k[2]).IsVisible);
    }
}
