// Stand-in for the host COM object's bNetCourt: what the court sync (007) stores in the host's database, kept as rows of
// netcourt_sides / pleas / processes / tasks / decisions / sittings / docs.json; the stand-alone
// owner list and case merge go to settings.json and cases.json.
using System.Linq;

namespace MasTelveraJumper
{
    public class bNetCourt : JumperObject
    {
        public void StandAloneInitTZ(ref string tzList) => Store.SetSetting("StandAloneTZ", tzList);

        /// <summary>Adds every court case of the list (items split on ',', court number before any ';' or '|') not yet in cases.</summary>
        public void StandAloneMergeCases(ref string caseAndDateList, ref string tzList, bool active)
        {
            string owner = (tzList ?? "").Split(',', '@', ';')[0];
            foreach (string item in (caseAndDateList ?? "").Split(','))
            {
                string court = item.Split(';', '|')[0].Trim();
                if (court != "" && Store.Find("cases", "CourtNum", court) == null)
                    Store.Insert("cases", "CaseNum", court, "CourtNum", court, "OwnerTZ", owner, "Active", active);
            }
        }

        public bool AddCaseSide(int caseId, string pid, string leId, string leTypeId, string caseLeId, string partyTypeId, string partyId,
            string ordinalNo, string casePartyId, string mainPartyType, string authType, string leNo, string firstName, string lastName,
            string corpName, string motionId, string pleaId) =>
            Store.Insert("netcourt_sides", "CaseID", caseId, "PID", pid, "LEID", leId, "LETYPEID", leTypeId, "CASELEID", caseLeId,
                "PARTY_TYPE_ID", partyTypeId, "PARTYID", partyId, "ORDINAL_NO", ordinalNo, "CASE_PARTY_ID", casePartyId,
                "MAIN_PARTY_TYPE", mainPartyType, "AUTH_TYPE", authType, "LE_NO", leNo, "FIRSTNAME", firstName, "LASTNAME", lastName,
                "CORP_NAME", corpName, "MOTION_ID", motionId, "PLEA_ID", pleaId) > 0;

        public bool AddPlea(int caseId, string docId, string parentId, string date, string desc, string casePartyId, string docTypeId, string docId2) =>
            Store.Insert("netcourt_pleas", "CaseID", caseId, "DocID", docId, "ParentID", parentId, "Date", date, "Desc", desc,
                "CasePartyID", casePartyId, "DocTypeID", docTypeId, "DocID2", docId2) > 0;

        public bool AddProccess(int caseId, string entityId, string processNumber, string date, string displayName, string entityType,
            string docTypeId, string docId) =>
            Store.Insert("netcourt_processes", "CaseID", caseId, "EntityID", entityId, "ProcessNumber", processNumber, "Date", date,
                "DisplayName", displayName, "EntityType", entityType, "DocTypeID", docTypeId, "DocID", docId) > 0;

        public bool AddCaseSubmissionTask(string taskId, int caseId, string taskDocId, string dateTime, string docDesc, string taskDesc,
            string date, string time, string casePartyId, string casePartyId2) =>
            Store.Insert("netcourt_tasks", "TaskID", taskId, "CaseID", caseId, "TaskDocID", taskDocId, "DateTime", dateTime, "DocDesc", docDesc,
                "TaskDesc", taskDesc, "Date", date, "Time", time, "CasePartyID", casePartyId, "CasePartyID2", casePartyId2) > 0;

        public bool AddDecision(int caseId, string decisionId, string number, string date, string desc, string linkId, string linkTypeId,
            string docId, string signUserName, string isCanceled, string isConverted, string inProtocol, string isInstruction) =>
            Store.Insert("netcourt_decisions", "CaseID", caseId, "DecisionID", decisionId, "Number", number, "Date", date, "Desc", desc,
                "LinkID", linkId, "LinkTypeID", linkTypeId, "DocID", docId, "SignUserName", signUserName, "IsCanceled", isCanceled,
                "IsConverted", isConverted, "InProtocol", inProtocol, "IsInstruction", isInstruction) > 0;

        public bool AddSitting(int caseId, string sittingId, string date, string time, string sittingType, string remark, string judgeName,
            string status, string rejectionReason, string courtId, string courtName) =>
            Store.Insert("netcourt_sittings", "CaseID", caseId, "SittingID", sittingId, "Date", date, "Time", time, "Type", sittingType,
                "Remark", remark, "JudgeName", judgeName, "Status", status, "RejectionReason", rejectionReason, "CourtID", courtId, "CourtName", courtName) > 0;

        /// <summary>"caseId;docId" items joined by '@': court documents of the pleas, processes and decisions not yet in netcourt_docs (one case when courtNum is given).</summary>
        public string GetDocIDsToDownload(string courtNum)
        {
            string only = string.IsNullOrEmpty(courtNum) ? null : Store.Get(Store.Find("cases", "CourtNum", courtNum), "ID");
            var have = Store.Rows("netcourt_docs").Select(r => Store.Get(r, "DocID"));
            return string.Join("@", new[] { "netcourt_pleas", "netcourt_processes", "netcourt_decisions" }.SelectMany(Store.Rows)
                .Select(r => Store.Get(r, "CaseID") + ";" + Store.Get(r, "DocID"))
                .Where(i => Store.Int(i.Split(';')[1]) > 0 && (only == null || i.Split(';')[0] == only) && !have.Contains(i.Split(';')[1])).Distinct());
        }

        /// <summary>Imports a downloaded court document into the case (as TelveraJumper.ImportDoc) and records its court ID.</summary>
        public bool AddDocument(int caseId, string docId, string file, string desc)
        {
            string subject = desc;
            new TelveraJumper().ImportDoc(ref file, ref caseId, 0, false, ref subject);
            return Store.Insert("netcourt_docs", "CaseID", caseId, "DocID", docId, "File", file) > 0;
        }
    }
}
