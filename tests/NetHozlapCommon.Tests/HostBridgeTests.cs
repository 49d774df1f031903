using System;
using System.IO;
using System.Linq;
using NetHozlapCommon.Data;
using Newtonsoft.Json;
using Xunit;

namespace NetHozlapCommon.Tests
{
    /// Job 9: TelveraRepository reaches the host's COM object (ProgID MasTelveraJumper.TelveraJumper, the stand-in).
    public class HostBridgeTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-host-" + Guid.NewGuid().ToString("N"));

        public HostBridgeTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JsonConvert.SerializeObject(rows));

        [Fact]
        public void ReadsCasesPartiesCitiesBanksPaymentsAndFilesMotionActs()
        {
            Table("hozlap_cases", new { _CaseID = "7", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "3", Power = "P1", CaseNum = "77", CaseTypeID = "2", _IsCreditor = "0" });
            Table("hozlap_parties", new { _CaseID = "7", _IsCreditor = "0", Ordinal = "1", First = "משה", Last = "כהן", Auth = "1", Id = "012345678", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "", Mail = "" });
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" }, new { ID = "5000", Name = "תל אביב" });
            Table("hozlap_banks", new { ID = "12", Name = "הפועלים" });
            Table("hozlap_debitor_local_pay", new { _CaseID = "7", Date = "01/02/2024", Sum = "150.5" });

            using (var tr = new TelveraRepository())
            {
                var c = tr.GetTelveraHozalpCases(7).Single();
                Assert.Equal("510001-01-24", c.CaseHozNum);
                Assert.Equal(2, c.CaseTypeID);
                Assert.True(tr.IsCaseTypeDebtor("7"));
                Assert.Equal("כהן", tr.GetTelveraHozalpCaseParties(7, false).Single().LastName);
                Assert.Equal(new[] { "חיפה", "תל אביב" }, tr.GetTelveraHozalpCities().Select(m => m.Name));
                Assert.Equal("הפועלים", tr.GetListBanks()[12]);
                Assert.Single(tr.GetPayments(7));

                var ack = tr.InsertLegalMotionAck("motion.pdf", "7", 24, "בקשה", "בנק", "כהן", 0);
                Assert.True(ack.ActID > 0);
            }
            Assert.Contains("\"MotionTypeID\": \"24\"", File.ReadAllText(Path.Combine(dir, "acts.json")));
        }
    }
}
