using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LegalGoogleCalSync.Tests
{
    /// <summary>NETSYNCCASESEND and DEBUG: open cases read from the host's SQL Server database (the stand-in) go to the queue.</summary>
    [Collection("LegalGoogleCalSync runs")]
    public class CaseSendTests
    {
        static void Sql(SqlServerStandIn sql, string batch)
        {
            using (var c = new SqlConnection(sql.ConnectionString("Legal")))
            {
                c.Open();
                new SqlCommand(batch, c).ExecuteNonQuery();
            }
        }

        static SqlServerStandIn LegalDb(SyncRun r, string cases)
        {
            var sql = new SqlServerStandIn();
            sql.CreateDatabase("Legal");
            Sql(sql, "CREATE TABLE tblCase(CaseID INT, CivilCaseNum NVARCHAR(80), CourtName NVARCHAR(50), CaseNum NVARCHAR(50), CaseSubject NVARCHAR(200), " +
                     "CaseCustName NVARCHAR(200), SueKind INT, CaseOwner NVARCHAR(50), CaseOwnerMaster NVARCHAR(50), CaseStatus NVARCHAR(20));" +
                     "CREATE TABLE tblBankCourt(NetName NVARCHAR(50), NetKey NVARCHAR(20)); CREATE TABLE tblBankNetSyncCases(NetSyncCaseID INT);" +
                     "INSERT INTO tblBankCourt VALUES(N'שלום תל אביב', '12');" + cases);
            r.Set("ConnectionString", "Provider=SQLOLEDB.1;" + sql.ConnectionString("Legal"));
            return sql;
        }

        static string Case(int id, string civil, int sueKind = 1, string status = "NULL") =>
            $"INSERT INTO tblCase VALUES({id}, N'{civil}', N'שלום תל אביב', 'C{id}', N'subject {id}', N'customer {id}', {sueKind}, 'dan', '', {status});";

        static JObject[] Queue(SyncRun r) => Directory.Exists(Path.Combine(r.Work, "AzureBusQueue"))
            ? Directory.GetFiles(Path.Combine(r.Work, "AzureBusQueue")).OrderBy(f => f).Select(f => JObject.Parse(File.ReadAllText(f))).ToArray() : new JObject[0];

        [Fact]
        public void CaseSend_SendsNewOpenCasesNormalised_AndMarksThemSent()
        {
            using (var r = new SyncRun())
            using (var sql = LegalDb(r, Case(1, "תא 1234-05-2019") + Case(2, "א 4611/2007", 34) + Case(3, "5555-01-20", 1, "N'סגור'") +
                                       Case(4, "") + Case(5, "6666-02-20") + Case(6, "5432-11-24") + "INSERT INTO tblBankNetSyncCases VALUES(5);"))
            {
                r.Run("NETSYNCCASESEND");
                var msg = Queue(r).Single();
                Assert.Equal("dan@firm.co.il", (string)msg["UserDatesSending"]);
                Assert.Equal(new[] { "1|1234-05-19|תא|12|False|C1", "2|4611/07|א|12|True|C2", "6|5432-11-24||12|False|C6" }, msg["Items"].Select(i =>
                    string.Join("|", i["CaseID"], i["CourtCaseNum"], i["CourtProcName"], i["CourtNum"], i["IsDrivingCase"], i["CaseNum"])));
                using (var c = new SqlConnection(sql.ConnectionString("Legal")))
                {
                    c.Open();
                    var rd = new SqlCommand("SELECT NetSyncCaseID FROM tblBankNetSyncCases ORDER BY NetSyncCaseID", c).ExecuteReader();
                    var marked = new System.Collections.Generic.List<int>();
                    while (rd.Read()) marked.Add(Convert.ToInt32(rd[0]));
                    Assert.Equal(new[] { 1, 2, 5, 6 }, marked);
                }
                Assert.Contains("no new cases found", r.Run("NETSYNCCASESEND"));
                Assert.Single(Queue(r));

                // a query that fails is reported as an error, not as "no new cases"
                Sql(sql, "DROP TABLE tblBankNetSyncCases");
                Assert.Contains("telvera connection error", r.Run("NETSYNCCASESEND"));
            }
        }

        [Fact]
        public void Debug_SendsTheCasesInChunksOf100_AndWaitsForAKey()
        {
            var cases = new StringBuilder();
            for (int i = 1; i <= 200; i++) cases.Append(Case(i, i + "-05-19"));
            using (var r = new SyncRun())
            using (LegalDb(r, cases.ToString()))
            {
                Assert.Contains("done...", r.Run("DEBUG"));
                Assert.Equal(new[] { 100, 100 }, Queue(r).Select(m => m["Items"].Count()));
            }
        }
    }
}
