using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LegalPdf.Helper;
using LegalPdf.Model;
using Newtonsoft.Json;

namespace LegalPdf.Core
{
    public class LSController
    {
        // Holds release version
        public static string Version = "2202";

        // Used in binder folder
        private const string FILE_DATA = ".dat";
        private const string FILE_RAW = "_";
        private const string FILE_PDF = "$.pdf";
        private const string FILE_LIVE = "$$.pdf";

        // Local variables
        private string PAGES_FOLDER;

        /// <summary>
        /// Pointer for data
        /// </summary>
        public LSBinder data;



        /// <summary>
        /// Create new temporal binder in <i>location</i>
        /// </summary>
        public void NewBinder(string location)
        {
            // Create dats
            data = new LSBinder();
            data.Docs = new List<LSDoc>();
            // The timestamp prefix plus a GUID also names the binder folder, so binders sort by
            // creation time.
            data.Id = DateTime.Now.ToString("yyyyMMddHHmmss") + CreateUUID();
            data.RootFolder = Path.Combine(location, data.Id);

            PAGES_FOLDER = Path.Combine(data.RootFolder, "pages");

            // Create directory
            if (!Directory.Exists(data.RootFolder))
                Directory.CreateDirectory(data.RootFolder);

            // Create pages directory
            if (!Directory.Exists(PAGES_FOLDER))
                Directory.CreateDirectory(PAGES_FOLDER);

            // The empty binder is written at once, so LoadBinder can open it by Id.
            SaveData();
        }

        /// <summary>
        /// Load temporal binder on <i>location</i> by <i>projectId</i>
        /// </summary>
        public void LoadBinder(string location, string projectId)
        {
            LoadData(location, projectId);
            PAGES_FOLDER = Path.Combine(data.RootFolder, "pages");
        }

        /// <summary>
        /// Append new file source to working data
        /// </summary>
        /// <returns>Document folder</returns>
        public string AddFile(string sourceFileName, string title, bool isMain)
        {
            // Create variable values
            string a = CreateUUID();
            string extension = Path.GetExtension(sourceFileName);

            // Create path of files
            string doc_folder = Path.Combine(data.RootFolder, a);
            string raw_path = Path.Combine(doc_folder, FILE_RAW + extension);
            string live_path = Path.Combine(doc_folder, FILE_LIVE);
            string printed_path = Path.Combine(doc_folder, FILE_PDF);

            // Copy resource to working folder
            Directory.CreateDirectory(doc_folder);
            File.Copy(sourceFileName, raw_path);

            // Convert tp PDF
            PdfFusion pportal = new PdfFusion();
            // The raw copy keeps the source extension, which the conversion can use to pick the
            // input format.
            pportal.ConvertFileToPdf(raw_path, printed_path);

            // Convert PDF to images
            int converted = pportal.ConvertPdfToImagePagesParallel(printed_path, PAGES_FOLDER, 5, 128, "bmp");

            // Copy to lived path for data recognize
            File.Copy(printed_path, live_path);

            // Create document model
            LSDoc d = new LSDoc();
            d.Key = a;
            d.IsVisible = true;
            d.IsMain = isMain;
            d.Title = title;
            // Index is 1-based and the new document is appended at the end, so it gets Count + 1.
            d.Index = data.Docs.Count + 1;
            // This placeholder is replaced by ReNumerateAppendumDocs when the document is not
            // main.
            d.Numerator = "";
            d.Pages = InitDocPages(a, converted);

            // Append document
            data.Docs.Add(d);
            // The new document is appended at the end and already has the next Index, so no
            // reindex is needed before numbering.
            ReNumerateAppendumDocs();
            SaveData();

            return doc_folder;
        }

        /// <summary>
        /// Move document we found by <i>key</i> in collection before another doc with <i>beforeKey</i> key
        /// </summary>
        public void MoveDocBefore(string key, string beforeKey)
        {
            if (key == beforeKey)
                return;

            LSDoc doc = data.Docs.Find(d => d.Key == key);
            data.Docs.Remove(doc);
            // The moved document is removed first, so insertAt is the position in the list without
            // it. Inserting there puts it directly in front of beforeKey.
            int insertAt = data.Docs.FindIndex(d => d.Key == beforeKey);

            data.Docs.Insert(insertAt, doc);

            ReIndexDocs();
            ReNumerateAppendumDocs();
            SaveData();
        }

        /// <summary>
        /// Move document we found by <i>key</i> in collection after another doc with <i>afterKey</i> key
        /// </summary>
        public void MoveDocAfter(string key, string afterKey)
        {
            if (key == afterKey)
                return;

            LSDoc doc = data.Docs.Find(d => d.Key == key);
            data.Docs.Remove(doc);
            // When afterKey is the last document, insertAt equals Count and Insert cannot be used,
            // so the document is appended instead.
            int insertAt = data.Docs.FindIndex(d => d.Key == afterKey) + 1;

            // We must check position
            if (insertAt >= data.Docs.Count)
                data.Docs.Add(doc);
            else
                data.Docs.Insert(insertAt, doc);

            ReIndexDocs();
            ReNumerateAppendumDocs();
            SaveData();
        }

