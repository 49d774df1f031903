// Stand-in for the host COM object's bHozlapKL: the execution-office (Hozlap) data of the host's cases. Each list is a
// table file hozlap_<name>.json; rows are returned as the host's table text (rows '!$!', columns '!@!') with their
// columns in stored order, except filter columns whose names start with '_' (_CaseID, _IsCreditor, _GroupCodeID).
using System;
using System.IO;
using System.Linq;

namespace MasTelveraJumper
{
    public class bHozlapKL : JumperObject
    {
        static string ByCase(string table, object caseId) => Store.Table(Store.Where("hozlap_" + table, "_CaseID", caseId));
        static string All(string table) => Store.Table(Store.Rows("hozlap_" + table));

        public double GetCasePayLocalSumEstimate(int caseId) =>
            Store.Where("hozlap_debitor_local_pay", "_CaseID", caseId).Sum(r => double.TryParse(Store.Get(r, "Sum"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : 0);
        public string GetCaseAttachments(int caseId) => ByCase("attachments", caseId);
        public string GetCaseDebtList(int caseId) => ByCase("debts", caseId);
        public string GetCityList() => All("cities");
        public string GetCourtName(int courtId) => Store.Get(Store.Find("hozlap_courts", "ID", courtId), "Name");
        public int GetCityId(string cityName) => Store.Int(Store.Get(Store.Find("hozlap_cities", "Name", cityName), "ID"));
        public string GetCasePartiesList(int caseId, bool isCreditor) =>
            Store.Table(Store.Where("hozlap_parties", "_CaseID", caseId).Where(r => Store.Bool(Store.Get(r, "_IsCreditor")) == isCreditor));
        public string GetCaseList(int filterCaseId) => filterCaseId == 0 ? All("cases") : ByCase("cases", filterCaseId);
        public string GetCaseHozlapDetails(int caseId) => ByCase("case_details", caseId);
        public string GetGoremSuizreList() => All("gorem_suizre");
        public string GetCaseHozlapDebitorLocalPay(int caseId) => ByCase("debitor_local_pay", caseId);
        public string GetGoremSuizreListGroup(int groupCodeId) => Store.Table(Store.Where("hozlap_gorem_suizre", "_GroupCodeID", groupCodeId));
        public string GetAttorenyPowerEntryByCaseId(int caseId) => ByCase("attorney_power", caseId);
        public bool GetCaseTypeIsCreditor(string caseId) => Store.Bool(Store.Get(Store.Find("hozlap_cases", "_CaseID", caseId), "_IsCreditor"));

        /// <summary>Adds an asset to a motion act; 0 when the act is unknown.</summary>
        public int InsertMotionAssetFromUI(int actId, int assetTypeId) =>
            Store.Find("acts", "ID", actId) == null ? 0 : Store.Insert("hozlap_motion_assets", "ActID", actId, "AssetTypeID", assetTypeId);

        public string GetBankList() => All("banks");
        public void UpdateIsCaseOpenSentToServer(int caseId) => Store.Update("hozlap_cases", "_CaseID", caseId, "_SentToServer", true);

        /// <summary>Files a motion PDF as a new act of the case: copies it into the case's folder; returns "actId!@!pdfFile".</summary>
        public string InsertMotionFromUI(string pdf, string caseId, int motionTypeId, string name, string creditor, string debtor, string cost)
        {
            int actId = Store.Insert("acts", "CaseID", caseId, "Teur", name, "Kind", "Motion", "MotionTypeID", motionTypeId,
                "Creditor", creditor, "Debtor", debtor, "Cost", cost, "Date", DateTime.Now);
            // No PDF given (014's motion PDF path): the host names the act's new file, which the caller then writes.
            return actId + Store.Col + FileAct(actId, caseId, string.IsNullOrEmpty(pdf) ? "Motion" + motionTypeId + ".pdf" : pdf);
        }

        /// <summary>Files an open-case form as a new act of the case; returns "actId!@!pdfFile" (the PDF to write, in LookupPdfFolder).</summary>
        public string InsertCaseOpenFormAct(string caseId, string openCaseType)
        {
            int actId = Store.Insert("acts", "CaseID", caseId, "Teur", "OpenCase " + openCaseType, "Kind", "CaseOpenForm", "Date", DateTime.Now);
            string pdf = Path.Combine(LookupPdfFolder(), actId + ".pdf");
            Store.Update("acts", "ID", actId, "DocPath", pdf);
            return actId + Store.Col + pdf;
        }

        static string FileAct(int actId, string caseId, string pdf)
        {
            string dir = Path.Combine(new bSettings().DirSharedDoc, caseId);
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, actId + "_" + bFiles.NameOf(pdf));
            if (File.Exists(pdf)) File.Copy(pdf, target, true);
            Store.Update("acts", "ID", actId, "DocPath", target);
            return target;
        }

        /// <summary>Links each row of the attachment table (rows '!$!', columns '!@!') to the motion act.</summary>
        public void InsertDocumentAttachmentsToMotion(int motionActId, int caseId, string table)
        {
            foreach (string row in (table ?? "").Split(new[] { Store.Row }, StringSplitOptions.RemoveEmptyEntries))
                Store.Insert("hozlap_motion_attachments", "MotionActID", motionActId, "CaseID", caseId, "Row", row);
        }

        public string LookupPdfFolder() => Store.Setting("HozlapPdfFolder", Path.Combine(new bSettings().DirShared, "HozlapPdf"));
        public string LookupXmlMotionOutErrorFolder() => Store.Setting("HozlapXmlErrorFolder", Path.Combine(new bSettings().DirShared, "HozlapXmlError"));
        public string LookupLishka(int lishkaId) => Store.Get(Store.Find("hozlap_lishkot", "ID", lishkaId), "Name");
    }
}
