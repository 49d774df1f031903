using LegalNetLib.Core;
using LegalNetLib.Data;
using LegalNetLib.Models;
using LegalNetLib.WorkFlow;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class LegalNetLibTests : IClassFixture<LegalEnvCleanup>
{
    [Fact]
    public void OpenDialogs_ReturnChosenDocuments_AndWordAndExcelDialogsListOnlyTheirFiles()
    {
        int caseId = LegalEnv.AddCase("9001", "כהן");
        LegalEnv.AddDoc(caseId, "כתב תביעה", ".docx", "a");
        LegalEnv.AddDoc(caseId, "פרוטוקול", ".pdf", "b");
        List<ActDocument> docs;
        using (new UiDriver(UiDriver.PickCase("frmOpenDoc", "9001"), UiDriver.PickDocs("כתב תביעה", "פרוטוקול"), UiDriver.ClickOK("frmOpenDoc")))
            docs = new DocWorkFlow().OpenDiaolgFiles();
        Assert.Equal(new[] { "כתב תביעה", "פרוטוקול" }.OrderBy(s => s), docs.Select(d => d.Subject).OrderBy(s => s));

        int listed = -1;
        ActDocument word;
        using (new UiDriver(UiDriver.PickCase("frmOpenDoc", "9001"), UiDriver.PickDocs("כתב תביעה"),
            UiDriver.Do("frmOpenDoc", f => { listed = UiDriver.All<ListView>(f).First().Items.Count; }), UiDriver.ClickOK("frmOpenDoc")))
            word = new DocWorkFlow().OpenDiaolgDocXInWordApp();
        Assert.Equal(1, listed);
        Assert.Equal("כתב תביעה", word.Subject);

        LegalEnv.AddDoc(caseId, "טבלת תשלומים", ".xlsx", "c");
        ActDocument sheet;
        using (new UiDriver(UiDriver.PickCase("frmOpenDoc", "9001"), UiDriver.PickDocs("טבלת תשלומים"),
            UiDriver.Do("frmOpenDoc", f => { listed = UiDriver.All<ListView>(f).First().Items.Count; }), UiDriver.ClickOK("frmOpenDoc")))
            sheet = new DocWorkFlow().OpenDiaolgXlsInExcelApp();
        Assert.Equal(1, listed);
        Assert.Equal("טבלת תשלומים", sheet.Subject);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void OpenDialog_DoubleClickReturnsTheDocument(bool access)
    {
        using (access ? LegalEnv.OnAccess() : null)
        {
            int caseId = LegalEnv.AddCase("9002", "לוי");
            int actId = LegalEnv.AddDoc(caseId, "הסכם", ".docx", "a");
            List<ActDocument> docs;
            using (new UiDriver(UiDriver.PickCase("frmOpenDoc", "9002"), UiDriver.PickDocs("הסכם"),
                UiDriver.Do("frmOpenDoc", f => f.GetType().GetMethod("matterDocs1_DocDblClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new LegalNetLib.UIControls.DVDocSelectedEventArgs { Document = ActDocument.GetDocument(actId) } }))))
                docs = new DocWorkFlow().OpenDiaolgFiles();
            Assert.Equal(actId, docs.Single().ID);
        }
    }

    [Fact]
    public void SaveAsDocXInLegalDB_AddsTheDocumentToTheChosenCase()
    {
        int caseId = LegalEnv.AddCase("9003", "מזרחי");
        string path;
        using (new UiDriver(UiDriver.PickCase("frmSaveDoc", "9003"),
            UiDriver.Do("frmSaveDoc", f => UiDriver.All<TextBox>(f).Last().Text = "2024-03-05"), UiDriver.ClickOK("frmSaveDoc")))
            path = new DocWorkFlow().SaveAsDocXInLegalDB(@"C:\TELVERA\Dataout\12_טיוטה.docx");
        object[] row = LegalEnv.Rows("SELECT ActID, CaseID, ActTeur, FromName FROM tblCaseAct WHERE DocPath=@p0", path).Single();
        Assert.Equal(Path.Combine(LegalEnv.Share, "Dataout", row[0] + "_2024-03-05.docx"), path);
        Assert.Equal(new object[] { caseId, "2024-03-05", "tester" }, row.Skip(1));
        Assert.True(Directory.Exists(Path.GetDirectoryName(path)));
    }

    [Fact]
    public void SaveDialog_WithNoCaseChosen_WarnsAndStaysOpen()
    {
        int caseId = LegalEnv.AddCase("9008", "שמעוני");
        string warning = null, path;
        // The warning's own message loop must run the driver, so the first click comes after the step returns.
        using (new UiDriver(UiDriver.Do("frmSaveDoc", f => f.BeginInvoke((Action)(() => UiDriver.ClickOK("frmSaveDoc")(f)))), UiDriver.Do("MessageBoxForm", f => { warning = f.Text; f.Close(); }),
            UiDriver.PickCase("frmSaveDoc", "9008"), UiDriver.ClickOK("frmSaveDoc")))
            path = new DocWorkFlow().SaveAsDocXInLegalDB("מסמך");
        Assert.Equal("שים לב", warning);
        Assert.Equal(caseId, LegalEnv.Rows("SELECT CaseID FROM tblCaseAct WHERE DocPath=@p0", path).Single()[0]);
    }

    [Fact]
    public void SaveAsDialog_WithList_GivesTheCaseAndThePickedDocumentsName()
    {
        int caseId = LegalEnv.AddCase("9007", "רון");
        LegalEnv.AddDoc(caseId, "בקשה לדחייה", ".docx", "x");
        RegData.RegSet("UseSaveWithListDialog", "1");
        LegalNetLib.UIModels.SaveDialogData dm;
        try
        {
            using (new UiDriver(UiDriver.PickCase("frmSaveDocWithList", "9007"), UiDriver.PickDocs("בקשה לדחייה"), UiDriver.ClickOK("frmSaveDocWithList")))
                dm = new DocWorkFlow().SaveAsDialog("מסמך");
        }
        finally
        {
            RegData.RegSet("UseSaveWithListDialog", "0");
        }
        Assert.Equal(caseId, dm.Matter.ID);
        Assert.Equal("בקשה לדחייה", dm.FileName);
        Assert.Single(LegalEnv.Rows("SELECT ActID FROM tblCaseAct WHERE CaseID=@p0", caseId));
    }

    [Fact]
    public void NewVersion_CopiesTheActAndLogsTheVersion()
    {
        int caseId = LegalEnv.AddCase("9004", "פרץ");
        int sourceId = LegalEnv.AddDoc(caseId, "חוזה", ".docx", "v1");
        string newPath = new DocWorkFlow().SaveAsDocXVersionSelf(Events.GetFileAttachedbyActID(sourceId));
        int newId = ActDocument.GetDocumentIdByDocPath(newPath);
        Assert.Equal(new object[] { caseId, "חוזה" }, LegalEnv.Rows("SELECT CaseID, ActTeur FROM tblCaseAct WHERE ActID=@p0", newId).Single());
        Assert.Equal(54, ActDocument.GetDocument(sourceId).ActKindID);
        Assert.Equal(new object[] { newId, newPath, "tester" }, LegalEnv.Rows("SELECT ActIDChild, DocPathVer, DocCreator FROM tblCaseActVer WHERE ActID=@p0", sourceId).Single());

        string dialogPath;
        using (new UiDriver(UiDriver.PickCase("frmSaveDocVersion", "9004"), UiDriver.PickDocs("חוזה"), UiDriver.ClickOK("frmSaveDocVersion")))
            dialogPath = new DocWorkFlow().SaveAsDocXVersion();
        Assert.EndsWith("_חוזה.docx", dialogPath);
        Assert.Equal(caseId.ToString(), Events.GetCaseIDbyActID(ActDocument.GetDocumentIdByDocPath(dialogPath)));
    }

    [Fact]
    public void ImportFileAsEventDoc_MovesTheFileIntoTheCase_WithoutAnOpenDatabase()
    {
        int caseId = LegalEnv.AddCase("9005", "אברהם");
        string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        File.WriteAllText(source, "pdf");
        int actId = new Events().ImportFileAsEventDoc(source, caseId, "אישור מסירה", true);
        string target = Events.GetFileAttachedbyActID(actId);
        Assert.Equal("pdf", File.ReadAllText(target));
        Assert.False(File.Exists(source));
        Assert.Equal("אישור מסירה", Events.GetFileNameWithoutExtAndActID(target));
        Assert.Equal(-1, new Events(true).ImportFileAsEventDoc(source, caseId, "_", true));
    }

    [Fact]
    public void FixedPathForLocalComputer_RebasesOnTheSharedFolder()
    {
        int actId = LegalEnv.AddDoc(LegalEnv.AddCase("9006", "דוד"), "צו", ".pdf", "x");
        string local = Events.GetFileAttachedbyActID(actId);
        Assert.Equal(local, Events.GetFixedPathForLocalComputer(local));
        string stored = @"C:\TELVERA\Dataout\" + Path.GetFileName(local);
        Assert.Equal(LegalEnv.Share + @"\Dataout\" + Path.GetFileName(local), Events.GetFixedPathForLocalComputer(stored));
        Assert.Throws<FileNotFoundException>(() => Events.GetFixedPathForLocalComputer(@"C:\TELVERA\Dataout\none.pdf"));
        Assert.Throws<FileNotFoundException>(() => Events.GetFixedPathForLocalComputer(@"C:\Other\none.pdf"));
    }

    [Fact]
    public void CaseIdLists_RecentFavoritesAndSearch()
    {
        int a = LegalEnv.AddCase("7001", "ישראלי משה");
        int b = LegalEnv.AddCase("7002", "ישראלי שרה");
        LegalEnv.AddDoc(b, "מסמך", ".docx", "x");
        using (DataAccess db = new DataAccess())
        {
            db.Execute("INSERT INTO tblCaseFavorites (CaseID, UserName) VALUES (@p0, 'tester')", a);
            Assert.Contains(a.ToString(), Matters.GetCaseFavoritesCaseIdList().Split(','));
            Assert.Contains(b.ToString(), Matters.GetCaseRecentCaseIdList().Split(','));
            Assert.Contains(b.ToString(), Matters.GetCaseNewlyAddedCaseIdList().Split(','));
            Assert.Equal("7002", Matters.GetCaseNum(b));
            string found = new Matters(db).GetCaseSearchCaseIdList("ישראלי שרה");
            Assert.Equal(new[] { b.ToString() }, found.Split(',').Distinct());
            Assert.Equal("0", new Matters(db).GetCaseSearchCaseIdList("אין-כזה"));
        }
        using (LegalEnv.OnAccess())
        {
            int c = LegalEnv.AddCase("7003", "DAN'S");
            using (DataAccess db = new DataAccess())
                Assert.Equal(c.ToString(), new Matters(db).GetCaseSearchCaseIdList("DAN'S"));
        }
    }

    [Fact]
    public void Permissions_ReadEachFlagFromItsOwnColumn()
    {
        using (DataAccess db = new DataAccess())
            db.Execute("INSERT INTO tblBankOwner (OwenrName, AuthOptionsDeny, BlockInOutEdit, AuthAlertRetainer) VALUES ('tester', 1, 0, 1)");
        Assert.True(Authorize.GetAuthValue(Authorize.enumAuthKey.AuthOptionsDeny));
        Assert.False(Authorize.GetAuthValue(Authorize.enumAuthKey.BlockInOutEdit));
        Assert.True(Authorize.GetAuthValue(Authorize.enumAuthKey.AuthAlertRetainer));
    }

    [Fact]
    public void Settings_InTheRegistryAndInTblBankReg()
    {
        RegData.RegSetCU("CurrentUser", "");
        RegData.RegSet("CurrentUser", "machine-user");
        Assert.Equal("machine-user", RegData.CurrentUserName);
        RegData.CurrentUserName = "tester";
        Assert.Equal("tester", RegData.CurrentUserName);

        Assert.Equal("1", RegData.GetValue("ShowSubjectToEmailTest", "1"));
        RegData.SetValue("ShowSubjectToEmailTest", "0");
        Assert.Equal("0", RegData.GetValue("ShowSubjectToEmailTest", "1"));
        RegData.SetValueProfile("Columns", "a,b");
        Assert.Equal("a,b", RegData.GetValue("Columns_tester"));
        Assert.Equal("a,b", RegData.GetValueProfile("Columns"));
    }
}
