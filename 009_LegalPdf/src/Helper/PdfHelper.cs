/*
 * Builds the page furniture of a merged legal PDF with Syncfusion: a divider page at the front of
 * appendix files, a Hebrew table of contents after the first document's pages, bookmarks and link
 * annotations that point at each document, and page numbers. A list of per-document page counts,
 * with the first document at index 0, drives every page index computed here. InsertTOCPage returns
 * a TOCInsertResult, or null when no TOC is made, whose items and TOC page range are read by the
 * bookmark, page-number and divider-caption methods, so those run once the TOC pages are in place.
 * Divider captions are made in two steps: InsertTitlePage writes an XX placeholder and records its
 * rectangle, and InsertTitlePageEditTitlePageNumber later draws the real page range at that
 * rectangle's height once the merged layout is known.
 */
using LegalPdf.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using LegalPdf.Helper.Ext;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocToPDFConverter;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace LegalPdf.Helper
{
    internal class PdfHelper
    {
        /// <summary>
        /// Where RenderPageNumbersInFooter places the page number; None is drawn there the same as
        /// LeftBottom, so it does not turn numbering off.
        /// </summary>
        public enum RenderPageNumberPositionEnum
        {
            None,
            LeftBottom,
            CenterBottom,
            LeftTop,
            CenterTop
        }

        /// <summary>
        /// Positions for the appendix label drawn on the page after each divider;
        /// InsertTitlePageEditTitlePageNumber casts an option value to this type, so member order
        /// decides which value means which position, and None skips the label.
        /// </summary>
        public enum RenderAppendixHeaderPositionEnum
        {
            LeftTop,
            RightTop,
            None
        }

        /// <summary>
        /// Opens the PDF at the given path only to read its page count; the using declaration
        /// disposes the loaded document when the method returns.
        /// </summary>
        public static int GetPageCount(string input)
        {
            using var ldoc = new PdfLoadedDocument(input);
            return ldoc.Pages.Count;
        }

        /// <summary>
        /// Stamps every page with a 1-based "n / total" label, where total is the page count at the
        /// time of the call, so it belongs after all TOC and divider pages exist. Each label sits
        /// on a white box drawn first, which hides any content already under it. tocResult may be
        /// null; it only matters for a docx-built TOC.
        /// </summary>
        public static void RenderPageNumbersInFooter(PdfDocument pdfDocument, TOCInsertResult tocResult, RenderPageNumberPositionEnum position)
        {
            PdfFont font = new PdfTrueTypeFont(new Font("Arial", 11f), forceEmbed: true);
            PdfBrush blackBrush = new PdfSolidBrush(System.Drawing.Color.Black);
            PdfBrush whiteBrush = new PdfSolidBrush(System.Drawing.Color.White);

            int totalPages = pdfDocument.Pages.Count;
            int pageNumber = 1;

            //For each page in document
            foreach (PdfPage page in pdfDocument.Pages)
            {
                //Create the text
                string pageNumberText = $"{pageNumber} / {totalPages}";
                // Ceiling rounds the measured size up to whole points, so the box and text area
                // are never narrower than the text.
                float pageNumberWidth = Math.Ceiling(font.MeasureString(pageNumberText).Width).GetAsFloat();
                float pageNumberHeight = Math.Ceiling(font.MeasureString(pageNumberText).Height).GetAsFloat();

                //Decide its position
                RectangleF rect = new();
                // Bottom positions sit 25 points above the client area's bottom, top positions 10
                // points below its top; centred ones take half the spare width, e.g. a 595-wide
                // client and a 35-wide label give x = 280.
                if (position == RenderPageNumberPositionEnum.LeftBottom || position == RenderPageNumberPositionEnum.None)
                    rect = new RectangleF(20f, page.GetClientSize().Height - 25f, pageNumberWidth, pageNumberHeight);
                else if (position == RenderPageNumberPositionEnum.CenterBottom)
                    rect = new RectangleF((page.GetClientSize().Width - font.MeasureString(pageNumberText).Width) / 2, page.GetClientSize().Height - 25f, pageNumberWidth, pageNumberHeight);
                else if (position == RenderPageNumberPositionEnum.CenterTop)
                    rect = new RectangleF((page.GetClientSize().Width - font.MeasureString(pageNumberText).Width) / 2, 10f, pageNumberWidth, pageNumberHeight);
                else if (position == RenderPageNumberPositionEnum.LeftTop)
                    rect = new RectangleF(20f, 10f, pageNumberWidth, pageNumberHeight);

                //Check if moved by the TOC
                if (tocResult != null && tocResult.RenderTOCWithDocx)
                {
                    // Only bottom positions move: on the pages of a docx-built TOC the number is
                    // raised to 80 points above the bottom of the client area.
                    if (position == PdfHelper.RenderPageNumberPositionEnum.LeftBottom || position == PdfHelper.RenderPageNumberPositionEnum.CenterBottom)
                    {
                        // pageNumber is 1-based and the TOC range 0-based, so this holds for page
                        // indexes FirstTocPageIndex through FirstTocPageIndex + TotalTocPages - 1;
                        // e.g. FirstTocPageIndex 5 and TotalTocPages 2 match pageNumber 6 and 7.
                        if ((pageNumber - 1) >= tocResult.FirstTocPageIndex && pageNumber <= tocResult.FirstTocPageIndex + tocResult.TotalTocPages)
                        {
                            rect.Y = (page.GetClientSize().Height - 80f);
                        }
                    }
                }

                //Draw
                PdfGraphics graphics = page.Graphics;
                // The white fill must come before the text, or it would cover the number.
                graphics.DrawRectangle(whiteBrush, rect);
                graphics.DrawString(pageNumberText, font, blackBrush, rect);
                pageNumber++;
            }
        }

        /// <summary>
        /// Alternative numbering through a Syncfusion bottom template: the page number and page
        /// count fields are evaluated by the library for each page rather than drawn in a loop. The
        /// template width comes from page 0's client size, so the document needs at least one page
        /// before this call.
        /// </summary>
        public static void RenderPageNumbersInFooterWithSyncFusionPageTemplate(PdfDocument pdfDocument)
        {
            //Create the text
            PdfPageTemplateElement label = new PdfPageTemplateElement(new RectangleF(0, 0, pdfDocument.Pages[0].GetClientSize().Width, 50));

            // A font to draw the page number.
            PdfFont Font = new PdfTrueTypeFont(new Font("Arial", 11f), forceEmbed: true);
            PdfBrush blackBrush = new PdfSolidBrush(System.Drawing.Color.Black);

            // Create a PdfPageNumberField to represent the page number.
            PdfPageNumberField number = new PdfPageNumberField(Font, blackBrush);

            // Create a PdfPageCountField to represent the page count.
            PdfPageCountField count = new PdfPageCountField(Font, blackBrush);

            // Create a PdfCompositeField to combine the page number.
            PdfCompositeField compositeField = new PdfCompositeField(Font, blackBrush, "{0} / {1}", number, count);
            // The field takes the template's full 50-point-high area; the draw point then sets the
            // text 20 points in from its left edge.
            compositeField.Bounds = label.Bounds;

            // Draw the whole page number with page count in footer.
            compositeField.Draw(label.Graphics, new System.Drawing.PointF(20, 0));

            // Finally, add the footer template to the bottom of the template.
            pdfDocument.Template.Bottom = label;
        }

        /// <summary>
        /// Adds one top-level bookmark per item, in list order, aimed at the top-left of the page
        /// whose 0-based index is item.PageNumber. Items marked IsTocEntry also get two clickable
        /// areas on their TOC page that jump to that same page. A null list adds nothing.
        /// </summary>
        public static void InsertTOCBookmarks(PdfDocument pdfDocument, List<TOCItem> tocItems)
        {
            if (tocItems == null) return;
            //Iterated over the list of Items and insert the bookmarks
            foreach (TOCItem item in tocItems)
            {
                //Get the page of the Item
                PdfPage page = pdfDocument.Pages[item.PageNumber];
                //Insert the bookmark
                PdfBookmark bookmark = pdfDocument.Bookmarks.Add(item.Name);
                bookmark.Destination = new PdfDestination(page);
                bookmark.Destination.Location = new PointF(0, 0);
                //Check if the page is a TOC Entry
                int index = item.PageNumber;
                // For docx-built entries TocLocationRect1 and TocLocationRect2 are never set, so
                // both calls get the default rectangle in InsertLinkToPage; plain-TOC entries
                // carry the rectangles of the drawn number line and title.
                if (item.IsTocEntry && index >= 0)
                {
                    InsertLinkToPage(pdfDocument.Pages[index], pdfDocument.Pages[item.TocLocationPageNumber], item.TocLocationRect1);
                    InsertLinkToPage(pdfDocument.Pages[index], pdfDocument.Pages[item.TocLocationPageNumber], item.TocLocationRect2);
                }
            }
        }

        /// <summary>
        /// Returns null, inserting nothing, when the TOC option is off, when there are fewer than
        /// two documents so nothing follows the first, or when the document has no pages beyond the
        /// first document's count. Otherwise the TOC pages go in at index docsPageCount[0].
        /// RenderPageNumbersInFooter and InsertTitlePageEditTitlePageNumber both accept null as no
        /// TOC.
        /// </summary>
        public static TOCInsertResult InsertTOCPage(PdfDocument pdfDocument, BraberioMergeOptions options, List<int> docsPageCount)
        {
            //Check if rendering the TOC page
            if (!options.RenderTOC)
                return null;
            if (docsPageCount.Count < 2)
                return null;
            //Check if the document has no pages, in that case forget the TOC
            if (pdfDocument.Pages.Count <= docsPageCount[0])
                return null;

            //Check if rendering the TOC with Hebrew and docx page
            if (options.RenderTOCWithDocx)
                return InsertTOCPageWithDocx(pdfDocument, options, docsPageCount);
            return InsertTOCPageWithPlain(pdfDocument, options, docsPageCount);
        }

        /// <summary>
        /// Builds the TOC from the TOCDocx.docx asset by mail merge in two passes: the first merges
        /// placeholder items only to learn how many PDF pages the TOC takes, since each entry's
        /// page number depends on that count; the second merges the real numbers, and its pages are
        /// inserted at index docsPageCount[0]. On return every item's PageNumber is a 0-based page
        /// index and TocLocationPageNumber is the first TOC page.
        /// </summary>
        private static TOCInsertResult InsertTOCPageWithDocx(PdfDocument pdfDocument, BraberioMergeOptions options, List<int> docsPageCount)
        {
            int tocStartPage = docsPageCount[0];

            //Entries
            TOCInsertResult tocResult = new()
            {
                Items = [],
                FirstTocPageIndex = tocStartPage,
                TotalTocPages = 0,
                RenderTOCWithDocx = true
            };
            // Item k in the list stands for document k + 1; the first document gets no entry. Page
            // numbers are 0 here because this pass only measures length.
            for (int i = 1; i < docsPageCount.Count; i++)
                tocResult.Items.Add(new TOCItem() { Name = options.DocumentNames[i], PageNumber = 0, EnumberSection = options.DocumentEnumbers[i] });
            // "Lines" is the group name ExecuteGroup looks for in the template, so it has to match
            // the template's merge group.
            MailMergeDataTable tocItemsMergeData = new("Lines", tocResult.Items);

            //Get the TOC pages count
            using (MemoryStream stream = new(FileHelper.GetAppAssetBytes("TOCDocx.docx")))
            {
                // Load from a stream with the mail merge data
                WordDocument tocItemsDocx = new(stream);
                tocItemsDocx.MailMerge.ExecuteGroup(tocItemsMergeData);
                //PDF from docx
                PdfDocument tocItemsPdfDocument = tocItemsDocx.ConvertDocToPdfDocument();
                // The TOC length in pages, read from the converted first pass; that template copy
                // and its PDF serve only this count and are released straight after.
                tocResult.TotalTocPages = tocItemsPdfDocument.Pages.Count;
                tocItemsDocx.Close();
                tocItemsDocx.Dispose();
                tocItemsPdfDocument.Close();
                tocItemsPdfDocument.Dispose();
            }

            //Render it
            using MemoryStream stream1 = new(FileHelper.GetAppAssetBytes("TOCDocx.docx"));
            // Load from a stream with the mail merge data
            //Plus the page number
            int currentPageNumberOffset = tocResult.TotalTocPages;
            // With dividers on, each appendix starts with one divider page, so its first content
            // page is one further on.
            int pageDividerOffset = options.RenderPageDivider ? 1 : 0;
            for (int i = 0; i < tocResult.Items.Count; i++)
            {
                tocResult.Items[i].IsTocEntry = true;
                tocResult.Items[i].TocLocationPageNumber = tocStartPage; //The links sit on the first TOC page
                // 1-based number of the first page after document k + 1's divider: TOC pages, plus
                // all pages of documents 0..k, plus the divider, plus one. E.g. 1 TOC page,
                // docsPageCount [5, 4, 3] and dividers on give 1+5+1+1 = 8 for the first item,
                // then offset 6 and 6+4+1+1 = 12 for the second.
                tocResult.Items[i].PageNumber = currentPageNumberOffset + docsPageCount[i] + pageDividerOffset + 1;
                currentPageNumberOffset += docsPageCount[i];
            }
            // Merged again from the same items, now holding real page numbers, into a fresh copy
            // of the template.
            tocItemsMergeData = new MailMergeDataTable("Lines", tocResult.Items);
            WordDocument document = new(stream1);
            document.MailMerge.ExecuteGroup(tocItemsMergeData);
            // Replace text in cell as right to left
            ReplaceTextInTableColumnWithRTLContent((WTable)document.Sections[0].Tables[0], "שם הנספח", tocResult.Items);
            //Then convert
            PdfDocument tocItemsPdfDocument1 = document.ConvertDocToPdfDocument();
            document.Close();
            document.Dispose();
            //Insert at the Braberio
            int offset = tocStartPage;
            // Inserts the TOC pages one after another from index tocStartPage, keeping their order
            // and pushing every later page back by the TOC length.
            foreach (PdfPage tocPage in tocItemsPdfDocument1.Pages)
                pdfDocument.Pages.Insert(offset++, tocPage);
            tocItemsPdfDocument1.Close();
            tocItemsPdfDocument1.Dispose();
            // The merged numbers are 1-based; bookmarks and links take 0-based page indexes, as in the plain TOC.
            foreach (TOCItem item in tocResult.Items)
                item.PageNumber--;

            return tocResult;
        }

        /// <summary>
        /// For each item, replaces the first text run in the first paragraph of the matching
        /// column's cell in row r + 1, row 0 being the header, with the item's Name, marked
        /// bidirectional and given the font name and size of the run it replaced. Any exception,
        /// such as more items than table rows, is written to the console and ends the loop, leaving
        /// later rows as merged.
        /// </summary>
        private static void ReplaceTextInTableColumnWithRTLContent(WTable table, string colHeaderText, List<TOCItem> data)
        {
            try
            {
                // Default font name and font size, replaced by those of the existing text in the cell
                string fontName = "Segoe UI";
                // These sit outside the loop, so a cell with no leading text run takes the font of
                // the last replaced run, or these defaults if there was none yet.
                float fontSize = 10;
                int colIndex = FindColIndexOfColName(table, colHeaderText);
                if (colIndex < 0)
                    return;
                for (int r = 0; r < data.Count; r++)
                {
                    // Cells with no paragraph are left as they are.
                    if (table[r + 1, colIndex].Paragraphs.Count > 0)
                        {
                            WParagraph paragraph = table[r + 1, colIndex].Paragraphs[0];
                            if (paragraph.Items.Count > 0 && paragraph.Items[0] is WTextRange)
                            {
                                WTextRange txtRange = paragraph.Items[0] as WTextRange;
                                fontName = txtRange.CharacterFormat.FontName;
                                fontSize = txtRange.CharacterFormat.FontSize;
                                // Only the first run is removed; any further runs in the paragraph
                                // stay, and the new text is appended after them.
                                paragraph.Items.Remove(txtRange);
                                txtRange.Dispose();
                            }
                            WTextRange newTextRange = paragraph.AppendText(data[r].Name) as WTextRange;
                            newTextRange.CharacterFormat.Bidi = true;
                            newTextRange.CharacterFormat.FontNameBidi = fontName;
                            newTextRange.CharacterFormat.FontSizeBidi = fontSize;
                            newTextRange.CharacterFormat.BoldBidi = false;
                            newTextRange.CharacterFormat.ItalicBidi = false;
                        }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //3. Find the column index of the column name
        //Starts at 0
        private static int FindColIndexOfColName(WTable table, string colName)
        {
            try
            {
                // Compares the trimmed text of each header-row cell's first paragraph and returns
                // the first equal, 0-based index; -1 means no table, no rows, no match, or an
                // exception while reading.
                if (table == null || table.Rows.Count == 0)
                    return -1;
                WCellCollection headerRowCells = table.Rows[0].Cells;
                for (int i = 0; i < headerRowCells.Count; i++)
                {
                    if (headerRowCells[i].Paragraphs.Count > 0)
                        if (!headerRowCells[i].Paragraphs[0].Text.IsNullOrEmpty())
                            if (headerRowCells[i].Paragraphs[0].Text.Trim() == colName)
                                return i;
                }
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Draws the TOC directly onto blank pages inserted at index docsPageCount[0], in
        /// right-to-left Hebrew text. The item list begins with two plain bookmarks, the first
        /// document at page 0 and the TOC title at the first TOC page, then one linked entry per
        /// appendix holding the rectangles of its drawn text. Item page numbers are 0-based
        /// indexes; the printed captions are 1-based.
        /// </summary>
        private static TOCInsertResult InsertTOCPageWithPlain(PdfDocument pdfDocument, BraberioMergeOptions options, List<int> docsPageCount)
        {
            TOCInsertResult tocResult = new()
            {
                Items = [],
                TotalTocPages = 0
            };

            //2. Fill the TOC entries
            tocResult.Items.Add(new TOCItem() { Name = options.DocumentNames[0], PageNumber = 0 });

            //3. Add the TOC page to the braberio
            int pageIndex = docsPageCount[0];
            PdfPage tocPage1 = new();
            pdfDocument.Pages.Insert(pageIndex, tocPage1);

            //4. Render the TOC entries
            string tocName = "תוכן עניינים";
            // Entries per TOC page; both the page count formula and the page-break test below use
            // it.
            int entriesTocPageOne = 21;

            //4.1 The TOC text
            tocResult.FirstTocPageIndex = pageIndex;
            // The TOC gets one page for up to 21 document entries and one more page for each
            // further 21. For example, 22 entries in docsPageCount give (21 / 21) + 1 = 2 pages,
            // and 21 entries give (20 / 21) + 1 = 1 page. This must match the page breaks made by
            // the i % 21 check below.
            tocResult.TotalTocPages = ((docsPageCount.Count - 1) / entriesTocPageOne) + 1;
            // 0-based index of document 1's first content page: the first document, the TOC pages
            // and one more page. E.g. docsPageCount [5, 4, 3] and 1 TOC page give 7, printed as
            // page 8, then 11 for document 2 after adding 4.
            int currentPageNumber = docsPageCount[0] + tocResult.TotalTocPages + 1;

            //The title
            PdfFont headerFont = new PdfTrueTypeFont(new Font("David", 36f), forceEmbed: true);
            SizeF size = headerFont.MeasureString(tocName);
            float xPos = tocPage1.Size.Width / 2 - size.Width / 2;
            float yPos = 40;
            RectangleF rect = new(xPos, yPos, size.Width, size.Height);
            RenderTextHebrew(tocName, headerFont, PdfTextAlignment.Center, rect, tocPage1);
            // The title's bookmark points at the first TOC page; it carries no link rectangles.
            tocResult.Items.Add(new TOCItem() { Name = tocName, PageNumber = pageIndex });

            //4.2 Add TOC entries
            for (int i = 1; i < docsPageCount.Count; i++)
            {
                int tocIndex = i;
                //Check if is a new page
                if (i % entriesTocPageOne == 0)
                {
                    tocPage1 = new PdfPage();
                    // Each extra page goes right after the previous TOC page, and pageIndex then
                    // records it as the page holding the links of the entries that follow.
                    pdfDocument.Pages.Insert(++pageIndex, tocPage1);
                    yPos = 60;
                }

                //Check that the divide was enough for both, the enumber and the doc title
                if (tocIndex < options.DocumentEnumbers.Count && tocIndex < options.DocumentNames.Count)
                {
                    //4.2.1 The TOC text numbered
                    string caption = $"עמוד {currentPageNumber + 1}";
                    string enumberText = "נספח " + options.DocumentEnumbers[tocIndex];
                    // Dots pad the appendix label to 25 characters before the page caption; a
                    // label already 25 characters or longer gets no dots.
                    string tocLinkText = enumberText.PadRight(25, '.') + caption;
                    // The gap uses the height last measured, so after a wrapped, multi-line title
                    // the next entry moves down by 1.5 times that whole block; on a new page the
                    // count restarts from y = 60.
                    yPos += (size.Height * 1.5f);
                    //The enumber
                    headerFont = new PdfTrueTypeFont(new Font("David", 14f), forceEmbed: true);
                    size = headerFont.MeasureString(tocLinkText);
                    // Right-aligned with a 40-point right margin, using the measured width of the
                    // line.
                    xPos = tocPage1.Size.Width - size.Width - 40f;
                    RectangleF rectEnumber = new(xPos, yPos, size.Width, size.Height);
                    RenderTextHebrew(tocLinkText, headerFont, PdfTextAlignment.Right, rectEnumber, tocPage1);

                    //4.2.2 The Title
                    yPos += size.Height;
                    //The title
                    string titleText = options.DocumentNames[tocIndex];
                    //Check if the title is too long
                    headerFont = new PdfTrueTypeFont(new Font("David", 14f), forceEmbed: true);
                    size = headerFont.MeasureString(titleText);
                    // A title wider than the page is wrapped to the page width, and the rectangle
                    // is made one line's height times the number of lines; e.g. a title wrapped
                    // into three lines gets three times the single-line height.
                    if (size.Width > tocPage1.Size.Width)
                    {
                        //Wrap it, recreate the rect
                        int width = (int)Math.Floor(tocPage1.Size.Width);
                        titleText = PdfTextHelper.WrapText(
                            titleText,
                            width,
                            headerFont
                        );
                        size.Width = tocPage1.Size.Width;
                        size.Height *= (PdfTextHelper.CountNewLines(titleText) + 1);
                    }
                    xPos = tocPage1.Size.Width - size.Width - 40f;
                    RectangleF rectTitle = new(xPos, yPos, size.Width, size.Height);
                    RenderTextHebrew(titleText, headerFont, PdfTextAlignment.Right, rectTitle, tocPage1);

                    //4.2.3 The TOC pair
                    tocResult.Items.Add(new TOCItem()
                    {
                        IsTocEntry = true,
                        Name = titleText,
                        EnumberSection = enumberText,
                        PageNumber = currentPageNumber,
                        TocLocationPageNumber = pageIndex,
                        TocLocationRect1 = rectEnumber,
                        TocLocationRect2 = rectTitle
                    });
                }
                // Advances by this document's count from docsPageCount, whether or not its entry
                // was drawn.
                currentPageNumber += docsPageCount[tocIndex];
            }
            return tocResult;
        }

        /// <summary>
        /// Adds a link annotation to page that jumps to navigationToPage at point (10, 10) and zoom
        /// 1: the first page is the target, the second is where the clickable area goes.
        /// </summary>
        public static void InsertLinkToPage(PdfPage navigationToPage, PdfPage page, RectangleF LocationInPage)
        {
            //Set the initial location
            RectangleF bounds;
            // An empty, default rectangle means no position was recorded, so a fixed 30-point
            // square near the top-left is used instead.
            if (LocationInPage != default(RectangleF))
                bounds = LocationInPage;
            else
                bounds = new RectangleF(10, 40, 30, 30);

            //Render
            //Create document link annotation
            PdfDocumentLinkAnnotation documentLinkAnnotation = new PdfDocumentLinkAnnotation(bounds);
            documentLinkAnnotation.AnnotationFlags = PdfAnnotationFlags.NoRotate;
            documentLinkAnnotation.Text = "Document link annotation";
            documentLinkAnnotation.Color = new PdfColor(System.Drawing.Color.Navy);
            documentLinkAnnotation.Destination = new PdfDestination(navigationToPage);
            documentLinkAnnotation.Destination.Location = new Point(10, 10);
            documentLinkAnnotation.Destination.Zoom = 1;
            page.Annotations.Add(documentLinkAnnotation);
        }

        /// <summary>
        /// Writes the real page range onto each divider page once the merged document and its TOC
        /// are complete: divider i belongs to document i + 1 and sits at index TOC pages + pages of
        /// documents 0..i. When an appendix-header position is set, it also boxes and writes the
        /// divider's appendix label at the top of the page after it. Does nothing when dividers are
        /// off; any exception silently ends the pass, leaving later dividers unchanged.
        /// </summary>
        public static void InsertTitlePageEditTitlePageNumber(PdfDocument document, BraberioMergeOptions options, List<int> docsPageCount, List<TitleDividerPageItem> dividers, TOCInsertResult tocResult)
        {
            try
            {
                if (!options.RenderPageDivider)
                    return;
                PdfFont caption = new PdfTrueTypeFont(new Font("David", 36f), forceEmbed: true);
                // TOC pages come before every divider, so they start the offset; with no TOC the
                // result is null and the offset starts at 0.
                int offset = tocResult?.TotalTocPages ?? 0;
                for (int i = 0; i < docsPageCount.Count - 1; i++)
                {
                    offset += docsPageCount[i];
                    // from is the 1-based number of the page after the divider, index offset + 1;
                    // to adds the document's remaining pages. E.g. offset 6 and docsPageCount[i +
                    // 1] = 4 give from 8 and to 10; a count of 2 gives from = to = 8.
                    int from = offset + 2;
                    int to = from + (docsPageCount[i + 1] - 2);
                    TitleDividerPageItem divider = dividers[i];
                    PdfPage page = document.Pages[offset];

                    //Render the custom text
                    string pageNumberCaption = divider.PageNumberCaption;
                    // The XX placeholder from InsertTitlePage gets one number with the single-page
                    // wording when from equals to, otherwise both ends of the range.
                    if (from == to)
                        pageNumberCaption = divider.PageNumberCaption.Replace("XX", $"{from} בלבד");
                    else
                        pageNumberCaption = divider.PageNumberCaption.Replace("XX", $"{from} עד {to}");

                    SizeF size = caption.MeasureString(pageNumberCaption);
                    float pos = ((page.Size.Width - size.Width) / 2) - 10f;
                    // Centred horizontally, then 10 points left of centre, at the vertical
                    // position and height recorded for the placeholder line.
                    RectangleF rect = new(pos, divider.Rect.Y, size.Width, divider.Rect.Height);
                    RenderTextHebrew(pageNumberCaption, caption, PdfTextAlignment.Center, rect, page);

                    //Additional Add the header text
                    PdfHelper.RenderAppendixHeaderPositionEnum position = (PdfHelper.RenderAppendixHeaderPositionEnum)options.RenderAppendixHeaderPosition;
                    if (!position.Equals(RenderAppendixHeaderPositionEnum.None))
                    {
                        RectangleF appendixRect = new();
                        // Skipped when the divider is the last page, since there is no following
                        // page to label.
                        if (document.Pages.Count > offset + 1)
                        {
                            PdfPage pageNext = document.Pages[offset + 1];
                            // Line breaks are stripped, so the label measures and draws as one
                            // line.
                            string appendixCaption = divider.EnumberNumCaption.Trim().Replace("\n", "").Replace("\r", "");
                            PdfFont fontSmall = new PdfTrueTypeFont(new Font("David", 12f), forceEmbed: true);
                            SizeF sizeSmall = fontSmall.MeasureString(appendixCaption);
                            // The white box with a black border is 2 points larger on each side
                            // than the label's area and is drawn before the text so the text stays
                            // on top; horizontal positions come from the divider page's client
                            // width.
                            if (position.Equals(RenderAppendixHeaderPositionEnum.RightTop))
                            {
                                appendixRect = new RectangleF(page.GetClientSize().Width - sizeSmall.Width - 80f, 10f, sizeSmall.Width, sizeSmall.Height);
                                RenderRectangle(new RectangleF(page.GetClientSize().Width - sizeSmall.Width - 80f - 2f, 8f, sizeSmall.Width + 4f, sizeSmall.Height + 4f), new PdfSolidBrush(System.Drawing.Color.White), pageNext);
                            }
                            else if (position.Equals(RenderAppendixHeaderPositionEnum.LeftTop))
                            {
                                appendixRect = new RectangleF(80f, 10f, sizeSmall.Width, sizeSmall.Height);
                                RenderRectangle(new RectangleF(78f, 8f, sizeSmall.Width + 4f, sizeSmall.Height + 4f), new PdfSolidBrush(System.Drawing.Color.White), pageNext);
                            }
                            RenderTextHebrew(appendixCaption, fontSmall, PdfTextAlignment.Center, appendixRect, pageNext);
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Then ignore the rest of the process
            }
        }

        /// <summary>
        /// Inserts a blank page at the front of the PDF at input and, when PageDividerIsDocTitle is
        /// set, draws the appendix label, an XX page placeholder and the document title on it; Save
        /// with no target then writes back to that file. The returned item carries the placeholder
        /// rectangle and captions for InsertTitlePageEditTitlePageNumber; with
        /// PageDividerIsDocTitle off the page stays blank and an empty item is returned. Returns
        /// null without opening the file when dividers are off, for index 0, or when index has no
        /// enumber entry.
        /// </summary>
        public static TitleDividerPageItem InsertTitlePage(string input, BraberioMergeOptions options, int index)
        {
            if (!options.RenderPageDivider)
                return null;
            if (index == 0)
                return null;
            if (index >= options.DocumentEnumbers.Count)
                return null;

            //Prepare the data
            TitleDividerPageItem titleDividerPageItem = new();

            //Open the document
            PdfLoadedDocument document = new(input);
            // Inserting at 0 puts the new page before the existing first page, so it becomes the
            // divider.
            PdfPageBase page = document.Pages.Insert(0);

            //Fill the data
            if (options.PageDividerIsDocTitle)
            {
                //Create the text
                string enumberCaptionText = "נספח " + options.DocumentEnumbers[index];
                string titleCaption = $"{options.DocumentNames[index]}";
                string pageNumberCaption = "עמוד XX";

                //Render
                //The enumber
                PdfFont caption = new PdfTrueTypeFont(new Font("David", 36f), forceEmbed: true);
                SizeF size = caption.MeasureString(enumberCaptionText);
                // Each line is centred and then shifted left by a fixed amount: 50 points for the
                // label, 40 for the others.
                float pos = (page.Size.Width - size.Width) / 2 - 50;
                // Lines stack down the page: the label at twice its own height, the placeholder
                // three heights below, the title three more below; e.g. a height of 40 puts them
                // at 80, 200 and 320.
                float captionPos = size.Height * 2;
                RectangleF rectTitle = new(pos, captionPos, size.Width, size.Height);
                RenderTextHebrew(enumberCaptionText, caption, PdfTextAlignment.Center, rectTitle, (PdfPage)page);
                //The Page Number
                size = caption.MeasureString(pageNumberCaption);
                float height = size.Height;
                pos = (page.Size.Width - size.Width) / 2 - 40;
                // This rectangle is kept in the returned item, so the later page-range caption
                // lands at the same height.
                RectangleF rectPage = new(pos, captionPos + (height * 3), size.Width, size.Height);
                captionPos += (height * 3);
                RenderTextHebrew(pageNumberCaption, caption, PdfTextAlignment.Center, rectPage, (PdfPage)page);
                //The Title
                caption = new PdfTrueTypeFont(new Font("David", 36f), forceEmbed: true);
                size = caption.MeasureString(titleCaption);
                height = size.Height;
                // A title wider than the page less 80 points gets a rectangle of that width and
                // ten lines' height, leaving room for the text to wrap within the box.
                int maxWidth = (int)Math.Floor(page.Size.Width) - 80;
                if(size.Width > maxWidth)
                {
                    size.Width = maxWidth;
                    size.Height *= 10;
                }
                pos = (page.Size.Width - size.Width) / 2 - 40;
                rectTitle = new(pos, captionPos + (height * 3), size.Width, size.Height);
                RenderTextHebrew(titleCaption, caption, PdfTextAlignment.Center, rectTitle, (PdfPage)page);

                //Fill the page divider model
                titleDividerPageItem = new()
                {
                    Rect = rectPage,
                    EnumberNumCaption = enumberCaptionText,
                    TitleCaption = titleCaption,
                    PageNumberCaption = pageNumberCaption
                };
            }

            //Save the document
            document.Save();
            document.Close();

            return titleDividerPageItem;
        }

        /// <summary>
        /// Fills the rectangle with the brush and outlines it with a black pen.
        /// </summary>
        public static void RenderRectangle(RectangleF rect, PdfBrush brush, PdfPage page)
        {
            page.Graphics.DrawRectangle(PdfPens.Black, brush, rect);
        }
        /// <summary>
        /// Draws black text in the rectangle with a right-to-left string format and the given
        /// alignment, which every Hebrew caption in this class goes through.
        /// </summary>
        public static void RenderTextHebrew(string text, PdfFont font, PdfTextAlignment align, RectangleF rect, PdfPage page)
        {
            var graph = page.Graphics;
            PdfStringFormat format = new PdfStringFormat();
            format.TextDirection = PdfTextDirection.RightToLeft;
            format.Alignment = align;

            var brush = new PdfSolidBrush(System.Drawing.Color.Black);
            graph.DrawString(text, font, brush, rect, format);
        }

        /// <summary>
        /// Draws black text through a PdfTextElement laid out with the FitPage break type; unlike
        /// RenderTextHebrew it sets no right-to-left direction, and align is not applied.
        /// </summary>
        public static void RenderTextHebrewElement(string text, PdfFont font, PdfTextAlignment align, RectangleF rect, PdfPage page)
        {
            PdfTextElement element = new PdfTextElement(text);
            element.Brush = new PdfSolidBrush(System.Drawing.Color.Black);
            element.Font = font;

            PdfLayoutFormat format = new PdfLayoutFormat();
            format.Break = PdfLayoutBreakType.FitPage;
            RectangleF bounds = new RectangleF(PointF.Empty, page.Graphics.ClientSize);
            element.Draw(page, rect, format);
        }

        /// <summary>
        /// Maps a single Syncfusion font style to its System.Drawing counterpart; the switch
        /// matches exact values, so a combined style such as Bold with Italic falls to Regular.
        /// </summary>
        public static FontStyle GetFontStyle(PdfFontStyle style)
        {
            switch (style)
            {
                case PdfFontStyle.Bold: return FontStyle.Bold;
                case PdfFontStyle.Italic: return FontStyle.Italic;
                case PdfFontStyle.Regular: return FontStyle.Regular;
                case PdfFontStyle.Strikeout: return FontStyle.Strikeout;
                case PdfFontStyle.Underline: return FontStyle.Underline;
                default: return FontStyle.Regular;
            }
        }
    }
}
