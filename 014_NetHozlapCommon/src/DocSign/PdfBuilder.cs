/*
 * Builds one PDF from a main document and its annexes. BuildPlea sets the work and target folders,
 * converts the main file into the first numbered work file, clears any old target and then calls
 * CreatePdfFile. CreatePdfFile converts each annex, makes a cover page stating its page range and
 * takes the chosen pages. It then writes a table of contents into a reserved second slot, merges
 * every part with bookmarks and stamps page numbers into the target. Work file names come from one
 * counter and the DirectoryForWork set in BuildPlea. Converting non-PDF files goes through the
 * ConvertDocToPdf delegate that the caller assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;
using System.Web;

using NetHozlapCommon.Shared;

using iTextSharp.text;
using iTextSharp.text.pdf;
using NetHozlapCommon.PdfUtilities;

namespace NetHozlapCommon.DocSign
{
    public class PdfBuilder
    {
        /// <summary>
        /// Converts the file at the first path into a PDF at the second path and reports whether it
        /// succeeded.
        /// </summary>
        public delegate bool ConvertDocToPdfFuncHandler( string docFullName, string pdfFullName );

        public ConvertDocToPdfFuncHandler ConvertDocToPdf;

        public DirectoryInfo DirectoryForTargetPlea;
        public DirectoryInfo DirectoryForWork;

        /// <summary>
        /// The counter is never reset, so numbering carries on across BuildPlea calls on one
        /// instance. On a new instance the main document becomes "1.pdf".
        /// </summary>
        private int PdfWorkFileCount;



        /// <summary>
        /// Returns either the final PDF path or one of the "ERR_" codes, so callers must tell the
        /// two apart by value. Only the success path deletes the work folder.
        /// </summary>
        public string BuildPlea( PleaDoc pleaDoc )
        {
            DirectoryForWork = FileIO.GetDirectoryForTempWork();
            DirectoryForTargetPlea = FileIO.GetDirectoryForPleaDocs();

            // Validate Files
            if ( !pleaDoc.ValidateDocuments() )
            {
                return "ERR_VALIDATE";
            }

            // Convert Plea To Pdf
            pleaDoc.Plea.PdfProcessFullName = NextWorkPdfFileName();
            if ( !ConvertDoc2PdfWrapper( pleaDoc.Plea.FullName, pleaDoc.Plea.PdfProcessFullName ) )
            {
                return "ERR_CONVERT_PLEA_TO_PDF";
            }

            // Create Final PlaeaDocument
            string finalPdf = System.IO.Path.Combine( DirectoryForTargetPlea.FullName, pleaDoc.Plea.Name + ".pdf" );

            // A target that cannot be removed stops the build, because the final file is written
            // under that same name.
            if ( !FileIO.DeleteFileSafe( finalPdf ) )
            {
                return "ERR_TARGET_PDF_EXIST";
            }

            if ( !CreatePdfFile( pleaDoc, finalPdf ) )
            {
                return "ERR_CREATE_TARGET_PDF";
            }

            FileIO.DeleteFolderSafe( DirectoryForWork.FullName );

            return finalPdf;

        }

        #region Private Methods
        private bool CreatePdfFile( PleaDoc pleaDoc, string finalPdf )
        {


            PdfWrapper pdfWrapper = new PdfWrapper();

            string mergedPdf = GetMergedPdfFileName();

            // Temp File
            string workingPdf = NextWorkPdfFileName();

            // Create Nispahs Headers and convert nispah to Pdf
            string coverPageFileName = "";

            // Numbering starts after the main document's count from SelectedPdfProcessPageCount
            // plus one TOC page. Example: 5 pages give 6. An annex with 3 pages then gets its
            // cover as page 7 and the range "7 to 10", which counts the cover. pageCount ends at
            // 10, so the next cover is page 11.
            int pageCount = pleaDoc.Plea.SelectedPdfProcessPageCount();
            pageCount++; // Toc Page
            int nispahCount = 1;


            List<DocItem> documentsPageDefinitions = new List<DocItem>();
            List<string> pdfFilesToMerge = new List<string>();

            // Index 0 holds the main PDF and index 1 holds the reserved TOC file. The TOC can only
            // be written after the loop, once every annex's page range is known, but it must still
            // be merged second.
            pdfFilesToMerge.Add( pleaDoc.Plea.PdfProcessFullName );
            pdfFilesToMerge.Add( workingPdf );

            foreach ( var doc in pleaDoc.Documents )
            {

                // A null result means conversion threw, and the whole build then fails.
                doc.TempPdfFile = ConvertNispahToPdf( doc.FullName );
                if ( doc.TempPdfFile == null )
                {
                    return false;
                }

                pageCount++; // Cover Page

                int nispahTempPdfPageCount = doc.SelectedPdfTempPageCount();

                // Building Coverpage
                coverPageFileName = NextWorkPdfFileName();
                pdfWrapper.CreateCoverPageForPlea( coverPageFileName, string.Format( "נספח {0}", ( nispahCount++ ).ToString() ), doc.Name, "עמודים " + pageCount + " עד " + ( pageCount + nispahTempPdfPageCount ) );
                pdfFilesToMerge.Add( coverPageFileName );

                // Both the annex's PdfProcessFullName and the DocItem built below point at the
                // cover file, not at the annex pages.
                doc.PdfProcessFullName = coverPageFileName;

                DocItem pdi = new DocItem();
                pdi.Name = doc.Name;
                pdi.FullName = coverPageFileName;
                pdi.Pages.Add( new DocPages() );
                pdi.Pages[0].PageStart = pageCount;
                pdi.Pages[0].PageEnd = pageCount + nispahTempPdfPageCount;

                pageCount += nispahTempPdfPageCount;

                // Next Free Temp File
                workingPdf = NextWorkPdfFileName();
                // Create Selected nispah coverpage
                if ( doc.AllPages )
                {
                    // When all pages are selected, the temporary PDF is copied; otherwise only the
                    // listed pages are taken. The build stops if no page file was written.
                    if ( !ConvertDoc2PdfWrapper( doc.TempPdfFile, workingPdf ) )
                    {
                        return false;
                    }
                }
                else
                {
                    pdfWrapper.ExtractPages( doc.TempPdfFile, workingPdf, doc.PageSpanToIntArray() );
                }
                // This check covers both branches; ExtractPages returns nothing that the code
                // could test.
                if ( !File.Exists( workingPdf ) )
                {
                    return false;
                }
                pdfFilesToMerge.Add( workingPdf );

                documentsPageDefinitions.Add( pdi );

            }

            // pdfFilesToMerge[1] is the file reserved before the loop, now filled with one entry
            // per annex.
            pdfWrapper.CreateDocuemntTOC( pdfFilesToMerge[1], documentsPageDefinitions ); // Toc In Second Position

            // Merge Files
            // Plea - Toc - Doc To Concat
            List<DocItem> allPdfToMearge = new List<DocItem>();
            // Add plea to 1st position
            DocItem pleaPdf = new DocItem()
            {
                Name = pleaDoc.Plea.Name,
                FullName = pleaDoc.Plea.PdfProcessFullName,
                Pages = new List<DocPages>(){ 


                        new DocPages(){ PageStart = 1}
                }
            };

            allPdfToMearge.Add( pleaPdf );

            allPdfToMearge.AddRange( documentsPageDefinitions );

            // The file list runs main, TOC, then cover and pages for each annex. The DocItem list
            // holds the main item followed by one item per annex.
            pdfWrapper.CombineMultiplePDFsWithTocBookmarks( pdfFilesToMerge.ToArray(), mergedPdf, allPdfToMearge );

            // Reads the merged file from the work folder and writes the numbered result to
            // finalPdf. The merged file is removed later, when BuildPlea deletes the work folder.
            pdfWrapper.AddPageNumbers( mergedPdf, finalPdf,
                "",
                1, //Page number from
                true, //restart at every document
                "", //disclaimer
                "www.pleadocs.example",
                PdfWrapper.FolioPosition.BottomLeft,
                PdfWrapper.FolioType.Numeric,
                "david",
                PdfWrapper.FolioFace.Roman,
                10,
                null
                );

            return true;
        }

        /// <summary>
        /// Each call raises the shared counter. After the main document takes "1.pdf",
        /// GetMergedPdfFileName uses 2, so the TOC slot becomes "3.pdf".
        /// </summary>
        private string NextWorkPdfFileName()
        {
            PdfWorkFileCount++;

            return Path.Combine( DirectoryForWork.FullName, PdfWorkFileCount.ToString() + ".pdf" );
        }

        /// <summary>
        /// Raises the counter like NextWorkPdfFileName, but always returns "finalMerge.pdf" in the
        /// work folder.
        /// </summary>
        private string GetMergedPdfFileName()
        {
            PdfWorkFileCount++;

            return Path.Combine( DirectoryForWork.FullName, "finalMerge.pdf" );
        }

        /// <summary>
        /// Returns a PDF path for an annex. PDFs and unconverted types come back under their
        /// original path; if conversion throws, an error is logged and null is returned.
        /// </summary>
        private string ConvertNispahToPdf( string docFullName )
        {
            try
            {
                if ( Path.GetExtension( docFullName ).ToLower() == ".pdf" )
                {
                    return docFullName;
                }

                // Images and Word files get a new temp name under a "Temp" subfolder of the work
                // folder.
                string pdfFullName = FileIO.GetTempFileInDirectory( Path.Combine( DirectoryForWork.FullName, "Temp" ), "pdf" );

                if ( FileIO.IsFileTypeImage( docFullName ) )
                {
                    PdfWrapper pdfWrapper = new PdfWrapper();
                    pdfWrapper.ConvertImageToPdf( docFullName, pdfFullName );

                    return pdfFullName;
                }

                // ConvertDocToPdf is called here without a null check, so a Word file with no
                // converter set throws and null is returned.
                if ( FileIO.IsFileTypeWordDocument( docFullName ) && ConvertDocToPdf( docFullName, pdfFullName ) )
                {
                    return pdfFullName;
                }

                // Text Files and others
            }
            catch ( Exception ex )
            {
                Helper.ErrLog( ex );
                return null;
            }

            return docFullName;
        }

        /// <summary>
        /// PDFs are just copied to the target name. Other types need ConvertDocToPdf; with no
        /// delegate set, the result is false rather than an exception.
        /// </summary>
        private bool ConvertDoc2PdfWrapper( string docFullName, string pdfFullName )
        {
            if ( Path.GetExtension( docFullName ).ToLower() == ".pdf" )
            {
                return FileIO.CopyFileSafe( docFullName, pdfFullName );
            }

            if ( ConvertDocToPdf == null )
            {
                return false;
            }

            return ConvertDocToPdf( docFullName, pdfFullName );
        }

        #endregion Private Methods
    }
}
