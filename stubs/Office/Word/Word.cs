// Stand-in for Word's COM automation (Microsoft.Office.Interop.Word, ProgID "Word.Application"): opens documents with
// DocumentFormat.OpenXml, converts through LibreOffice headless (soffice), and keeps a mail-merge data source link.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    [ComVisible(true), ProgId("Word.Application")]
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public bool Visible { get; set; }
        public void Quit(object SaveChanges) { }
        // 014 WordExtender: the last opened document, the window view settings, and document comparison (not offered here).
        public Document ActiveDocument => Documents.Active;
        public Window ActiveWindow { get; } = new Window();
        public Document CompareDocuments(Document OriginalDocument, Document RevisedDocument, WdCompareDestination Destination, WdGranularity Granularity, bool CompareFormatting, bool CompareCaseChanges, bool CompareWhitespace, bool CompareTables, bool CompareHeaders, bool CompareFootnotes, bool CompareTextboxes, bool CompareFields, bool CompareComments, bool CompareMoves, string RevisedAuthor, bool IgnoreAllComparisonWarnings) => throw new NotSupportedException("The Word stand-in does not compare documents.");
    }

    public class Documents
    {
        internal Document Active;
        public Document Open(object FileName) => Active = new Document((string)FileName);
        public Document Open(ref object FileName) => Open(FileName);
        public Document OpenNoRepairDialog(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform) => Open(FileName);
    }

    public class Document : _Document
    {
        readonly string path;
        internal Document(string path) { this.path = Path.GetFullPath(path); }
        public string FullName => path;
        public string Name => Path.GetFileName(path);
        public void Activate() { }
        public MailMerge MailMerge => new MailMerge(this);

        /// <summary>FileFormat 17 (wdFormatPDF) writes a PDF; other formats copy the document.</summary>
        public void SaveAs(object FileName, object FileFormat)
        {
            string target = Path.GetFullPath((string)FileName);
            if (Convert.ToInt32(FileFormat) != 17) { File.Copy(path, target, true); return; }
            var dir = Path.Combine(Path.GetTempPath(), "wordstub_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var psi = new ProcessStartInfo("soffice", $"-env:UserInstallation=file://{Path.GetTempPath()}lo_word_{Process.GetCurrentProcess().Id} --headless --norestore --convert-to pdf --outdir \"{dir}\" \"{path}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (var p = Process.Start(psi)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
                File.Copy(Directory.GetFiles(dir, "*.pdf").Single(), target, true);
            }
            finally { Directory.Delete(dir, true); }
        }

        public void Save() { }
        public void Close(object SaveChanges = null) { }
        void _Document.Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Close(SaveChanges);
        /// <summary>014 PdfWrapper: PDF export, the same conversion as SaveAs with wdFormatPDF.</summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport = false, WdExportOptimizeFor OptimizeFor = 0, WdExportRange Range = 0, int From = 1, int To = 1, WdExportItem Item = 0, bool IncludeDocProps = false, bool KeepIRM = true, WdExportCreateBookmarks CreateBookmarks = 0, bool DocStructureTags = true, bool BitmapMissingFonts = true, bool UseISO19005_1 = false, object FixedFormatExtClassPtr = null) => SaveAs(OutputFileName, 17);
    }

    public class MailMerge
    {
        readonly Document doc;
        internal MailMerge(Document d) { doc = d; }

        /// <summary>Links the document (.docx/.dotx) to a data source file (w:mailMerge with an external mailMergeSource relationship).</summary>
        public void OpenDataSource(string Name, object Format)
        {
            using (var w = WordprocessingDocument.Open(doc.FullName, true))
            {
                var sp = w.MainDocumentPart.DocumentSettingsPart ?? w.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
                if (sp.Settings == null) sp.Settings = new W.Settings();
                sp.Settings.RemoveAllChildren<W.MailMerge>();
                foreach (var r in sp.ExternalRelationships.ToList()) sp.DeleteExternalRelationship(r);
                var rel = sp.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/mailMergeSource", new Uri(Path.GetFullPath(Name)));
                sp.Settings.Append(new W.MailMerge(
                    new W.MainDocumentType { Val = W.MailMergeDocumentValues.FormLetter },
                    new W.DataType { Val = W.MailMergeDataValues.TextFile },
                    new W.Query { Val = "SELECT * FROM " + Path.GetFullPath(Name) },
                    new W.DataSourceReference { Id = rel.Id }));
            }
        }
    }
    public interface _Document { void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument); }
    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0, wdExportOptimizeForOnScreen = 1 }
    public enum WdExportRange { wdExportAllDocument = 0, wdExportSelection = 1, wdExportCurrentPage = 2, wdExportFromTo = 3 }
    public enum WdExportItem { wdExportDocumentContent = 0, wdExportDocumentWithMarkup = 7 }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0, wdExportCreateHeadingBookmarks = 1, wdExportCreateWordBookmarks = 2 }
    public class Window { public View View { get; } = new View(); public WdShowSourceDocuments ShowSourceDocuments { get; set; } }
    public class View { public WdSpecialPane SplitSpecial { get; set; } }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatPDF = 17, wdFormatXMLDocument = 12 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
    public enum WdCompareDestination { wdCompareDestinationOriginal = 0, wdCompareDestinationRevised = 1, wdCompareDestinationNew = 2 }
    public enum WdGranularity { wdGranularityCharLevel = 0, wdGranularityWordLevel = 1 }
    public enum WdSpecialPane { wdPaneNone = 0, wdPaneRevisions = 23 }
    public enum WdShowSourceDocuments { wdShowSourceDocumentsNone = 0, wdShowSourceDocumentsOriginal = 1, wdShowSourceDocumentsRevised = 2, wdShowSourceDocumentsBoth = 3 }
}
