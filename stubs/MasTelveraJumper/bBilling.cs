// Stand-in for the host COM object's bBilling: time and expense entries from LegalTimer, added to bills.json.
namespace MasTelveraJumper
{
    public class bBilling : JumperObject
    {
        public int BillAddLegalTimerTimeEntry(ref int timerId, ref string caseNum, ref string user, ref double minutes, string date, ref string desc) =>
            Store.Insert("bills", "TimerID", timerId, "CaseNum", caseNum, "User", user, "Minutes", minutes, "Date", date, "Text", desc, "Source", "LegalTimer");

        public int BillAddLegalTimerExpenceEntry(ref int timerId, ref string caseNum, ref string user, ref double amount, string date, ref string desc) =>
            Store.Insert("bills", "TimerID", timerId, "CaseNum", caseNum, "User", user, "Amount", amount, "Date", date, "Text", desc, "Source", "LegalTimerExpense");
    }
}
