// Stand-in for the host COM object's bCase: the case picker and case lookups, answered from cases.json
// (columns ID, CaseNum, OwnerTZ, CourtNum, Active, NumeratorGroupID, NetCourtCaseTypeID, ...).
// SelectCase opens the host's case picker: the pick is the next line of SelectCase.answers.txt (0 or none = cancelled).
using System.Linq;

namespace MasTelveraJumper
{
    public class bCase : JumperObject
    {
        public int SelectCase
        {
            get
            {
                int id = Store.Int(Store.Answer("SelectCase", "0"));
                return Store.Find("cases", "ID", id) != null ? id : 0;
            }
        }

        public string GetCaseNum(ref int caseId) => Store.Get(Store.Find("cases", "ID", caseId), "CaseNum");

        /// <summary>The owner (lawyer) ID of a case; case 0 = the current user's.</summary>
        public string GetCaseOwnerTZIDByCaseID(int caseId) =>
            caseId == 0 ? GetCaseOwnerTZIDCurrentUser : Store.Get(Store.Find("cases", "ID", caseId), "OwnerTZ");

        public string GetCaseOwnerTZIDCurrentUser => Store.Setting("CurrentUserTZ");
        public bool NetCourtRunAsDemo => Store.Bool(Store.Setting("NetCourtRunAsDemo"));

        /// <summary>Court numbers of the active cases, joined by '@'.</summary>
        public string GetCaseCourtNumListActive =>
            string.Join("@", Store.Rows("cases").Where(r => Store.Get(r, "Active") != "0" && Store.Get(r, "CourtNum") != "").Select(r => Store.Get(r, "CourtNum")));

        public int GetCaseIDByCourtNum(ref string courtNum) => Store.Int(Store.Get(Store.Find("cases", "CourtNum", courtNum), "ID"));
        public short GetNetCourtNumeratorGroupID(ref int caseId) => (short)Store.Int(Store.Get(Store.Find("cases", "ID", caseId), "NumeratorGroupID"));
        public int GetNetCourtCaseTypeID(ref string courtNum) => Store.Int(Store.Get(Store.Find("cases", "CourtNum", courtNum), "NetCourtCaseTypeID"));
    }
}
