using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

// LegalPdf.Model: the data classes that the binder, the merge and the invoice code read and write.
namespace LegalPdf.Model
{
    public class LSBinder
    {
        public enum NumeratorTypeEnum { DIGITS, EN_LETTERS, HE_LETTERS }
        public string Id { get; set; }
        public string RootFolder { get; set; }
        public NumeratorTypeEnum NumeratorType { get; set; }
        public List<LSDoc> Docs { get; set; }
    }

    public class LSDoc
    {
        public string Key { get; set; }
        public bool IsVisible { get; set; }
        public bool IsMain { get; set; }
        public string Title { get; set; }
        public int Index { get; set; }
        public string Numerator { get; set; }
        public List<LSDocPage> Pages { get; set; }
    }

    public class LSDocPage
    {
        public int PageIndex { get; set; }
        public int PageIndexInSource { get; set; }
        public string SourceKey { get; set; }
        public bool IsVisible { get; set; }
    }

    public class BraberioMergeOptions
    {
        public List<string> DocumentEnumbers { get; set; } = new List<string>();
        public List<string> DocumentNames { get; set; } = new List<string>();
        public bool ImageFitInA4Page { get; set; }
        public bool RenderDocViaMsWord { get; set; }
        public bool PageDividerIsDocTitle { get; set; }
        public bool RenderPageDivider { get; set; }
        public bool RenderPageNumbers { get; set; }
        public bool RenderTOC { get; set; }
        public bool RenderTOCWithDocx { get; set; }
        public int RenderPageNumberPosition { get; set; }
        public int RenderAppendixHeaderPosition { get; set; }
    }

    /// <summary>One TOC row; its string properties are the merge fields of TOCDocx.docx (group "Lines").</summary>
    public class TOCItem
    {
        public string Name { get; set; }
        public string EnumberSection { get; set; }
        public int PageNumber { get; set; }
        public bool IsTocEntry { get; set; }
        public int TocLocationPageNumber { get; set; }
        public RectangleF TocLocationRect1 { get; set; }
        public RectangleF TocLocationRect2 { get; set; }
    }

    public class TOCInsertResult
    {
        public List<TOCItem> Items { get; set; }
        public int FirstTocPageIndex { get; set; }
        public int TotalTocPages { get; set; }
        public bool RenderTOCWithDocx { get; set; }
    }

    public class TitleDividerPageItem
    {
        public RectangleF Rect { get; set; }
        public string EnumberNumCaption { get; set; }
        public string TitleCaption { get; set; }
        public string PageNumberCaption { get; set; }
    }

    public class InvoiceDigitalDetails
    {
        public string SignerName { get; set; }
        public string SignerLocation { get; set; }
        public string SignerDetails { get; set; }
        public string SignCertificateContentBase64 { get; set; }
        public string SignCertificateBase64 { get; set; }
        public string SignCertificateFileCer { get; set; }
        public string SignerImageBase64 { get; set; }
        public string SignerImageFileName { get; set; }
    }

    /// <summary>Totals of the lines table; every string property is a merge field.</summary>
    public class InvoiceLinesTotal
    {
        public string TLLABEL { get; set; }
        public string TLSUM { get; set; }
        public string TLVAT { get; set; }
        public string TLTOTAL { get; set; }
    }

    public class InvoiceLine
    {
        public string Description { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string Total { get; set; }
    }

    public class InvoicePayment
    {
        public string PayType { get; set; }
        public string PayDate { get; set; }
        public string PayDetails { get; set; }
        public string PaySum { get; set; }
    }

    public class InvoiceBilling
    {
        public string BillDate { get; set; }
        public string BillDescription { get; set; }
        public string BillHours { get; set; }
        public string BillSum { get; set; }
    }

    /// <summary>An invoice; every string property is a merge field of the Word template.</summary>
    public class InvoiceModel
    {
        public string TemplateId { get; set; }
        public string TemplateFilePath { get; set; }
        public string TemplateContent { get; set; }
        public string PrinterName { get; set; }
        public bool PrinterShowDialog { get; set; }
        public bool optionAddAccessibility { get; set; }

        public string InvoiceNumber { get; set; }
        public string InvoiceDate { get; set; }
        public string InvoiceTitle { get; set; }
        public string CompanyName { get; set; }
        public string CompanyDetails { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDetails { get; set; }
        public string Notes { get; set; }
        public string LabelTotalPay { get; set; }
        public string TotalPay { get; set; }
        public string LogoImageWideBase64 { get; set; }
        public string LogoImageFooterBase64 { get; set; }
        public double VatPercent { get; set; }

        public string PrintColor1 { get; set; }
        public string PrintColor2 { get; set; }
        public bool PrintBackColorApply { get; set; }
        public bool PrintTableHeaderApply { get; set; }
        public bool PrintTableTotalLabelBGApply { get; set; }
        public bool PrintTableTotalLabelFontBGApply { get; set; }
        public bool PrintTableTotalLabelFontApply { get; set; }
        public bool PrintTableBorderBottomApply { get; set; }
        public bool PrintTableWhiteBackground { get; set; }
        public bool PrintTableAlternateColors { get; set; }

        public InvoiceDigitalDetails DigitalDetails { get; set; } = new InvoiceDigitalDetails();
        public List<InvoiceLine> Lines { get; set; } = new List<InvoiceLine>();
        public List<InvoicePayment> Payments { get; set; } = new List<InvoicePayment>();
        public List<InvoiceBilling> Billings { get; set; } = new List<InvoiceBilling>();
        public InvoiceLinesTotal LinesTotal { get; set; } = new InvoiceLinesTotal();

        /// <summary>Derived fields: the line totals and the sums of the lines and payments.</summary>
        public void UpdateFields()
        {
            double Num(string s) => double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;
            foreach (var l in Lines.Where(l => string.IsNullOrEmpty(l.Total)))
                l.Total = (Num(l.Quantity) * Num(l.Price)).ToString("N2");
            double sum = Lines.Sum(l => Num(l.Total.Replace(",", "")));
            double vat = Math.Round(sum * VatPercent / 100, 2);
            LinesTotal.TLLABEL = LinesTotal.TLLABEL ?? "סה\"כ";
            LinesTotal.TLSUM = sum.ToString("N2");
            LinesTotal.TLVAT = vat.ToString("N2");
            LinesTotal.TLTOTAL = (sum + vat).ToString("N2");
            TotalPay = Payments.Sum(p => Num((p.PaySum ?? "").Replace(",", ""))).ToString("N2");
        }
    }
}
