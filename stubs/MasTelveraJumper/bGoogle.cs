// Stand-in for the host COM object's bGoogle: the host's diary (diary.json) as the Google calendar sync sees it, and the
// sync trace (gcal_trace.json: DiaryID, ActGUID, InGoogle, DeletedInGoogle, LastSync). Table text: rows '!$!', columns '!@!'.
using System;
using System.Globalization;
using System.Linq;

namespace MasTelveraJumper
{
    public class bGoogle : JumperObject
    {
        /// <summary>Diary columns in the order the calendar row is read.</summary>
        public static readonly string[] Cols = { "ID", "ActID", "CaseNum", "CaseCustName", "Lsender", "ActKindID", "ActKindTeur", "ActTeur",
            "StartDate", "StartTime", "EndDate", "EndTime", "Postponed", "Alarm", "AlarmTime", "AlarmDate", "ActChange", "Invite", "ActGUID", "Deleted" };

        static string D(DateTime t) => t.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        static string T(DateTime t) => t.ToString("HH:mm", CultureInfo.InvariantCulture);

        public void Init() => Store.Log("gcal", "Init");
        public void PrepareLegalCalendarForSync() => Store.SetSetting("GCalendarPrepared", DateTime.Now);

        public string GetLegalCalendar => Store.Table(Store.Rows("diary").Where(r => !Store.Bool(Store.Get(r, "Deleted"))), Cols);
        public string GetLegalCalendarDeletedItems => Store.Table(Store.Where("diary", "Deleted", "1")
            .Where(r => Store.Where("gcal_trace", "DiaryID", Store.Get(r, "ID")).Any(t => !Store.Bool(Store.Get(t, "DeletedInGoogle")))), "ID", "ActGUID");

        public void UpdateTraceInsertInGoogle(int id, string actGuid)
        {
            if (Store.Update("gcal_trace", "DiaryID", id, "ActGUID", actGuid, "InGoogle", true, "DeletedInGoogle", false) == 0)
                Store.Insert("gcal_trace", "DiaryID", id, "ActGUID", actGuid, "InGoogle", true, "DeletedInGoogle", false, "LastSync", DateTime.Now);
            Store.Update("diary", "ID", id, "ActGUID", actGuid);
        }

        public void UpdateTraceDeleteInGoogle(int id) => Store.Update("gcal_trace", "DiaryID", id, "DeletedInGoogle", true);
        public void UpdateTraceLastSyncDateInGoogle(int id) => Store.Update("gcal_trace", "DiaryID", id, "LastSync", DateTime.Now);
        public bool ExistEventIdInTrace(string actGuid) => Store.Find("gcal_trace", "ActGUID", actGuid) != null;

        public bool ExistEventIdInTraceDeletedInLegal(string actGuid) =>
            ExistEventIdInTrace(actGuid) && Store.Where("diary", "ActGUID", actGuid).Any(r => Store.Bool(Store.Get(r, "Deleted")));

        public void SetCalendarLastSyncTime(string when) => Store.SetSetting("GCalendarLastSyncTime", when);
        public string GetCalendarLastSyncTime() => Store.Setting("GCalendarLastSyncTime");

        /// <summary>An event made in Google becomes a diary item of the host.</summary>
        public void InsertLegalItem(DateTime start, DateTime end, string subject, string actGuid, string calendarName)
        {
            int id = Store.Insert("diary", "ActTeur", subject, "StartDate", D(start), "EndDate", D(end), "StartTime", T(start), "EndTime", T(end),
                "ActChange", DateTime.Now, "ActGUID", actGuid, "Calendar", calendarName, "Deleted", false);
            Store.Update("diary", "ID", id, "ActID", id);
            UpdateTraceInsertInGoogle(id, actGuid);
        }

        public void UpdateLegalItem(int actId, DateTime start, DateTime end) =>
            Store.Update("diary", "ActID", actId, "StartDate", D(start), "EndDate", D(end), "StartTime", T(start), "EndTime", T(end), "ActChange", DateTime.Now);

        public void RemoveLegalItem(string actGuid) => Store.Update("diary", "ActGUID", actGuid, "Deleted", true, "ActChange", DateTime.Now);
        public void UpdateDateLastSyncInTrace(DateTime when) => Store.SetSetting("GCalendarTraceLastSync", when);
    }
}
