using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.UImotion.UIOpenMotion;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class MotionPagesSecondHalfTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "hozlap-pages2-" + Guid.NewGuid().ToString("N"));

        readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public MotionPagesSecondHalfTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("he-IL");
            Directory.CreateDirectory(Path.Combine(dir, "pdf"));
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", dir);
            File.WriteAllText(Path.Combine(dir, "settings.json"), new JObject { ["HozlapPdfFolder"] = Path.Combine(dir, "pdf"), ["DirShared"] = Path.Combine(dir, "shared"), ["HozKLUserId"] = "727272" }.ToString());
            Table("hozlap_cases", new { _CaseID = "7", _IsCreditor = "1", ID = "7", CaseHozNum = "510001-01-24", Debitor = "כהן משה", Creditor = "בנק", UnitId = "2", Power = "P1", CaseNum = "77", CaseTypeID = "2" });
            Table("hozlap_parties", Party("1", "1", "בנק", "הפועלים"), Party("0", "1", "משה", "כהן"));
            Table("hozlap_attorney_power", new { _CaseID = "7", Lic = "12345", User = Guid.NewGuid().ToString(), Bank = "12", Branch = "600", Acc = "1234", Name = "ישראל ישראלי",
                IdNum = "011111111", CBank = "12", CBranch = "600", CAcc = "1", Phone = "03-5555555", City = "5000", Street = "אבן גבירול 1", Zip = "6100000", CertType = "0", Cert = "", CertFile = "" });
            Table("hozlap_cities", new { ID = "4000", Name = "חיפה" }, new { ID = "5000", Name = "תל אביב" });
            Table("hozlap_banks", new { Code = "12", Name = "בנק הפועלים" }, new { Code = "31", Name = "בנק הבינלאומי" });
            Table("hozlap_gorem_suizre", new { BankCode = "12", BankName = "בנק הפועלים", FreeFlag = "1", IsBank = "1", IsMain = "0", IsInsure = "0", IsCredit = "0", _GroupCodeID = "2" },
                new { BankCode = "31", BankName = "בנק הבינלאומי", FreeFlag = "1", IsBank = "1", IsMain = "0", IsInsure = "0", IsCredit = "0", _GroupCodeID = "2" });
            // The service's reference tables and the case's events that the pages' lists read.
            var courts = new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "בית משפט השלום בחיפה" } } };
            courts.Persist(RdTables.rt_Court);
            new rt_SysTable { Rows = { new rt_SysTable.MessageTable { RowKey = 1, Value = "מידע על חשבונות" } } }.Persist(RdTables.rt_InfoEntityType);
            new rt_InformationSource { Rows = { new rt_InformationSource.MessageTable { InformationSourceID = 5, InformationSourceName = "רשות המסים", IsActive = 1 } } }.Persist(RdTables.rt_InformationSource);
            new rt_InfoTypeToInfoSource { Rows = { new rt_InfoTypeToInfoSource.MessageTable { InfoSourceID = 5, InfoEntityType = 1, IsActive = 1 } } }.Persist(RdTables.rt_InfoTypeToInfoSource);
            LocalRepository.SaveEntity(typeof(Sitting), new Sitting { MeetingDate = new DateTime(2027, 2, 1), StartTime = "10:00" }, EntityStoreTests.NewId(), 0, "727272", 1, "510001-01-24");
            LocalRepository.SaveEntity(typeof(SubmissionTaskData), new SubmissionTaskData { SubmissionTaskDocumentID = 4411, SubmissionTaskDesc = "המצאת מסמך", SubmissionTaskTargetDate = new DateTime(2027, 1, 1) }, EntityStoreTests.NewId(), 0, "727272", 1, "510001-01-24");
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", null);
            try { Directory.Delete(dir, true); } catch { }
        }

        void Table(string name, params object[] rows) => File.WriteAllText(Path.Combine(dir, name + ".json"), JArray.FromObject(rows).ToString());

        static object Party(string isCreditor, string ordinal, string first, string last) => new { _CaseID = "7", _IsCreditor = isCreditor, Ordinal = ordinal,
            First = first, Last = last, Auth = "1", Id = "000000018", Address = "הרצל 1", City = "חיפה", CityId = "4000", Zip = "3100000", Resident = "1", Phone = "04-1234567", Mail = "" };

        static readonly Dictionary<int, string[]> Mine = new Dictionary<int, string[]>
        {
            { 3, new[] { "300", "InsertPdfP300", "MotionThirdPartySeizure" } },
            { 4, new[] { "504", "InsertPdfP504_14", "MotionRealEstateSeizureRegistration" } },
            { 20, new[] { "400", "InsertPdfP400_159_V2", "MotionSummitDebtorForInvestigation" } },
            { 21, new[] { "400", "InsertPdfP400_59_V2", "MotionThirdPartyInvestigation" } },
            { 24, new[] { "407", "InsertPdfP407_110_V2", "MotionRepresentativeChangeAccount" } },
            { 25, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 2599991, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 2599992, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 28, new[] { "507", "InsertPdfP507_196", "MotionCaseDebtorRenovation" } },
            { 289999, new[] { "507", "InsertPdfP507_196", "MotionCaseDebtorRenovation" } },
            { 31, new[] { "401", "InsertPdfP401_112_V2", "MotionSittingDateDelay" } },
            { 32, new[] { "401", "InsertPdfP401_113_V2", "MotionSittingDateCancel" } },
            { 33, new[] { "403", "InsertPdfP403_122_V2", "MotionTransferToOtherUnit" } },
            { 36, new[] { "214_V2", "InsertPdfP214_63_V2", "MotionExecutionProceedingRenovation" } },
            { 39, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncreaseAdd" } },
            { 3999991, new[] { "502", "InsertPdfP502_101_v2", "Motion300.MotionsUcPage.MotionDebtFundIncrease1" } },
            { 3999995, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease5" } },
            { 3999996, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease6" } },
            { 3999997, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease7" } },
            { 3999998, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease8" } },
            { 3999999, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease9" } },
            { 39999910, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease10" } },
            { 39999913, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease13" } },
            { 46, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 47, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 48, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 49, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 50, new[] { "405", "InsertPdfP405_302", "MotionCompromiseSettelmentValidity" } },
            { 52, new[] { "227", "InsertPdfP227_303", "MotionSaleApproval" } },
            { 53, new[] { "226", "InsertPdfP226", "MotionIntermediateReport" } },
            { 54, new[] { "229", "InsertPdfP229", "MotionOfficialRecieverFinalReport" } },
            { 59, new[] { "213", "InsertPdfP213_98", "MotionWarrantConveyInformation" } },
            { 60, new[] { "213", "InsertPdfP213_99", "MotionWarrantConveyInformation_99" } },
            { 65, new[] { "508", "InsertPdfP508_55_V2", "MotionRenewedSeizure" } },
            { 73, new[] { "73", "InsertPdfP73", "MotionSubmissionTask" } },
            { 75, new[] { "75", "InsertPdfP75", "MotionWarningDeliveryReport" } },
        };

        void BlankPdf(string name)
        {
            string p = Path.Combine(dir, "pdf", name + ".pdf");
            if (File.Exists(p)) return;
            var doc = new Document(PageSize.A4);
            PdfWriter.GetInstance(doc, new FileStream(p, FileMode.Create));
            doc.Open(); doc.Add(new Paragraph(name)); doc.Close();
        }

        static readonly Dictionary<int, string> Fills = new Dictionary<int, string>
        {
            { 3, "inputCodeGorem=#first" }, { 4, "input1=1234;input2=56" }, { 20, "input4=הערה" }, { 21, "input11=הערה" },
            { 24, "input33=#first;input22=600;input37=123456;input4=הערה" }, { 25, "input4=7777;input6=12;input7=600;input8=1234;input3=נימוק" },
            { 2599991, "input3=נימוק" }, { 2599992, "input4=7777;input6=12;input7=600;input8=1234;input3=נימוק" },
            { 28, "input4=נימוק" }, { 289999, "input29=01/01/2024;input28=1000;input4=נימוק" },
            { 31, "input5=#first;input1=נימוק" }, { 32, "input5=#first;input1=נימוק" },
            { 33, "input37=#first;input4=הערה" }, { 36, "input4=הערה" },
            { 39, "input3=1000;input2=#first;input5=#first;input4=הערה" },
            { 3999991, "input28=1000;input26=01/01/2024" }, { 3999995, "input28=1000;input26=01/01/2024" }, { 3999996, "input28=1000;input26=01/01/2024" },
            { 3999997, "input28=1000;input29=01/01/2024;input33=12;input22=600;input37=123" }, { 3999998, "input31=#first;input34=5;input28=1000;input29=01/01/2024" },
            { 3999999, "input28=1000;input26=01/01/2024" }, { 39999910, "input28=1000;input1=01/01/2024;input29=01/01/2024;input6=01/01/2025" }, { 39999913, "input28=1000;input29=01/01/2024" },
            { 46, "input1=#first;input3=1000;input4=55;input5=נימוק" }, { 47, "input1=#first;input3=1000;input4=55;input5=נימוק" },
            { 48, "input1=#first;input3=1000;input4=55;input5=נימוק" }, { 49, "input1=#first;input3=1000;input4=55;input5=נימוק" },
            { 50, "input2=01/01/2024;input1=נימוק" }, { 52, "input5=1234567;input2=דוד;input3=לוי;input4=000000018;input1=נימוק" },
            { 53, "input2=1234567;input3=נימוק" }, { 54, "input2=1234567;input3=נימוק" },
            { 59, "inputCodeGorem=#first" }, { 60, "inputCodeGorem=#first" },
            { 65, "inputCodeGorem=#first;inputTotal=500;input1=הערה" }, { 73, "input2=#first;input4=הערה" }, { 75, "input1=#first;input2=01/01/2024;input10=הערה" },
        };

        static List<KeyValuePair<int, string>> Items(Input i) => (List<KeyValuePair<int, string>>)typeof(Input).GetField("items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(i);

        static void Fill(IEnumerable<Control> pages, string fills)
        {
            foreach (var f in fills.Split(';'))
            {
                string name = f.Substring(0, f.IndexOf('=')), value = f.Substring(f.IndexOf('=') + 1);
                var c = pages.SelectMany(p => p.Controls.Find(name, true)).First();
                if (c is CheckBox cb) cb.Checked = value == "1";
                else if (value.StartsWith("#")) { var i = (Input)c; var it = value == "#first" ? Items(i).First(m => m.Key != 0 && m.Key != -1) : Items(i).First(m => m.Key == int.Parse(value.Substring(1))); i.SelectedKeyValueItem = it; }
                else c.Text = value;
            }
        }

        [Fact]
        public void Explore()
        {
            var log = new System.Text.StringBuilder();
            foreach (var kv in Mine) if (!LayoutMotion.Motions.ContainsKey(kv.Key)) LayoutMotion.Motions[kv.Key] = kv.Value;
            using (WebServiceTests.StartService())
                foreach (int type in Mine.Keys)
                {
                    try
                    {
                        BlankPdf(Mine[type][0]);
                        var f = new LayoutMotion(type, 7, "", 0f);
                        log.AppendLine("== " + type + " " + string.Join(",", LayoutMotion.Motions[type].Skip(2)));
                        var pages = Pages(f).ToList();
                        foreach (var page in pages)
                            foreach (var inp in All(page).OfType<Input>().Where(i => Items(i).Count > 0)) log.AppendLine("   " + inp.Name + " items: " + string.Join(",", Items(inp).Take(4).Select(m => m.Key + ":" + m.Value)) + " (" + Items(inp).Count + ")");
                        if (type == 25 || type == 2599991 || type == 2599992) pages[0].GetType().GetMethod("InitializeProperty").Invoke(pages[0], new object[] { type == 25 ? 1 : type == 2599992 ? 2 : 3, "510001-01-24" });
                        log.AppendLine("  empty: " + f.ValidatePage(0).Replace("\n", " | "));
                        Fill(pages, Fills[type]);
                        log.AppendLine("  filled: " + string.Concat(pages.Select((p, i) => f.ValidatePage(i))).Replace("\n", " | "));
                        int last;
                        using (var mo = new Data.MotionTable.MotionOut(true)) last = mo.GetListMotionForSendToHozlap().Select(m => m.dbID).DefaultIfEmpty(0).Max();
                        try { log.AppendLine("  submit: " + f.Submit()); } catch (Exception ex) { log.AppendLine("  submit!! " + ex.GetType().Name + " " + ex.Message + " " + ex.StackTrace.Split('\n').FirstOrDefault()); }
                        using (var mo = new Data.MotionTable.MotionOut(true))
                            foreach (var m in mo.GetListMotionForSendToHozlap().Where(m => m.dbID > last)) log.AppendLine("  xml: " + m.Body);
                        f.Dispose();
                    }
                    catch (Exception ex) { log.AppendLine("!! " + type + " " + ex); }
                }
            File.WriteAllText("/tmp/p7b/explore.txt", log.ToString());
        }

        static IEnumerable<UserControl> Pages(Form f) => All(f).OfType<UserControl>().Where(c => c.GetType().Namespace.Contains("MotionsUcPage"));
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
