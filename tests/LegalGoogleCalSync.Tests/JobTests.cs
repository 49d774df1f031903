using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LegalGoogleCalSync.Tests
{
    // One stand-in server port and a machine-wide mutex: the runs go one after another.
    [Collection("LegalGoogleCalSync runs")]
    public class JobTests
    {
        const string Hearing = "[{\"CaseIDLocal\":7,\"RowGuid\":\"g1\",\"CourtDate\":\"2027-01-10T00:00:00\",\"StartTime\":\"2027-01-10T09:30:00\",\"CourtDateText\":\"10/01/2027\"," +
            "\"CaseNum\":\"1234-05-19\",\"NumHalich\":\"1\",\"Halich\":\"h\",\"Type\":\"קדם משפט\",\"Subject\":\"s\",\"Party\":\"p\",\"Status\":\"\",\"JudgeName\":\"j\",\"CourtName\":\"שלום &amp;quot;ת\\\"א&amp;quot;\"}]";
        const string Timers = "{\"Timers\":[{\"ID\":1,\"CaseNum\":\"100\",\"TotalMinutes\":45,\"DateCreated\":\"2026-12-01T10:00:00\",\"Description\":\"call\"}," +
            "{\"ID\":2,\"CaseNum\":\"101\",\"TotalMinutes\":30,\"DateCreated\":\"2026-12-02T10:00:00\",\"Description\":\"old\",\"DateLegalDownload\":\"2026-12-03T00:00:00\"}]," +
            "\"ClientExpenses\":[{\"ID\":5,\"CaseNum\":\"100\",\"Amount\":120.5,\"DateCreated\":\"2026-12-01T00:00:00\",\"Description\":\"fee\"}]}";
        const string Files = "{\"Files\":[{\"ID\":9,\"CaseNum\":\"100\",\"FileName\":\"letter.pdf\",\"Description\":\"letter\",\"DateCreated\":\"2026-12-05T00:00:00\"}," +
            "{\"ID\":8,\"CaseNum\":\"100\",\"FileName\":\"old.pdf\",\"Description\":\"old\",\"DateCreated\":\"2026-11-05T00:00:00\",\"DateLegalDownload\":\"2026-11-06T00:00:00\"}]}";

        [Fact]
        public void NetSyncToLegal_HearingsReachTheHostAsATable()
        {
            using (var r = new SyncRun())
            {
                r.ApiFile("courtdates/dan@firm.co.il.json", Hearing);
                Assert.Contains("Found 1 items", r.Run("NETSYNCTOLEGAL"));
                var cols = r.HostFile("netsync_cal_items.txt").Split(new[] { "!@!" }, StringSplitOptions.None);
                Assert.Equal(14, cols.Length);
                Assert.Equal(new[] { "7", "g1", "10/01/2027", "09:30" }, cols.Take(4));
                Assert.Equal("שלום \"ת\"א\"", cols[13]);
            }
        }

        [Fact]
        public void NetSyncTestLogin_SendsFirmDetails_AndReportsAWrongPassword()
        {
            using (var r = new SyncRun())
            {
                string o = r.Run("NETSYNCTESTLOGIN");
                Assert.Contains("Response--OK", o);
                Assert.DoesNotContain("press any key", o);
                Assert.Contains("dan@firm.co.il\tCohen & Co\t03-5551234\tdan", File.ReadAllText(Path.Combine(r.Api, "testlogin.log")));
                r.Set("NetSyncKey2", "wrong");
                o = r.Run("NETSYNCTESTLOGIN");
                Assert.Contains("Response--ERROR", o);
                Assert.Contains("press any key to close...", o);
            }
        }

        [Fact]
        public void LegalTimerSync_ImportsNewEntriesOnce_FullImportsAll()
        {
            using (var r = new SyncRun())
            {
                r.ApiFile("legaltimer/guid-1.json", Timers);
                r.Run("LEGALTIMERSYNC");
                var bills = r.HostTable("bills");
                Assert.Equal(new[] { "1|100|45|01/12/2026|call", "5|100|120.5|01/12/2026|fee" },
                    bills.Select(b => string.Join("|", b["TimerID"], b["CaseNum"], b["Minutes"] ?? b["Amount"], b["Date"], b["Text"])));
                r.Run("LEGALTIMERSYNC");
                Assert.Equal(2, r.HostTable("bills").Count);
                r.Run("LEGALTIMERSYNCFULL");
                Assert.Equal(5, r.HostTable("bills").Count);
            }
        }

        [Fact]
        public void LegalTimerSync_WaitsForTheSyncTime_FullDoesNot()
        {
            using (var r = new SyncRun())
            {
                r.ApiFile("legaltimer/guid-1.json", Timers);
                r.Set("LegalTimerSyncTimeReady", "0");
                r.Run("LEGALTIMERSYNC");
                Assert.Empty(r.HostTable("bills"));
                r.Run("LEGALTIMERSYNCFULL");
                Assert.Equal(3, r.HostTable("bills").Count);
            }
        }

        [Fact]
        public void LegalSenderSync_AddsNewFilesToTheCase_FullAddsAll()
        {
            using (var r = new SyncRun())
            {
                r.ApiFile("legalsender/guid-1.json", Files);
                r.Run("LEGALSENDERSYNC");
                var f = r.HostTable("legalsender_files").Single();
                Assert.Equal("9|100|letter.pdf|letter|05/12/2026", string.Join("|", f["CloudID"], f["CaseNum"], f["FileName"], f["Desc"], f["Date"]));
                r.Set("LegalSenderSyncTimeReady", "0");
                r.Run("LEGALSENDERSYNC");
                Assert.Single(r.HostTable("legalsender_files"));
                r.Run("LEGALSENDERSYNCFULL");
                Assert.Equal(3, r.HostTable("legalsender_files").Count);
            }
        }

        [Fact]
        public void DaySpanLocal_TransfersToTheLocalServer()
        {
            using (var r = new SyncRun())
            {
                r.Run("DAYSPANLOCAL");
                Assert.Contains("TransferDataToServerLocal", r.HostFile("dayspan.log"));
            }
        }

        [Fact]
        public void CaseSendAndSync_RunsEveryDailyStep()
        {
            using (var r = new SyncRun())
            {
                r.ApiFile("courtdates/dan@firm.co.il.json", Hearing);
                r.ApiFile("legaltimer/guid-1.json", Timers);
                r.ApiFile("legalsender/guid-1.json", Files);
                // daily runs ignore the sync-time gate but need the feature enabled
                r.Set("LegalTimerSyncTimeReady", "0");
                r.Set("LegalSenderEnabled", "0");
                string o = r.Run("NETSYNCCASESENDANDSYNC");
                Assert.Contains("NetSync Case Sync", o);
                Assert.StartsWith("7!@!g1", r.HostFile("netsync_cal_items.txt"));
                Assert.Equal(2, r.HostTable("bills").Count);
                Assert.Empty(r.HostTable("legalsender_files"));
                Assert.Contains("TransferDataToServerLocal", r.HostFile("dayspan.log"));
            }
        }

        [Fact]
        public void Test_OnlyWaitsForAKey()
        {
            using (var r = new SyncRun())
                Assert.Equal("Press key to exit...", r.Run("TEST").Trim());
        }
    }

    public class CourtNumTests
    {
        static NetSyncTelvera.CourtCaseItem Fix(string num)
        {
            var c = new NetSyncTelvera.CourtCaseItem { CourtCaseNum = num };
            NetSyncTelvera.CourtNumLogic.ValidateAndFixNum(ref c);
            return c;
        }

        [Fact]
        public void CourtNumbers_AreNormalised_NewOldAndBad()
        {
            var n = Fix("תא 12345-06-2019");
            Assert.Equal("12345-06-19", n.CourtCaseNum);
            Assert.Equal("תא", n.CourtProcName);
            Assert.Equal("", Fix("4611-07-18").CourtProcName);
            var o = Fix("א 4611/2007");
            Assert.Equal("4611/07", o.CourtCaseNum);
            Assert.Equal("א", o.CourtProcName);
            Assert.Equal("4611/07", Fix("א 4611\\2007").CourtCaseNum);
            var b = Fix("135208");
            Assert.Equal("135208", b.CourtCaseNum);
            Assert.Equal("BAD_NUM", b.CourtProcName);
        }
    }
}
