using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ObroRix;
using ObroRix.ViewModel;
using Xunit;

public class PdfTasksTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obrorix-" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() => Directory.Delete(dir, true);

    /// <summary>A one-page template with the given text fields and "Yes" checkboxes.</summary>
    internal static string Template(string path, string[] texts, params string[] checks)
    {
        var doc = new Document(PageSize.A4);
        var w = PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
        doc.Open();
        doc.Add(new Paragraph("template"));
        float y = 800;
        foreach (var t in texts) { w.AddAnnotation(new TextField(w, new Rectangle(40, y - 14, 300, y), t).GetTextField()); y -= 16; }
        foreach (var c in checks) { w.AddAnnotation(new RadioCheckField(w, new Rectangle(320, y - 14, 334, y), c, "Yes").CheckField); y -= 16; }
        doc.Close();
        return path;
    }

    /// <summary>All stream contents of a PDF, to find text that flattening drew on the page.</summary>
    internal static string Streams(string pdf)
    {
        var r = new PdfReader(pdf);
        var sb = new StringBuilder();
        for (int i = 1; i < r.XrefSize; i++)
            if (r.GetPdfObject(i) is PrStream s) sb.Append(Encoding.GetEncoding(28591).GetString(PdfReader.GetStreamBytes(s)));
        r.Close();
        return sb.ToString();
    }

    static AcroFields Fields(string pdf) => new PdfReader(pdf).AcroFields;

    [Fact]
    public void CreateAndFillPdfFromObject_fills_text_yes_no_dates_code_lists_and_tables()
    {
        var src = Template(Path.Combine(dir, "300.pdf"), new[] { "T1", "T2", "T3" }, "C1", "C2", "7", "8");
        var vm = new P300 { UnitName = "Haifa", CaseNum = "12-345", DateOfMotion = new DateTime(2024, 3, 5), IsMotion56 = true };
        vm.Agents.Add(new P300.CodeAgents { AgentsID = 7, Agents = true });
        vm.Agents.Add(new P300.CodeAgents { AgentsID = 8 });
        var trg = Path.Combine(dir, "out", "300.pdf");
        Assert.Equal(trg, new PdfTasks().CreateAndFillPdfFromObject(vm, src, trg, true));
        var f = Fields(trg);
        Assert.Equal(new[] { "Haifa", "05/03/2024", "12-345", "Yes", "Yes" }, new[] { "T1", "T2", "T3", "C1", "7" }.Select(f.GetField));
        Assert.NotEqual("Yes", f.GetField("C2"));
        Assert.NotEqual("Yes", f.GetField("8"));

        // Tables: a "w" list gives <letter><row><col>, a "tableRow" object <letter><col>; flattened by default.
        var src2 = Template(Path.Combine(dir, "203_V2.pdf"), new[] { "w0101", "w0102", "e1", "e2", "T10" });
        var vm2 = new P203_V2 { TheProsecutionTotal = "999" };
        vm2.PaymentsTable.Add(new P203_V2.PaymentsNode { PaymentsDate = "01/02/2023", Total = "150" });
        vm2.TableRow1.DebtFundOrdinalNumber = 4;
        vm2.TableRow1.TypeOfFund = "Loan";
        var trg2 = new PdfTasks().CreateAndFillPdfFromObject(vm2, src2, Path.Combine(dir, "203.pdf"));
        Assert.Empty(Fields(trg2).Fields);
        var drawn = Streams(trg2);
        Assert.All(new[] { "(01/02/2023)", "(150)", "(4)", "(Loan)", "(999)" }, v => Assert.Contains(v, drawn));
    }

    [Fact]
    public void Fill_writes_doubles_and_null_strings_and_gets_past_P7_lists_and_repeated_field_names()
    {
        var src = Template(Path.Combine(dir, "t.pdf"), new[] { "T1", "T2", "T3", "T64", "A31" });
        // P7's "l" lists hold case rows, not code agents (motion 18 threw InvalidCastException).
        var p7 = new P7 { Address = "Herzl 1" };
        p7.Motion73.Cases.Add(new P7.CasesTableNode { CaseNumber = "1-2" });
        Assert.Equal("Herzl 1", Fields(new PdfTasks().CreateAndFillPdfFromObject(p7, src, Path.Combine(dir, "7.pdf"), true)).GetField("T2"));
        // A double was recursed into and never written.
        var p702 = new P702 { TotalSum = 1234.5 };
        Assert.Equal(1234.5.ToString(), Fields(new PdfTasks().CreateAndFillPdfFromObject(p702, src, Path.Combine(dir, "702.pdf"), true)).GetField("T64"));
        // A null string aborted the whole fill.
        var p300 = new P300 { UnitName = null, CaseNum = "77" };
        var f300 = Fields(new PdfTasks().CreateAndFillPdfFromObject(p300, src, Path.Combine(dir, "300.pdf"), true));
        Assert.Equal(new[] { "", "77" }, new[] { f300.GetField("T1"), f300.GetField("T3") });
        // P212's third-party phone A31 is also the predicate's A31: Dictionary.Add threw.
        var p212 = new P212();
        p212.Motion59.PhoneNumber = "050-1234567";
        Assert.Equal("050-1234567", Fields(new PdfTasks().CreateAndFillPdfFromObject(p212, src, Path.Combine(dir, "212.pdf"), true)).GetField("A31"));
        // P209's evacuation order is its checkbox C18; a target named without a folder is written to the current folder.
        var src209 = Template(Path.Combine(dir, "209.pdf"), new string[0], "C17", "C18", "C19");
        var cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;
        try { Assert.Equal("Yes", Fields(new PdfTasks().CreateAndFillPdfFromObject(new P209 { IsAMandatoryOrderEvacuation = true }, src209, "209out.pdf", true)).GetField("C18")); }
        finally { Environment.CurrentDirectory = cwd; }
    }

    [Fact]
    public void Fill_gives_each_form_value_its_own_field()
    {
        var src = Template(Path.Combine(dir, "234.pdf"), new[] { "T8", "T9" });
        var p234 = new P234 { IsMotion308 = true };
        p234.Motion308.TypeIdentification = "ID";
        p234.Motion308.NumberIdentification = "012345678";
        var f = Fields(new PdfTasks().CreateAndFillPdfFromObject(p234, src, Path.Combine(dir, "234out.pdf"), true));
        Assert.Equal(new[] { "ID", "012345678" }, new[] { "T8", "T9" }.Select(f.GetField));
        // A restriction form for motion 311 alone: the fill walked the unset motion-310 node and threw.
        var p221 = new P221 { IsMotion311 = true };
        p221.Motion311.PassportId = "12345678";
        // Passport number, issue date and expiry date all went to T6: the first one stayed, the dates were lost.
        p221.Motion311.DateOfPassport = new DateTime(2020, 1, 2);
        p221.Motion311.PassportExpiryDate = new DateTime(2030, 1, 2);
        f = Fields(new PdfTasks().CreateAndFillPdfFromObject(p221, Template(Path.Combine(dir, "221.pdf"), new[] { "T6", "T7", "T8" }), Path.Combine(dir, "221out.pdf"), true));
        Assert.Equal(new[] { "12345678", "02/01/2020", "02/01/2030" }, new[] { "T6", "T7", "T8" }.Select(f.GetField));
        // A realty loan amount kept only float's seven digits: 1234567.89 reached the form as 1234568.
        var p201 = new P201();
        p201.RealtyModel.AmountCredit = "1234567.89";
        // The 'other' registration place's description (t40) could only be "Yes" or "No".
        p201.RealtyModel.OtherDesc = "Kibbutz register";
        f = Fields(new PdfTasks().CreateAndFillPdfFromObject(p201, Template(Path.Combine(dir, "201.pdf"), new[] { "t5", "t40" }), Path.Combine(dir, "201out.pdf"), true));
        Assert.Equal(new[] { "1234567.89", "Kibbutz register" }, new[] { "t5", "t40" }.Select(f.GetField));
    }
}
