/*
 * Entry points over PdfController. They fill a template into a target file and print the field
 * definitions of template 200. They also write a labelled copy of every template in PdfFormsIN
 * into PdfFormsOUT, with each field showing its own name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ObroRix
{
    public class PdfFormFiller
    {
        public static void main()
        {

        }

        public static void Test()
        {
        }

        public static void FillFields(string srcFile, string trgFile, Dictionary<string,string> fields, bool allowEdit = false)
        {
            byte[] bts = PdfController.GeneratePDF(srcFile, fields, allowEdit);
            String directoryName = System.IO.Path.GetDirectoryName(trgFile);
            // A bare file name has an empty folder part and is written to the current folder.
            if (!String.IsNullOrEmpty(directoryName) && !System.IO.Directory.Exists(directoryName))
            {
                System.IO.Directory.CreateDirectory(directoryName);
            }
            PdfController.WritePdfFile(bts, trgFile);
        }

        public static void PrintPdfFields()
        {
            // Reads PdfFormsIN/200.pdf and prints one line per field.
            IList<string> fields = PdfController.GetFormFieldDefinition(Locals.getPdfInFileFullName("200"));
            foreach (string key in fields)
            {
                Console.WriteLine(key);
            }
        }

        public static void CreatePdfDictionary()
        {
            DirectoryInfo dir = new DirectoryInfo(Locals.PathIn);
            foreach (FileInfo file in dir.GetFiles())
            {

                string fullSourcePath = file.FullName;
                string fullTargetPath = Locals.getPdfOutFullName(fullSourcePath);
                FileIO.CreateDirecotrySafe( Path.GetDirectoryName(fullTargetPath));
                // Values start empty. A clone is walked below so that each field can be set to its
                // own name, because changing the live dictionary while enumerating it would throw.
                Dictionary<string, string> fields = PdfController.GetFormFieldNames(fullSourcePath);
                //fill pdf in with existing field names, in order to see where they are positioned
                foreach (var field in (Locals.Clone(fields) as Dictionary<string, string>))
                    fields[field.Key] = field.Key;

                byte[] bts = PdfController.GeneratePDF(fullSourcePath, fields);
                // Any earlier output is deleted before the new file is written.
                FileIO.DeleteFileSafe(fullTargetPath);
                PdfController.WritePdfFile(bts, fullTargetPath);
            }
        }

        /// <summary>
        /// pdfName is given without its extension.
        /// </summary>
        public static string GetPdfFileFullName(string pdfName)
        {
            return Locals.getPdfInFileFullName(pdfName);
        }
    }
}