        /// <summary>
        /// Move pages from source
        /// </summary>
        public void MovePages(string sourceKey, string targetKey, string sourcePagesIndex, int afterTargetPageIndex)
        {
            // Move pages to target
            CopyPages(sourceKey, targetKey, sourcePagesIndex, afterTargetPageIndex, false);

            // CopyPages with saveOnFinish false does not reindex, so the original pages still
            // carry the PageIndex values named in sourcePagesIndex. RemovePages can then find and
            // drop them, while the new copies keep their place. For another document the source
            // pages are only hidden, not removed, so the source keeps its page count.
            if (sourceKey == targetKey)
                RemovePages(sourceKey, sourcePagesIndex);
            else
                SetPagesVisibilty(sourceKey, sourcePagesIndex, false);

            // Reindex, save to file and update json model
            LSDoc targetDoc = data.Docs.Find(d => d.Key == targetKey);
            // When source and target are the same document, RemovePages has already reindexed it,
            // and this pass gives the same result.
            ReIndexPages(targetDoc.Pages);
            SaveData();

            if (sourceKey == targetKey)
                ReCreateDocPagesThumnbnail(sourceKey);

            // Refresh doc pages
            if (sourceKey != targetKey)
                ReCreateDocPagesThumnbnail(targetKey);

        }

        /// <summary>
        /// Copy pages from source 
        /// </summary>
        public void CopyPages(string sourceKey, string targetKey, string sourcePagesIndex, int afterTargetPageIndex, bool saveOnFinish)
        {
            // Parse pages index
            int[] indexesToCopy = NumeratorHelper.ParseRange(sourcePagesIndex, false, true);

            // Select pages in source & order it
            List<LSDocPage> sourcePages = data.Docs.Find(d => d.Key == sourceKey).Pages.Where(p => indexesToCopy.Contains(p.PageIndex)).OrderBy(p => p.PageIndex).ToList();

            // Get target document
            LSDoc targetDoc = data.Docs.Find(d => d.Key == targetKey);

            // Copy pages
            int startIndex = afterTargetPageIndex + 1;
            // Copies go into consecutive list positions starting at afterTargetPageIndex + 1, in
            // ascending source PageIndex order. For example, afterTargetPageIndex 2 with two pages
            // inserts them at list positions 3 and 4.
            foreach (LSDocPage p in sourcePages)
            {
                LSDocPage t = new LSDocPage();
                t.IsVisible = true;
                // The copy keeps the source document key and source page number, so it still
                // refers to the original file's page rather than to its position in the target.
                t.SourceKey = p.SourceKey;
                t.PageIndexInSource = p.PageIndexInSource;
                targetDoc.Pages.Insert(startIndex++, t);
            }

            // Admin reindex activity
            if (saveOnFinish)
            {
                // Reindex
                ReIndexPages(targetDoc.Pages);

                // Save data
                SaveData();

                // Refresh doc pages
                ReCreateDocPagesThumnbnail(targetKey);
            }
        }

        /// <summary>
        /// Remove pages from source 
        /// </summary>
        public void RemovePages(string docKey, string pageIndexes)
        {
            // Parse pages index
            int[] indexesToRemove = NumeratorHelper.ParseRange(pageIndexes, false, true);

            // Find document
            LSDoc doc = data.Docs.Find(d => d.Key == docKey);

            // Remove pages from collection
            foreach (int index in indexesToRemove)
            {
                // The values in indexesToRemove are PageIndex values, not list positions. Each one
                // is looked up again because every RemoveAt shifts the positions of the pages
                // after it. PageIndex values stay unchanged until ReIndexPages runs below.
                int getIndex = doc.Pages.FindIndex(p => p.PageIndex == index);
                doc.Pages.RemoveAt(getIndex);
            }

            // Reindex
            ReIndexPages(doc.Pages);

            // Save data
            SaveData();

            // Refresh doc pages
            ReCreateDocPagesThumnbnail(docKey);
        }

        /// <summary>
        /// Change visibility state "eye open" value for each pages
        /// </summary>
        public void SetPagesVisibilty(string docKey, string pageIndexes, bool value)
        {
            // Parse pages index
            int[] indexes = NumeratorHelper.ParseRange(pageIndexes, false, true);

            // Find document by key & set visibility state
            List<LSDocPage> pages = data.Docs.Find(d => d.Key == docKey).Pages.Where(p => indexes.Contains(p.PageIndex)).ToList();
            foreach (LSDocPage p in pages)
                p.IsVisible = value;

            // Save data
            SaveData();
        }

        /// <summary>
        /// Change title value
        /// </summary>
        public void SetDocTitle(string docKey, string value)
        {
            LSDoc doc = data.Docs.Find(d => d.Key == docKey);
            doc.Title = value;

            // Save data
            SaveData();
        }

