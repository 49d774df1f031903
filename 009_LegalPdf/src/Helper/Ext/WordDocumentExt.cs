using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf;

namespace LegalPdf.Helper.Ext
{
    public static class WordDocumentExt
    {
        /// <summary>The extension form of WordHelper.ConvertDocToPdfDocument.</summary>
        public static PdfDocument ConvertDocToPdfDocument(this WordDocument document)
        {
            return WordHelper.ConvertDocToPdfDocument(document);
        }
    }
}
