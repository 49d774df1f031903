/*
 * Drives Word through late-bound COM automation, calling members by name with InvokeMember on a
 * Word.Application object. It either saves a document as PDF or relinks a mail-merge document to
 * another data source and saves it. Each method starts its own Word instance and does its work in
 * one try block. It then quits Word in a separate try, so the instance is closed even when the
 * work fails. A failure in either step sets a flag and is rethrown afterwards as a plain Exception
 * naming the input file, so the original exception does not propagate.
 */
using System;
using System.Reflection;

namespace LegalPdf.Helper
{
    public class WordAppHelper
    {
        /// <summary>
        /// Convert a Word document to PDF through Word automation
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        public static void ConvertDocToPdf(string input, string output)
        {
            bool isFileCorrupt = false;
            object app = null;
            try
            {
                // Paths are held as object because InvokeMember passes its arguments as an object
                // array.
                object objWaitBack = input;
                object objToSave = output;
                object saveFormat = 17; // pdf

                app = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application");
                object objDocuments = app.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, app, null);
                object objDocument = objDocuments.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, objDocuments, new object[] { objWaitBack });
                objDocument.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, objDocument, new object[] { objToSave, saveFormat });
            }
            catch (Exception ex)
            {
                isFileCorrupt = true;
            }
            try
            {
                // Quit(false) closes Word without saving pending changes. It runs even after a
                // failed conversion because app is assigned as soon as Word starts, and it is
                // skipped only if Word never started.
                if (app != null) app.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, app, new object[] { false });
            }
            catch (Exception ex)
            {
                isFileCorrupt = true;
            }
            // The flag is checked only after Quit, so Word is shut down before the error surfaces.
            if (isFileCorrupt)
                throw new Exception("Error converting " + input);
        }
        /// <summary>
        /// Link Temporary Word Document to Another DataSource
        /// (Change the Order of the Document etc)
        /// </summary>
        /// <param name="input"></param>
        /// <param name="dataSourceFile"></param>
        public static void LinkToDataSource(string input, string dataSourceFile)
        {
            bool isFileCorrupt = false;
            object app = null;
            try
            {
                object objSource = input;
                object LinkToSource = 0;
                app = Microsoft.VisualBasic.Interaction.CreateObject("Word.Application");
                object objDocuments = app.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, app, null);
                object objDocument = objDocuments.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, objDocuments, new object[] { objSource });
                object MailMerge = objDocument.GetType().InvokeMember("MailMerge", BindingFlags.GetProperty, null, objDocument, null);
                // Only the data source file and LinkToSource are passed, so Word's defaults apply
                // to the remaining OpenDataSource parameters.
                MailMerge.GetType().InvokeMember("OpenDataSource", BindingFlags.InvokeMethod, null, MailMerge, new object[] { dataSourceFile, LinkToSource });
                // Save writes the new data source link back into the input file itself.
                objDocument.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objDocument, null);
            }
            catch (Exception ex)
            {
                // The message is printed to the console before the generic exception replaces it;
                // ConvertDocToPdf does not print it.
                Console.WriteLine(ex.Message);
                isFileCorrupt = true;
            }
            try
            {
                if (app != null) app.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, app, new object[] { false });
            }
            catch (Exception ex)
            {
                isFileCorrupt = true;
            }
            if (isFileCorrupt)
                throw new Exception("Error LinkToDataSource " + input);
        }
    }
}
