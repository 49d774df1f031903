using System;
using System.IO;
using System.Linq;
using ObroRix;
using Xunit;

public class ToolsTests : IDisposable
{
    // The tools work in folders beside ObroRix.ViewModel.dll, as the program's own code does.
    static readonly string app = Path.GetDirectoryName(typeof(PdfTasks).Assembly.Location);
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "obrorix-" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose()
    {
        Directory.Delete(dir, true);
        foreach (var d in new[] { "PdfFormsIN", "PdfFormsOUT", "InArchive", "OutBuffer" })
            FileIO.DeleteFolderSafe(Path.Combine(app, d));
    }

    [Fact]
    public void CreatePdfDictionary_writes_each_field_name_into_it_and_PrintPdfFields_lists_them()
    {
        Directory.CreateDirectory(Path.Combine(app, "PdfFormsIN"));
        PdfTasksTests.Template(Path.Combine(app, "PdfFormsIN", "200.pdf"), new[] { "T1", "A2" }, "C1");
        PdfFormFiller.CreatePdfDictionary();
        var drawn = PdfTasksTests.Streams(Path.Combine(app, "PdfFormsOUT", "200.pdf"));
        Assert.Contains("(T1)", drawn);
        Assert.Contains("(A2)", drawn);

        var o = Console.Out;
        var w = new StringWriter();
        Console.SetOut(w);
        try { PdfFormFiller.PrintPdfFields(); } finally { Console.SetOut(o); }
        Assert.Equal(new[] { "A2 - TextField", "C1 - CheckBox - Export Value: Yes", "T1 - TextField" },
            w.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(l => l));
    }

    [Fact]
    public void FileIO_work_folders_copy_move_and_delete_safely()
    {
        Assert.Equal(Path.Combine(app, "InArchive", DateTime.Today.ToString("yyyy")), FileIO.GetWorkDirectory(FileIO.WorkingDirecory.InArchive));
        Assert.True(Directory.Exists(Path.Combine(app, "InArchive", DateTime.Today.ToString("yyyy"))));
        string a = Path.Combine(dir, "a.pdf"), b = Path.Combine(dir, "b.pdf");
        File.WriteAllText(a, "new");
        File.WriteAllText(b, "old");
        Assert.True(FileIO.CopyFileSafe(a, b));
        Assert.Equal("new", File.ReadAllText(b));
        Assert.False(FileIO.CopyFileSafe(Path.Combine(dir, "none.pdf"), b));

        var target = new DirectoryInfo(FileIO.GetWorkDirectory(FileIO.WorkingDirecory.OutBuffer));
        File.WriteAllText(Path.Combine(target.FullName, "a.pdf"), "stale");
        Assert.True(FileIO.MoveFileSafe(new FileInfo(a), target));
        Assert.Equal("new", File.ReadAllText(Path.Combine(target.FullName, "a.pdf")));
        FileIO.MoveFiles(new DirectoryInfo(dir), target);
        Assert.Empty(Directory.GetFiles(dir));
        Assert.Equal(new[] { "a.pdf", "b.pdf" }, FileIO.GetSortedFileList(target).ConvertAll(Path.GetFileName));

        Assert.True(FileIO.DeleteFileSafe(Path.Combine(target.FullName, "a.pdf")));
        Assert.True(FileIO.DeleteFileSafe(Path.Combine(target.FullName, "a.pdf")));
        Assert.True(FileIO.DeleteFolderSafe(target.FullName));
        Assert.False(Directory.Exists(target.FullName));
    }
}
