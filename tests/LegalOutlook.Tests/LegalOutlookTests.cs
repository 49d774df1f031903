using LegalNetLib.Data;
using OutlookHost;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

public class LegalOutlookTests : IClassFixture<LegalEnvCleanup>
{
    static string TempFile(string name, string content)
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name), content);
        return Path.Combine(dir, name);
    }

    static Host Load(params string[] mails)
    {
        Host host = new Host(Host.MakeOutlook(mails));
        host.Load();
        return host;
    }

    [Fact]
    public void AttachFromLegal_AddsTheChosenDocumentsToTheMailBeingWritten()
    {
        int caseId = LegalEnv.AddCase("8001", "גולן");
        string doc = Events(LegalEnv.AddDoc(caseId, "חוות דעת", ".docx", "x"));
        LegalEnv.AddDoc(caseId, "נספח", ".pdf", "y");
        foreach (string showSubject in new[] { "1", "0" })
        {
            RegData.SetValue("ShowSubjectToEmail", showSubject);
            Host host = Load();
            using (new UiDriver(UiDriver.PickCase("frmOpenDoc", "8001"), UiDriver.PickDocs("חוות דעת", "נספח"), UiDriver.ClickOK("frmOpenDoc")))
                host.Click("btnAddFromLegal");
            Outlook.Attachments atts = ((Outlook.MailItem)host.App.Inspector.CurrentItem).Attachments;
            Assert.Equal(2, atts.Count);
            Outlook.Attachment att = atts.Cast<Outlook.Attachment>().Single(a => a.FileName == Path.GetFileName(doc));
            Assert.Equal(showSubject == "1" ? Path.GetFileNameWithoutExtension(doc) : Path.GetFileName(doc), att.DisplayName);
        }
    }

    static string Events(int actId) { return LegalNetLib.Core.Events.GetFileAttachedbyActID(actId); }

    [Fact]
    public void SaveEmail_FilesEachSelectedMailIntoTheCase()
    {
        int caseId = LegalEnv.AddCase("8002", "שמעון");
        Host host = Load("זימון לדיון", "פסק דין");
        using (new UiDriver(UiDriver.PickCase("frmSaveDoc", "8002"), UiDriver.ClickOK("frmSaveDoc")))
            host.Click("RibbonMain.btnSaveEmail");
        var rows = LegalEnv.Rows("SELECT ActTeur, DocPath FROM tblCaseAct WHERE CaseID=@p0 ORDER BY ActID", caseId);
        Assert.Equal(new[] { "זימון לדיון", "פסק דין" }, rows.Select(r => (string)r[0]));
        Assert.StartsWith("Subject: פסק דין", File.ReadAllText((string)rows[1][1]));
        Assert.EndsWith(".msg", (string)rows[1][1]);
    }

    [Fact]
    public void SaveFile_FilesTheCheckedAttachmentsUnderTheirNewNames()
    {
        int caseId = LegalEnv.AddCase("8003", "אלון");
        Host host = Load("מסמכים|" + TempFile("scan.pdf", "scan") + "|" + TempFile("other.docx", "other"));
        host.App.Explorer.Selection.Add(new object()); // a selected item that is not a mail (a meeting request, a report)
        using (new UiDriver(UiDriver.PickCase("frmSaveDoc", "8003"), UiDriver.ClickOK("frmSaveDoc"),
            UiDriver.Do("frmSelAtt", f => { DataGridView g = UiDriver.All<DataGridView>(f).First(); g.Rows[0].Cells[1].Value = "תצהיר"; g.Rows[1].Cells[0].Value = false; }),
            UiDriver.ClickOK("frmSelAtt")))
            host.Click("RibbonMailItem.btnSaveFile");
        object[] row = LegalEnv.Rows("SELECT ActTeur, DocPath FROM tblCaseAct WHERE CaseID=@p0", caseId).Single();
        Assert.Equal("תצהיר", row[0]);
        Assert.EndsWith(".pdf", (string)row[1]);
        Assert.Equal("scan", File.ReadAllText((string)row[1]));
    }

    [Fact]
    public void SaveFile_AsANewVersionOfAnExistingDocument()
    {
        int caseId = LegalEnv.AddCase("8004", "ברק");
        int sourceId = LegalEnv.AddDoc(caseId, "הסכם שכר", ".docx", "v1");
        Host host = Load("תיקונים|" + TempFile("agreement.docx", "v2"));
        using (new UiDriver(UiDriver.PickCase("frmSaveDoc", "8004"), UiDriver.ClickOK("frmSaveDoc"),
            UiDriver.Do("frmSelAtt", f => UiDriver.All<CheckBox>(f).First().Checked = true), UiDriver.ClickOK("frmSelAtt"),
            UiDriver.PickCase("frmSaveDocVersion", "8004"), UiDriver.PickDocs("הסכם שכר"), UiDriver.ClickOK("frmSaveDocVersion")))
            host.Click("btnSaveFile");
        object[] ver = LegalEnv.Rows("SELECT ActIDChild, DocPathVer FROM tblCaseActVer WHERE ActID=@p0", sourceId).Single();
        Assert.Equal("v2", File.ReadAllText((string)ver[1]));
        Assert.Equal(caseId.ToString(), LegalNetLib.Core.Events.GetCaseIDbyActID((int)ver[0]));
    }
}
