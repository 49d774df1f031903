using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GooglaCalSyncV3.Tests
{
    // The program holds a machine-wide mutex, so its runs go one after another.
    [Collection("GooglaCalSyncV3 runs")]
    public class JobTests
    {
        static readonly string Tomorrow = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy HH:mm");
        static readonly string Yesterday = DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy HH:mm");

        static JObject Cal(string id = "cal1", string name = "LEGAL-TEST") => new JObject { ["Id"] = id, ["Summary"] = name, ["TimeZone"] = "Asia/Jerusalem" };
        static JObject Ev(string id, string summary, string start, string end, DateTime updated) => new JObject
        {
            ["Id"] = id, ["Summary"] = summary, ["Status"] = "confirmed", ["Updated"] = updated,
            ["Start"] = new JObject { ["DateTime"] = DateTime.Parse(start) }, ["End"] = new JObject { ["DateTime"] = DateTime.Parse(end) }
        };

        [Fact]
        public void Sync_InsertsNew_UpdatesChanged_DeletesBinItems_AndStoresTrace()
        {
            using (var r = new SyncRun(SyncRun.Diary(1, "hearing", "25/12/2026 09:30", "25/12/2026 10:15", Yesterday),
                                       SyncRun.Diary(2, "meeting", "26/12/2026 11:00", "26/12/2026 11:00", Yesterday, postponed: true),
                                       SyncRun.Diary(3, "dropped", "27/12/2026 09:00", "27/12/2026 10:00", Yesterday, deleted: true)))
            {
                string o = r.Run("SYNC");
                Assert.Contains("Sync Finished", o);
                Assert.DoesNotContain("Deleting", o);   // item 3 went to the bin before it ever reached Google
                var ev = r.Events.Single(e => (string)e["Summary"] == "כהן דיון hearing, 4711, dan");
                Assert.Equal(new DateTime(2026, 12, 25, 9, 30, 0), (DateTime)ev["Start"]["DateTime"]);
                Assert.Equal(new DateTime(2026, 12, 25, 10, 15, 0), (DateTime)ev["End"]["DateTime"]);
                // a postponed item gets the "cancelled" prefix; no length gives 30 minutes
                var ev2 = r.Events.Single(e => (string)e["Summary"] == "*בוטל* כהן דיון meeting, 4711, dan");
                Assert.Equal(new DateTime(2026, 12, 26, 11, 30, 0), (DateTime)ev2["End"]["DateTime"]);
                Assert.Equal((string)ev["Id"], (string)r.Table("gcal_trace").Single(t => (string)t["DiaryID"] == "1")["ActGUID"]);
                Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d$", (string)r.Settings["GCalendarLastSyncTime"]);

                // changed in Legal after the sync: item 1 moves, item 2 goes to the bin
                var diary = r.Table("diary");
                diary[0]["StartTime"] = "12:00"; diary[0]["EndTime"] = "13:00"; diary[0]["ActChange"] = Tomorrow;
                diary[1]["Deleted"] = "1";
                r.Write("diary", diary);
                Assert.Contains("Deleting: 1/1", r.Run("SYNC"));
                ev = r.Events.Single(e => (string)e["Id"] == (string)ev["Id"]);
                Assert.Equal(new DateTime(2026, 12, 25, 12, 0, 0), (DateTime)ev["Start"]["DateTime"]);
                Assert.Equal("cancelled", (string)r.Events.Single(e => (string)e["Id"] == (string)ev2["Id"])["Status"]);
                Assert.Equal("1", (string)r.Table("gcal_trace").Single(t => (string)t["DiaryID"] == "2")["DeletedInGoogle"]);
                Assert.Equal(2, r.Events.Count);
                Assert.DoesNotContain("ERROR RemoveItem", r.Run("SYNC"));
            }
        }

        [Fact]
        public void SyncToLegal_NewCalendarEventReachesTheDiary()
        {
            using (var r = new SyncRun())
            {
                r.Google = new JObject { ["Calendars"] = new JArray(Cal()), ["Events"] = new JObject { ["cal1"] = new JArray(
                    Ev("ev1", "lunch with client", "2027-01-05T13:00:00", "2027-01-05T14:00:00", DateTime.Now)) } };
                Assert.Contains("Sync Finished", r.Run("SYNC_TO_LEGAL"));
                var row = r.Table("diary").Single();
                Assert.Equal("lunch with client", (string)row["ActTeur"]);
                Assert.Equal("05/01/2027", (string)row["StartDate"]);
                Assert.Equal("13:00", (string)row["StartTime"]);
                Assert.Equal("ev1", (string)row["ActGUID"]);
            }
        }

        [Fact]
        public void Sync2_TheNewerSideWins()
        {
            // item 1 changed in Google later than in Legal; item 2 changed in Legal later than in Google
            using (var r = new SyncRun(SyncRun.Diary(1, "a", "10/01/2027 09:00", "10/01/2027 10:00", Yesterday, "ev1"),
                                       SyncRun.Diary(2, "b", "11/01/2027 09:00", "11/01/2027 10:00", Tomorrow, "ev2")))
            {
                r.Google = new JObject { ["Calendars"] = new JArray(Cal()), ["Events"] = new JObject { ["cal1"] = new JArray(
                    Ev("ev1", "a", "2027-01-10T15:00:00", "2027-01-10T16:00:00", DateTime.Now),
                    Ev("ev2", "b", "2027-01-11T15:00:00", "2027-01-11T16:00:00", DateTime.Now)) } };
                r.Write("gcal_trace", new JArray(new JObject { ["DiaryID"] = "1", ["ActGUID"] = "ev1" }, new JObject { ["DiaryID"] = "2", ["ActGUID"] = "ev2" }));
                Assert.Contains("Sync2 Finished", r.Run("SYNC2"));
                var diary = r.Table("diary");
                Assert.Equal("15:00", (string)diary[0]["StartTime"]);
                Assert.Equal("09:00", (string)diary[1]["StartTime"]);
                Assert.Equal(new DateTime(2027, 1, 11, 9, 0, 0), (DateTime)r.Events.Single(e => (string)e["Id"] == "ev2")["Start"]["DateTime"]);
            }
        }

        [Fact]
        public void Sync2_AnEventMadeInGoogleComesIntoTheDiaryOnce()
        {
            using (var r = new SyncRun())
            {
                r.Google = new JObject { ["Calendars"] = new JArray(Cal()), ["Events"] = new JObject { ["cal1"] = new JArray(
                    Ev("ev1", "lunch with client", "2027-01-05T13:00:00", "2027-01-05T14:00:00", DateTime.Now)) } };
                r.Run("SYNC2");
                var google = r.Google;
                google["Events"]["cal1"][0]["Updated"] = DateTime.Now.AddMinutes(2);   // changed in Google after that sync
                r.Google = google;
                Assert.Contains("Sync2 Finished", r.Run("SYNC2"));
                Assert.Single(r.Table("diary"));
            }
        }

        [Fact]
        public void Link_WithStoredToken_CreatesTheCalendar()
        {
            using (var r = new SyncRun())
            {
                string o = r.Run("LINK");
                Assert.DoesNotContain("ERROR", o);
                var cal = (JObject)r.Google["Calendars"].Single();
                Assert.Equal("LEGAL-TEST", (string)cal["Summary"]);
                Assert.Equal("Asia/Jerusalem", (string)cal["TimeZone"]);
                // a second link finds it
                r.Run("LINK");
                Assert.Single(r.Google["Calendars"]);
            }
        }

        [Fact]
        public void Delete_RenamesTheCalendarToItsBackupName()
        {
            using (var r = new SyncRun())
            {
                r.Google = new JObject { ["Calendars"] = new JArray(Cal(), Cal("cal2", "Other")) };
                Assert.Contains("Delete(RENAME) OK.", r.Run("DELETE"));
                Assert.Matches(@"^LEGAL-TEST_backup_\d{8}_\d{4}:\d\d$", (string)r.Google["Calendars"][0]["Summary"]);
                Assert.Equal("Other", (string)r.Google["Calendars"][1]["Summary"]);
            }
        }

        [Fact]
        public void Test_ChecksKeysAndConnection()
        {
            using (var r = new SyncRun())
            {
                r.Google = new JObject { ["Calendars"] = new JArray(Cal()) };
                string o = r.Run("TEST");
                Assert.Contains("TEST OK", o);
                Assert.Contains("Press key to exit...", o);
                // the sync calendar keeps its name
                Assert.Equal("LEGAL-TEST", (string)r.Google["Calendars"][0]["Summary"]);
            }
        }

        [Fact]
        public void Debug_RunsTheSyncAndWaitsForAKey()
        {
            using (var r = new SyncRun(SyncRun.Diary(1, "hearing", "25/12/2026 09:30", "25/12/2026 10:15", Yesterday)))
            {
                Assert.Contains("Finished...Press any key to close...", r.Run("DEBUG"));
                Assert.Single(r.Events);
            }
        }

        [Fact]
        public void HostNotConnected_SyncStopsWithConnectionError()
        {
            using (var r = new SyncRun(SyncRun.Diary(1, "hearing", "25/12/2026 09:30", "25/12/2026 10:15", Yesterday)))
            {
                var s = r.Settings; s["Disconnected"] = "1"; r.Settings = s;
                Assert.Contains("ERROR TelveraJumper: Connection error", r.Run("SYNC"));
                Assert.Null(r.Google);
            }
        }

        [Fact]
        public void LastSyncTime_IsStoredDayFirstUnderAnyCulture()
        {
            using (var r = new SyncRun())
            {
                r.Run("SYNC", "de_DE.UTF-8");
                Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d$", (string)r.Settings["GCalendarLastSyncTime"]);
            }
        }
    }

    public class CalendarRowTests
    {
        [Fact]
        public void Row_ReadsStartDateStartTimeEndDateEndTime_AndPrefixesPostponed()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("he-IL");
            try
            {
                string line = string.Join("!@!", "1", "11", "4711", "כהן", "dan", "3", "דיון", "hearing", "25/12/2026", "09:30", "26/12/2026", "10:15",
                    "True", "False", "", "", "13/12/2026 10:00", "", "ev1", "False");
                var row = new ModelLegalCalendarRow(line);
                Assert.Equal(new DateTime(2026, 12, 25, 9, 30, 0), row.ActStartTime);
                Assert.Equal(new DateTime(2026, 12, 26, 10, 15, 0), row.ActEndTime);
                Assert.Equal("*בוטל* hearing", row.ActTeurVirtual);
                row.Bpostponed = false;
                Assert.Equal("hearing", row.ActTeurVirtual);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
