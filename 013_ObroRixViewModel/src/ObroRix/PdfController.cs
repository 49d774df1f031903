/*
 * Uses iTextSharp to read a PDF template's AcroForm fields and list their names, or their names
 * with types. It also fills chosen text and check-box fields and returns the new PDF as bytes,
 * flattened unless editing is allowed. Each method opens its own PdfReader on the path and closes
 * it before returning, and WritePdfFile saves such bytes to disk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using iTextSharp.text;
using iTextSharp.text.pdf;
namespace ObroRix
{
    class PdfController
    {

        /// <summary>
        /// Keys are the field names that iTextSharp reports; values start empty so they can be
        /// filled later.
        /// </summary>
        public static Dictionary<string, string> GetFormFieldNames(string pdfPath)
        {
            Dictionary<string, string> retList = new Dictionary<string, string>();
            PdfReader reader = new PdfReader(pdfPath);

            foreach (var k in reader.AcroFields.Fields)
            {
                retList.Add(k.Key.ToString(), string.Empty);
            }
            reader.Close();
            return retList;
        }

        public static List<string> GetFormFieldDefinition(string pdfPath)
        {
            List<string> retList = new List<string>();
            PdfReader reader = new PdfReader(pdfPath);

            iTextSharp.text.pdf.AcroFields af = reader.AcroFields;

            foreach (var f in af.Fields)
            {
                ObroRix.Model.PDFFieldType fieldType = ObroRix.Model.PDFFieldType.GetPDFFieldType(af.GetFieldType(f.Key.ToString()));
                // Check boxes also show the value they export when ticked, read by GetExportValue.
                if (fieldType is Model.PDFCheckBoxFieldType)
                    retList.Add(string.Format("{0} - {1} - Export Value: {2}", f.Key, fieldType, GetExportValue(f.Value as iTextSharp.text.pdf.AcroFields.Item)));
                else
                    retList.Add(string.Format("{0} - {1}", f.Key, fieldType));
            }
            reader.Close();
            return retList;
        }


        public static byte[] GeneratePDF(string pdfPath, Dictionary<string, string> formFieldMap, bool allowEdit = false)
        {
            MemoryStream ms = new MemoryStream();
            PdfReader reader = new PdfReader(pdfPath);
            PdfStamper stamper = new PdfStamper(reader, ms);
            AcroFields af = stamper.AcroFields;

            //get text fields

            foreach (string fieldName in formFieldMap.Keys)
            {


                // Text size is set to 10 for every mapped field before its type is checked.
                af.SetFieldProperty(fieldName, "textsize", 10f, null);

                ObroRix.Model.PDFFieldType fieldType = ObroRix.Model.PDFFieldType.GetPDFFieldType(af.GetFieldType(fieldName));

                // Types are matched exactly: only text and check-box fields receive a value, and
                // other field types keep theirs.
                if (fieldType.GetType() == typeof(Model.PDFTextFieldType))
                {
                    af.SetField(fieldName, formFieldMap[fieldName]);

                }
                else if (fieldType.GetType() == typeof(Model.PDFCheckBoxFieldType))
                {
                    af.SetField(fieldName, formFieldMap[fieldName]);
                }
            }

            // Flattening is applied when the stamper closes, so it must be set before Close;
            // ToArray still works on the closed MemoryStream.
            stamper.FormFlattening = !allowEdit;
            stamper.Close();
            reader.Close();

            return ms.ToArray();
        }

        /// <summary>
        /// Reads the first widget of the field and takes the first appearance state under /AP /N
        /// that is not Off, so states Off and Yes give "Yes". Substring(1) drops the leading slash
        /// of the name. If there is no such state, the current /AS state is used, and otherwise an
        /// empty string is returned.
        /// </summary>
        public static string GetExportValue(iTextSharp.text.pdf.AcroFields.Item item)
        {
            PdfDictionary valueItem = item.GetValue(0);

            PdfDictionary pdfDicitonary = valueItem.GetAsDict(PdfName.Ap);
            if (pdfDicitonary != null)
            {
                PdfDictionary normalDict = pdfDicitonary.GetAsDict(PdfName.N);
                if (normalDict != null)
                {
                    foreach (PdfName n in normalDict.Keys)
                    {
                        if (!PdfName.OFF.Equals(n))
                            return n.ToString().Substring(1);
                    }
                }
            }

            PdfName pdfName = valueItem.GetAsName(PdfName.As);
            if (pdfName != null)
            {
                return pdfName.ToString().Substring(1);
            }
        
            return string.Empty;
        }


        public static void WritePdfFile(byte[] contents, String pdfFileName)
        {
            try
            {
                // FileMode.Create replaces an existing file. Errors are rethrown as a plain
                // Exception with the file name added to the message.
                using (FileStream fs = new FileStream(pdfFileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(contents, 0, contents.Length);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + " " + pdfFileName);
            }
        }

        public static void WritePdfFile(MemoryStream ms, String pdfFileName)
        {
            // The stream is closed after writing, so the caller must not use it again.
            WritePdfFile(ms.ToArray(), pdfFileName);
            ms.Close();
        }
    }
}
