// HelperUIMotion: look-up lists, zip codes and PDF file chores shared by the motion pages and the open-case forms
// (written here: in no file of the tree). The lists come from the web service's system tables (wsRepositorySysTable).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.DocSign;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion
{
    public class HelperUIMotion
    {
        /// <summary>Id → text for an Input list; the first of a repeated id is kept.</summary>
        static Dictionary<int, string> ToDictionary<T>(IEnumerable<T> rows, System.Func<T, int> key, System.Func<T, string> text) =>
            (rows ?? Enumerable.Empty<T>()).GroupBy(key).ToDictionary(g => g.Key, g => text(g.First()));

        public Dictionary<int, string> GetDictionaryFinancialInterestType() => ToDictionary(wsRepositorySysTable.GetFinancialInterestTypeList(), m => m.RowKey, m => m.VALUE);
        public Dictionary<int, string> GetDictionaryNewCourt() => ToDictionary(wsRepositorySysTable.GetCourtList(), m => m.RowKey, m => m.VALUE);
        public Dictionary<int, string> GetDictionaryOldCourt() => ToDictionary(wsRepositorySysTable.GetOldCourtList(), m => m.RowKey, m => m.VALUE);
        public Dictionary<int, string> GetDictionaryCaseCourtNewType() => ToDictionary(wsRepositorySysTable.GetCaseCourtNewTypeList(), m => m.RowKey, m => m.VALUE);
        public Dictionary<int, string> GetDictionaryCaseCourtOldType() => ToDictionary(wsRepositorySysTable.GetCaseCourtOldTypeList(), m => m.RowKey, m => m.VALUE);
        public Dictionary<int, string> GetDictionaryBankBranch(int bankId) => ToDictionary(wsRepositorySysTable.GetBankBranchList(bankId), m => m.BankBranchId, m => m.BranchName);

        /// <summary>Key 1 is "no" and key 2 "yes", as the pages read them (MotionDebtFundIncrease7: key 2 = foreign bank).</summary>
        public Dictionary<int, string> GetDictionaryYesNo() => new Dictionary<int, string> { { 1, "לא" }, { 2, "כן" } };

        /// <summary>The zip code that the host works out for a city and street address.</summary>
        public string GetZipCode(string city, string address)
        {
            TelveraRepository rep = new TelveraRepository();
            string zip = rep.GetTelveraCalculationZipCode(city, address);
            rep.Dispose();
            return zip;
        }

        /// <summary>Joins the PDF files, in list order, into pdfFileName.</summary>
        public void MergedPDF(List<string> pdfFiles, ref string pdfFileName) => new PdfWrapper().CombineMultiplePDFs(pdfFiles.ToArray(), pdfFileName);

        public void DeleteListTempFile(List<string> files) => Shared.FileIO.DeleteFileListSafe(ref files);

        /// <summary>The text of a request file.</summary>
        public string ExtractContenToFileInfo(FileInfo fi) => File.ReadAllText(fi.FullName);

        /// <summary>A motion request file (a serialized BaseOpenMotion) as the web service takes it: its XML as the body, the
        /// system id without the company prefix (as MotionOut reads it back), the parent case and the lawyer's licence.</summary>
        public WebApiMotion CreateWebApiMotion(FileInfo fi)
        {
            string xml = ExtractContenToFileInfo(fi);
            var data = Shared.Helper.Desrialize<Model.OpenMotion.BaseOpenMotion>(xml).Message.MotionData;
            string id = data.IdentificationFromSystem ?? string.Empty;
            return new WebApiMotion { BodyBase64 = xml, SystemID = id.Substring(id.IndexOf('_') + 1), CaseHozlapID = data.ParentCase.InternalIdentification.CaseID,
                LicenseNumber = data.LawyerDetails.LawyerLegalEntityNumber, DateCreated = System.DateTime.Now };
        }

        /// <summary>An open-case request file (a serialized BaseOpenCase): its XML as the body, its source case number and the
        /// lawyer's licence.</summary>
        public WebApiMotion CreateWebApiMotionOpenCase(FileInfo fi)
        {
            string xml = ExtractContenToFileInfo(fi);
            var detail = Shared.Helper.Desrialize<Model.OpenCase.BaseOpenCase>(xml).Message.CaseDetail;
            return new WebApiMotion { BodyBase64 = xml, CaseHozlapID = detail.SourceCaseNumber, LicenseNumber = detail.Lawyer_License_ID, DateCreated = System.DateTime.Now };
        }

        /// <summary>"creditor , debtor" (first of each) of an open-case request file, in the form of the server's GetDebtorCreditor.</summary>
        public string GetDebtorCreditor(FileInfo fi)
        {
            var detail = Shared.Helper.Desrialize<Model.OpenCase.BaseOpenCase>(ExtractContenToFileInfo(fi)).Message.CaseDetail;
            var c = detail.WinCases.FirstOrDefault();
            var d = detail.CaseDebtor.FirstOrDefault();
            return string.Format("{0} , {1}", c == null ? "" : (c.FirstName + " " + c.LastName).Trim(), d == null ? "" : (d.FirstName + " " + d.LastName).Trim());
        }
    }
}
