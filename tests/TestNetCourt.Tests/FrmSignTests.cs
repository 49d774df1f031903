using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using TestNetCourt;
using Xunit;

/// <summary>Job 5: frmSign.SignFile signs a PDF or TIFF into a .sgn envelope in the folder the user picks; other files are refused.</summary>
[Collection("NetCourt")]
public class FrmSignTests
{
    public FrmSignTests() { TestEnv.Init(); TestEnv.InstallCertificate(); }

    static string Desktop => Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");

    [Theory]
    [InlineData("כתב טענות.pdf")]
    [InlineData("סריקה.tif")]
    public void SignsIntoAnEnvelopeOnTheChosenFolder(string name)
    {
        string file = Path.Combine(TestEnv.Root, name);
        File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4 });
        using (var form = new frmSign())
            Assert.Contains("בחר תעודה לחתימה", TestEnv.AcceptDialogs(() => form.SignFile(file)));

        var doc = new XmlDocument();
        doc.Load(Path.Combine(Desktop, name + ".sgn"));
        Assert.Equal("AQIDBA==", doc.SelectSingleNode("//DocumentContent").InnerText);
        Assert.Equal(Path.GetExtension(name).Substring(1), doc.SelectSingleNode("//DocumentExtension").InnerText);
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
        var signed = new SignedXml(doc);
        signed.LoadXml((XmlElement)doc.SelectSingleNode("//ds:Signature", ns));
        Assert.True(signed.CheckSignature());
        Assert.True(File.Exists(file));
    }

    [Fact]
    public void RefusesOtherFilesWithItsMessage()
    {
        string file = Path.Combine(TestEnv.Root, "מכתב.txt");
        File.WriteAllText(file, "x");
        using (var form = new frmSign())
            Assert.Equal(new[] { "ליגל - חתימה" }, TestEnv.AcceptDialogs(() => form.SignFile(file)));
        Assert.False(File.Exists(Path.Combine(Desktop, "מכתב.txt.sgn")));
    }
}
