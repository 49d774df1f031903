/*
 * Drives a Word automation instance kept in the static WordApp field, which every method here
 * shares. Its methods save the active document, save it as .docx or export it to PDF under a file
 * name not yet taken, and compare it with a file on disk. Most of them act on
 * WordApp.ActiveDocument, so WordApp must be set and a document open before they are called.
 * SaveDocAsPdf puts its own Word instance in WordApp for the duration and restores the shared one
 * afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.DocSign
{
    public class WordExtender
    {
        /// <summary>
        /// Only read by the PDF export error path, where the exact value "2007" triggers the no-PDF
        /// message.
        /// </summary>
        public static string WordVersion = "";

        public static Microsoft.Office.Interop.Word.Application WordApp;
        /// <summary>
        /// Returns true only when Save succeeds and the document's full name then has a directory
        /// part. Any exception thrown inside the try yields false.
        /// </summary>
        public static bool AutoSaveActiveDocument()
        {
            string fullPath = System.IO.Path.GetDirectoryName(WordApp.ActiveDocument.FullName);
            try
            {
                WordApp.ActiveDocument.Save();
                if (string.IsNullOrEmpty(Path.GetDirectoryName(WordApp.ActiveDocument.FullName)))
                {
                    return false;
                }
                return true;
            }
            catch (Exception exErr)
            {
              return false;
            }            
           
        }

        /// <summary>
        /// Appends _1, _2, and so on plus .docx until the name is free. For example, if Report
        /// exists, Report_1.docx is tried next. The first candidate is used as given, without an
        /// added extension.
        /// </summary>
        public static FileInfo SaveAsDocX(string targetFileName, string targetDirectory)
        {
            FileInfo docxFile = new FileInfo(Path.Combine(targetDirectory, targetFileName));
            int idx = 1;
            while (docxFile.Exists)
            { //save as new generated fileName..
                docxFile = new FileInfo(Path.Combine(targetDirectory, targetFileName + "_" + idx++ + ".docx"));
            }

            WordApp.ActiveDocument.SaveAs(FileName: docxFile.FullName,
                                        FileFormat: Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument);

            return docxFile;
        }

        public static bool SaveDocAsPdf(string docFullName, string pdfFullName)
        {
            // Kept so the finally block can restore the shared instance and tell it apart from the
            // temporary one.
            Microsoft.Office.Interop.Word.Application previousApp = WordApp;
            try
            {
                // Opens a fresh Word instance and replaces the shared WordApp, which the finally
                // block later quits before giving the shared WordApp back its earlier value.
                WordApp = new Microsoft.Office.Interop.Word.Application();
                WordApp.Documents.Open(FileName: docFullName);

                if (WordApp.ActiveDocument.FullName != docFullName)// if the datasource file (e.g xml (WhoAml) content some path then the word app might open docx as a document in the path? Pdf creating fails then
                { // probably madaf.whoami is malformed (refers to another file like xslt)
                    WordApp.Documents.Open(FileName: docFullName);

                    // Exports whatever document is active after the second open, then closes it
                    // without saving.
                    bool ok = WordMenuExportAsFixedFormat(pdfFullName);
                    WordApp.ActiveDocument.Close(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);
                    return ok;
                }
                else
                {
                    bool ok = WordMenuExportAsFixedFormat(pdfFullName);
                    return ok;
                }

            }
            catch (Exception exErr)
            {
                NetHozlapCommon.Shared.Helper.ErrLog(exErr);
                return false;
            }
            finally
            {
                // Quits only an instance created here. If the constructor threw, WordApp still
                // equals previousApp and nothing is quit.
                if (WordApp != null && !ReferenceEquals(WordApp, previousApp))
                {

                    WordApp.Quit(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges);
                }
                WordApp = previousApp;

               
            }

        }

        /// <summary>
        /// Writes into the sign-docs directory. On a clash a counter is put in front of the name:
        /// Doc.docx.pdf, then 1_Doc.docx.pdf, then 2_Doc.docx.pdf. The path is returned whether or
        /// not the export succeeded.
        /// </summary>
        public static FileInfo ExportDocToPdf()
        {
            DirectoryInfo dirDocSign = FileIO.GetDirectoryForNetHozlapSignDocs();
            string docName = WordApp.ActiveDocument.Name;

           FileInfo pdfFile = new FileInfo(Path.Combine(dirDocSign.FullName, docName + ".pdf"));
            int idx = 1;
            while (pdfFile.Exists)
            { //save as new generated fileName..
                pdfFile = new FileInfo(Path.Combine(dirDocSign.FullName, idx++ + "_" + docName + ".pdf"));
            }

            
            WordMenuExportAsFixedFormat(pdfFile.FullName);

            return pdfFile;
           
        }


        /// <summary>
        /// Exports the whole active document as a PDF optimised for print, without bookmarks. On an
        /// exception it logs the error, shows a message if WordVersion is "2007", and returns
        /// false.
        /// </summary>
        public static bool WordMenuExportAsFixedFormat(string targetPdfFileName)
        {
            try
            {
                WordApp.ActiveDocument.ExportAsFixedFormat(targetPdfFileName,
                         Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF, false,
                         Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint,
                         Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument, 1, 1,
                         Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent, false,
                        true, Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks,
                        true, true, false);
            }
            catch (Exception exErr)
            {
                NetHozlapCommon.Shared.Helper.ErrLog(exErr);

                if (WordVersion == "2007")
                {
                    ShowNoPdfSaveAsFoundMessage();
                }

                return false;
            }
            return true;

          
        }



        /// <summary>
        /// Opens the source file and compares it with currentDoc into a new document at word
        /// granularity. It then shows the revisions pane without the source documents, closes the
        /// source without saving and activates the comparison result.
        /// </summary>
        public static void CompareDocsDiff(Microsoft.Office.Interop.Word.Document currentDoc, string srcDocFileNAme)
        {
            //this function uses the third option of "compare documents" which only shows the diffs
           
            var wordDocs = WordApp.Documents;
            
            object oOrgDocName = srcDocFileNAme;

           Microsoft.Office.Interop.Word.Document doc1 = (Microsoft.Office.Interop.Word.Document)wordDocs.Open(ref oOrgDocName);
            Microsoft.Office.Interop.Word.Document doc0 = WordApp.CompareDocuments(doc1, currentDoc,
            Microsoft.Office.Interop.Word.WdCompareDestination.wdCompareDestinationNew,
            Microsoft.Office.Interop.Word.WdGranularity.wdGranularityWordLevel, true, true, true, true, true, true, true, true, false, true, "", false);

            WordApp.ActiveWindow.View.SplitSpecial = Microsoft.Office.Interop.Word.WdSpecialPane.wdPaneRevisions;
            WordApp.ActiveWindow.ShowSourceDocuments = Microsoft.Office.Interop.Word.WdShowSourceDocuments.wdShowSourceDocumentsNone;

            doc1.Close(SaveChanges: false);
            doc0.Activate();

        }


        public static void ShowNoPdfSaveAsFoundMessage()
        {
        }
  }
}