        /// <summary>
        /// Change document "IsMain" state
        /// </summary>
        public void SetDocIsMain(string docKey, bool value)
        {
            LSDoc doc = data.Docs.Find(d => d.Key == docKey);

            // Update value if different state
            if (doc.IsMain != value)
            {
                // The last main document is looked up before the state changes, so it is never the document itself.
                LSDoc lastMain = FindLastDocMain();
                // Update state
                doc.IsMain = value;

                if (value)
                {
                    // Move to main
                    // With no main document, the new main one goes to the front, before the
                    // document whose Index is 1. This relies on Index running 1..Count.
                    if (lastMain == null)
                        MoveDocBefore(doc.Key, FindDocByIndex(1).Key);
                    else
                        MoveDocAfter(doc.Key, lastMain.Key);
                }
                else
                {
                    // Move to bottom list
                    MoveDocAfter(doc.Key, FindDocByIndex(data.Docs.Count).Key);
                }
                // A move onto its own place returns early, so the numbering is renewed here.
                ReNumerateAppendumDocs();
            }

            // Save data
            SaveData();
        }

        public void SetDocIsVisible(string docKey, bool value)
        {
            data.Docs.Find(d => d.Key == docKey).IsVisible = value;

            // Save data
            SaveData();
        }

        public void SetBinderNumeratorType(LSBinder.NumeratorTypeEnum numeratorType)
        {
            data.NumeratorType = numeratorType;
            ReNumerateAppendumDocs();

            // Save data
            SaveData();
        }





        #region "Utilities"
        // Find document by index 
        private LSDoc FindDocByIndex(int index)
        {
            return data.Docs.Where(d => d.Index == index).FirstOrDefault();
        }
        // Find last document in main documents pool 
        private LSDoc FindLastDocMain()
        {
            return data.Docs.Where(d => d.IsMain).OrderByDescending(d => d.Index).FirstOrDefault();
        }

        // ReSequense pages index
        private void ReIndexPages(List<LSDocPage> pages)
        {
            // PageIndex is the 1-based position in the list and must be recomputed after any
            // insert or removal.
            int i = 1;
            foreach (LSDocPage p in pages)
                p.PageIndex = i++;
        }
        // ReSequense index and index in source doc
        private void ReIndexDocs()
        {
            // Index is the 1-based position in data.Docs. FindDocByIndex and the numbering depend
            // on it.
            int i = 1;
            foreach (LSDoc d in data.Docs)
                d.Index = i++;
        }
        // ReNumber index of appendixes and evidences
        private void ReNumerateAppendumDocs()
        {
            int i = 1;
            // Call this after ReIndexDocs, since the ordering here reads Index.
            List<LSDoc> docs = data.Docs.Where(d => !d.IsMain).OrderBy(d => d.Index).ToList();
            foreach (LSDoc doc in docs)
                data.Docs.Find(d => d.Key == doc.Key).Numerator = NumeratorHelper.IndexToNumerator(data.NumeratorType, i++);
        }
        // Re create document pages thumnbnail
        private void ReCreateDocPagesThumnbnail(string docKey)
        {
            LSDoc doc = data.Docs.Find(d => d.Key == docKey);
            // The whole pages folder is emptied, so after this call it holds thumbnails of docKey
            // only.
            FileHelper.ClearFolder(PAGES_FOLDER, false);

            PdfFusion handler = new PdfFusion();
            handler.ExportToThumbnails(doc, data.RootFolder, PAGES_FOLDER);
        }
        // Init pages
        private List<LSDocPage> InitDocPages(string docKey, int count)
        {
            List<LSDocPage> l = new List<LSDocPage>(count);
            for (int i = 1; i <= count; i++)
            {
                LSDocPage p = new LSDocPage();
                p.PageIndex = i;
                p.PageIndexInSource = i;
                p.SourceKey = docKey;
                p.IsVisible = true;
                l.Add(p);
            }

            return l;
        }



        // Create unique identifier
        private string CreateUUID()
        {
            // This gives 32 uppercase hex characters, used as document keys and folder names.
            return Guid.NewGuid().ToString().Replace("-", string.Empty).ToUpper();
        }
        #endregion "Utilities"

        #region "Data"
        // Save data
        private void SaveData()
        {
            // CreateText truncates the file, so every save rewrites the whole binder state.
            using (StreamWriter file = File.CreateText(Path.Combine(data.RootFolder, FILE_DATA)))
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(file, data);
            }
        }

        // Load data
        private void LoadData(string location, string binderId)
        {
            using (StreamReader file = File.OpenText(Path.Combine(location, binderId, FILE_DATA)))
            {
                JsonSerializer serializer = new JsonSerializer();
                data = (LSBinder)serializer.Deserialize(file, typeof(LSBinder));
            }
        }
        #endregion "Data"
    }
}
