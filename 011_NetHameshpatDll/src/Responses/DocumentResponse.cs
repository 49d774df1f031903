/*
 * Holds a document reply (metadata, envelopes and error fields), looks up a document type label in
 * a database table, and writes envelopes to disk. Each envelope's base64 content is decoded into a
 * file named from its origin name and extension. GetTargetPath places that file under a chosen
 * folder and reduces the name to a plain file name inside that folder. An envelope with no content
 * yields a .txt notice instead of the document.
 */
using System;
using System.Collections.Generic;
using Stubs.OleDb;
using System.IO;

namespace NetHameshpatDll.Responses
{
    public class DocumentResponse
    {
        public int DocumentID;
        public string DocumentDesc;
        public int DocumentType;
        public DateTime IncludedDate;
        public string ApplicantName;
        public string FileURL;
        public bool isAttachment;
        public List<Document_Envelope> DocumentList = new List<Document_Envelope>();
        public string ErrorID;
        public string ErrorDescription = string.Empty;
        public DocumentResponse()
        {
            ErrorID = null;
        }

        /// <summary>
        /// Opens its own connection on StaticVariables.conStr for each call and closes it before
        /// returning. A missing row gives a fixed Hebrew label naming the table instead of null.
        /// </summary>
        public string GetDocumentTypeByID(int documentTypeID)
        {
            OleDbConnection con = new OleDbConnection(StaticVariables.conStr);
            con.Open();
            OleDbCommand cmc = new OleDbCommand("SELECT Value1 FROM rt_DocumentType WHERE Key=?", con);
            cmc.Parameters.AddWithValue("@Key", documentTypeID);
            string returnValueString = string.Empty;
            if (cmc.ExecuteScalar() == null)
            {
                returnValueString = "סוג לא ידוע מטבלת RT_DOCUMENTTYPE";
            }
            else
            {
                // The query runs a second time here to read the value.
                returnValueString = (string)cmc.ExecuteScalar();
            }
            cmc.Dispose();
            cmc = null;
            con.Close();
            con.Dispose();
            con = null;
            return returnValueString;
        }

        public void SaveAs(List<Document_Envelope> DocumentList)
        {
            // The folder is not created here; File.Create throws DirectoryNotFoundException if
            // ImportedFiles is missing under the current directory.
            string filePath = Directory.GetCurrentDirectory() + "\\ImportedFiles";
            this.SaveAs(filePath, DocumentList);
        }

        public void SaveAs(string FilePath, List<Document_Envelope> DocumentList)
        {

            string content;
            string filename;
            byte[] ByteCont;
            for (int i = 0; i < DocumentList.Count; i++)
            {
                content = DocumentList[i].DocumentContent;
                // Origin name "brief" and extension "pdf" give brief.pdf under FilePath.
                filename = DocumentList[i].DocumentOriginName + "." + DocumentList[i].DocumentExtension;
                string fPath= GetTargetPath(FilePath, filename);
                if (!string.IsNullOrEmpty(content))
                {
                    // Content that is not valid base64 throws FormatException and ends the loop;
                    // files written for earlier envelopes stay on disk.
                    ByteCont = Convert.FromBase64String(content);
                    FileStream fs = File.Create(fPath);
                    fs.Write(ByteCont, 0, ByteCont.Length);
                    fs.Close();
                }
                else
                {
                    // The notice takes the document's place, so brief.pdf becomes brief.txt;
                    // failures writing it are ignored.
                    fPath = fPath.Replace(".pdf", ".txt");
                    try
                    {
                        File.WriteAllText(fPath, @"שים לב! בקשת המסמך החזירה קובץ אקס.מל.אל ללא מסמכים מצורפים. זוהי תקלה של אתר נט המשפט");
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }


        public string SaveAs(string FilePath, Document_Envelope Document)
        {
            string content;
            string filename;
            byte[] ByteCont;
            content = Document.DocumentContent;
            filename = Document.DocumentOriginName + "." + Document.DocumentExtension;
            // Without an origin name the extension is dropped too, and a new GUID with .pdf is
            // used.
            if (string.IsNullOrEmpty(Document.DocumentOriginName))
            {
                filename = Guid.NewGuid().ToString() + ".pdf";
            }
            FilePath = GetTargetPath(FilePath, filename);
            if (!string.IsNullOrEmpty(content))
            {
                ByteCont = Convert.FromBase64String(content);
                FileStream fs = File.Create(FilePath);
                fs.Write(ByteCont, 0, ByteCont.Length);
                fs.Close();
            }
            else
            {
                FilePath = FilePath.Replace(".pdf", ".txt");
                try
                {
                    File.WriteAllText(FilePath, @"שים לב! בקשת המסמך החזירה קובץ אקס.מל.אל ללא מסמכים מצורפים. זוהי תקלה של אתר נט המשפט");
                }
                catch (Exception)
                {

                }
            }
            // Returns the path that was targeted, which is the .txt path when content was empty,
            // even if writing it failed.
            return FilePath;
        }

        private static string GetTargetPath(string folder, string filename)
        {
            // Path.GetFileName drops any directory part, so "sub\brief.pdf" becomes brief.pdf. A
            // name of ".." still resolves to the parent folder, fails the prefix check below and
            // throws IOException.
            string target = folder + "\\" + Path.GetFileName(filename);
            string baseFull = Path.GetFullPath(folder + "\\");
            if (!Path.GetFullPath(target).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Invalid document file name: " + filename);
            }
            return target;
        }
    }
}
