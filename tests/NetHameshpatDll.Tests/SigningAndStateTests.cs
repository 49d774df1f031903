using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using NetHameshpatDll;
using NetHameshpatDll.SignTools;
using Xunit;

/// <summary>Job 3: SignerNetHozlap.Sign makes the signed envelope; the case-list files of StaticVariables.</summary>
[Collection("NetCourt")]
public class SigningAndStateTests
{
    public SigningAndStateTests() { TestEnv.Init(); }

    [Fact]
    public void SignMakesAVerifiableEnvelopeAndDeletesTheSource()
    {
        TestEnv.InstallCertificate();
        string file = Path.Combine(TestEnv.Root, "כתב תביעה.pdf");
        File.WriteAllText(file, "%PDF-1.1 test");
        string xml = null;
        var titles = TestEnv.AcceptDialogs(() => xml = new SignerNetHozlap().Sign(file, s => { }));
        Assert.Equal(new[] { "בחר תעודה לחתימה" }, titles);

        var doc = new XmlDocument();
        doc.LoadXml(xml);
        Assert.Equal("כתב תביעה", doc.SelectSingleNode("//DocumentOriginName").InnerText);
        Assert.Equal(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("%PDF-1.1 test")), doc.SelectSingleNode("//DocumentContent").InnerText);
        Assert.Contains("Test Lawyer", doc.SelectSingleNode("//CertificateDataset/Certificate/Subject").InnerText);
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
        var signed = new SignedXml(doc);
        signed.LoadXml((XmlElement)doc.SelectSingleNode("//ds:Signature", ns));
        Assert.True(signed.CheckSignature());
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void CaseListFilesMarkDoneCasesPerStage()
    {
        Assert.Equal("9623-06-18@1-01-20", StaticVariables.RemoveCaseListItemsWithEntriesInFolder("9623-06-18@1-01-20", 3));
        StaticVariables.AddCaseListFile("9623-06-18", 3);
        Assert.Equal(1, StaticVariables.CountCaseListFiles());
        Assert.Equal("1-01-20", StaticVariables.RemoveCaseListItemsWithEntriesInFolder("9623-06-18@1-01-20@9623-06-18", 3));
        Assert.Equal("9623-06-18", StaticVariables.RemoveCaseListItemsWithEntriesInFolder("9623-06-18", 4));
        StaticVariables.RemoveCaseListFile("9623-06-18", 3);
        Assert.Equal(0, StaticVariables.CountCaseListFiles());
        StaticVariables.AddCaseListFile("12/3", 3);
        Assert.True(StaticVariables.CleanCaseListFiles());
        Assert.Equal(0, StaticVariables.CountCaseListFiles());
    }
}
