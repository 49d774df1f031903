// HelperUIMotion: look-up lists, zip codes and PDF file chores shared by the motion pages and the open-case forms
// (written here: in no file of the tree). The lists come from the web service's system tables (wsRepositorySysTable).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.DocSign;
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
    }
}
