using System.Collections.Generic;
using System.IO;
using LegalPdf.Model;

namespace LegalPdf.Helper
{
    /// <summary>Demo invoices for InvoiceMerger's Test* methods.</summary>
    public class InvoiceModelHelper
    {
        /// <summary>A demo invoice on the template file named by the environment variable LEGALPDF_DEMO_TEMPLATE.</summary>
        public static InvoiceModel BuildDemoInvoice()
        {
            return new InvoiceModel
            {
                TemplateFilePath = System.Environment.GetEnvironmentVariable("LEGALPDF_DEMO_TEMPLATE"),
                InvoiceNumber = "0001",
                InvoiceDate = System.DateTime.Today.ToString("dd/MM/yyyy"),
                InvoiceTitle = "חשבונית מס",
                CompanyName = "משרד עורכי דין",
                CustomerName = "ישראל ישראלי",
                VatPercent = 17,
                Lines = new List<InvoiceLine> { new InvoiceLine { Description = "ייעוץ משפטי", Quantity = "2", Price = "500" } },
                Payments = new List<InvoicePayment> { new InvoicePayment { PayType = "העברה", PaySum = "1170" } },
            };
        }

        /// <summary>An invoice read from the JSON file named by LEGALPDF_DEMO_INV (InvoiceModel as sent by the front end).</summary>
        public static InvoiceModel BuildDemoInvoiceFromInvFile()
        {
            var file = System.Environment.GetEnvironmentVariable("LEGALPDF_DEMO_INV");
            return Newtonsoft.Json.JsonConvert.DeserializeObject<InvoiceModel>(File.ReadAllText(file));
        }
    }

    public class TestHelper
    {
        /// <summary>A Word document (the TOC template) as base64, for WordHelper.TestConvertLegalDotToDocxBytes.</summary>
        public static string DEMO_DOT_FILE_BASE_64 => System.Convert.ToBase64String(FileHelper.GetAppAssetBytes("TOCDocx.docx"));
    }
}
