using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LegalNetCourt;
using MasTelveraJumper;
using NetHameshpatDll;
using Xunit;

/// <summary>Job 4: NetCourt, driven as the host drives it, stores what the court stand-in returns in the host stand-in.</summary>
[Collection("NetCourt")]
public class NetCourtTests
{
    const string Court = "9623-06-18";

    public NetCourtTests()
    {
        TestEnv.Init();
        // The host's data: one active case with its court number, the signed-in lawyer.
        foreach (var f in Directory.GetFiles(Store.Dir)) File.Delete(f);
        Store.Insert("cases", "CaseNum", "תיק 1", "CourtNum", Court, "OwnerTZ", "012345678", "Active", 1, "NumeratorGroupID", 1, "NetCourtCaseTypeID", 0);
        Store.SetSetting("CurrentUserTZ", "012345678");
        StaticVariables.CleanCaseListFiles();
    }

    static int Rows(string table) => Store.Rows(table).Count;

    [Fact]
    public void FullSyncStoresEveryStageAndTheDocuments()
    {
        var court = new NetCourt();
        Assert.True(court.GetDataFromNetCourtALL());
        Assert.Equal(new[] { 2, 1, 1, 2, 1, 1 }, new[] { "pleas", "processes", "decisions", "sides", "tasks", "sittings" }.Select(t => Rows("netcourt_" + t)));
        Assert.Equal("15/07/2018 16:45", Store.Get(Store.Rows("netcourt_decisions")[0], "Date"));
        Assert.Contains("10/06/2018 14:30", Store.Rows("netcourt_pleas").Select(r => Store.Get(r, "Date")));
        Assert.Equal("10/06/2018 14:30", Store.Get(Store.Rows("netcourt_processes")[0], "Date"));
        Assert.Equal("השופט כהן", Store.Get(Store.Rows("netcourt_sittings")[0], "JudgeName"));
        Assert.Equal(new[] { "188065094", "188065120", "188070001" }, Store.Rows("netcourt_docs").Select(r => Store.Get(r, "DocID")).OrderBy(x => x));
        Assert.All(Store.Rows("acts"), a => Assert.StartsWith("%PDF", File.ReadAllText(Store.Get(a, "DocPath"))));
        Assert.Equal(6, court.CountCaseListFiles());
    }

    [Fact]
    public void OneStageSkipsCasesAlreadyDone()
    {
        var court = new NetCourt();
        string last = null;
        court.EndProgressSub = s => last = s;
        Assert.True(court.GetDataFromNetCourt(1));
        Assert.Equal(2, Rows("netcourt_pleas"));
        Assert.StartsWith("בוצע סנכרון עבור 1", last);
        court.GetDataFromNetCourt(1);
        Assert.Equal(2, Rows("netcourt_pleas"));
    }

    [Fact]
    public void EachSyncOfTheCaseSet()
    {
        var court = new NetCourt();
        object host = court.GetOjObject();
        court.SetCaseNum(1, TestEnv.Root + "\\", "ת\"א " + Court, "1", "0", "0");
        court.SyncPleas(ref host);
        court.SyncProcess(ref host);
        court.SyncDecision(ref host);
        court.SyncCaseSides(ref host);
        court.SyncCaseSubmission(ref host);
        court.SyncCaseSittings(ref host);
        Assert.Equal(new[] { 2, 1, 1, 2, 1, 1 }, new[] { "pleas", "processes", "decisions", "sides", "tasks", "sittings" }.Select(t => Rows("netcourt_" + t)));
        Assert.Equal("1", Store.Get(Store.Rows("netcourt_pleas")[0], "CaseID"));
        Assert.Equal("ישראלי", Store.Get(Store.Rows("netcourt_sides")[0], "LASTNAME"));

        Assert.True(court.GetDataDocs());
        Assert.Equal(3, Rows("netcourt_docs"));

        court.SaveDocument(188070001);
        Assert.True(File.Exists(TestEnv.Root + "\\החלטה 188070001.pdf"));
    }

    [Fact]
    public void StandAloneImportMergesTheListedCases()
    {
        string list = Path.Combine(StaticVariables.GetLocalDataPath(), @"Data\ImportList.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(list));
        File.WriteAllText(list, "012345678#1234-05-20;01/06/2020#555-01-21;02/02/2021");
        try { new NetCourt().ImportDataInStandAloneMode(); }
        finally { File.Delete(list); }
        Assert.Equal("012345678", Store.Setting("StandAloneTZ"));
        Assert.NotNull(Store.Find("cases", "CourtNum", "1234-05-20"));
        Assert.NotNull(Store.Find("cases", "CourtNum", "555-01-21"));
    }

    [Fact]
    public void MenuAndReferenceTableDownload()
    {
        var court = new NetCourt();
        court.TestMenuShow();
        var menu = Application.OpenForms.OfType<NetHameshpatDll.Menu>().Single();
        Assert.Equal("012345678", new StaticVariables().GetUserID());
        Assert.False(StaticVariables.RunAsDemoMenu);
        menu.Close();

        Assert.Single(TestEnv.AcceptDialogs(court.DownloadNetcourtDB, "btnUpdate"));
        Assert.Equal("כתב תביעה", new NetHameshpatDll.Responses.GetPleasListByCaseResponse().GetDocumentTypeByID(12));
    }

    [Fact]
    public void CaseListHousekeepingAndConfiguration()
    {
        var court = new NetCourt();
        Assert.Equal(Court, court.RemoveCaseListItemsWithEntriesInFolder(Court, 2));
        court.AddCaseListFile(Court, 2);
        Assert.Equal("", court.RemoveCaseListItemsWithEntriesInFolder(Court, 2));
        court.RemoveCaseListFile(Court, 2);
        Assert.Equal(0, court.CountCaseListFiles());
        court.AddCaseListFile(Court, 2);
        court.DeleteCaseListTypeFolder(2);
        Assert.True(court.CleanCaseListFolder());
        Assert.Equal(0, court.CountCaseListFiles());

        Assert.Equal("4020-02-19", court.CleanCourtNumNew("ת\"א 4020-02-19 x"));
        Assert.Equal("123/05", court.CleanCourtNumOld("עא 123/05"));
        Assert.True(court.SetLawyerID("033333333"));
        Assert.Equal("033333333", new StaticVariables().GetUserID());
        Assert.Equal("012345678", court.GetLaswyerTzId());
        Assert.False(court.GetRunAsDemoFromOJ());
        Assert.Equal(Court, court.GetCaseCourtNumListActive(court.GetOjObject()));
        NetCourt.SetCommandArgs("SYNC");
        Assert.Equal("SYNC", StaticVariables.CommandArgs);
        CertificateClass.LocalcertTempFile = "x";
        court.ResetSyncProgressCertificate();
        Assert.Equal("", CertificateClass.LocalcertTempFile);
    }
}
