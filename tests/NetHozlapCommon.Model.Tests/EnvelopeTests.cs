using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.DbModel;
using NetHozlapCommon.Model.Envelops;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using Xunit;

public class EnvelopeTests
{
    static string MotionBody(string id)
    {
        var m = (BaseOpenMotion)new BaseOpenMotion().TestNew();
        m.Message.MotionData.IdentificationFromSystem = id;
        return Helper.Serialze(m);
    }

    [Fact]
    public void OpenMotionEnvelope_NumbersMotionsIntoOneFile()
    {
        var list = new List<MotionOutModel> { new MotionOutModel { Body = MotionBody("0_41") }, new MotionOutModel { Body = MotionBody("0_42") } };
        var doc = XDocument.Parse(EnvelopeOpenMotion.ConvertMotionListToFileContent(list, "17"));
        var header = doc.Root.Element("Header");
        Assert.Equal("b_tucna1", doc.Root.Name.NamespaceName);
        Assert.Equal("OpenMotion", (string)header.Element("Interface"));
        Assert.Equal("17", (string)header.Element("SerialNo"));
        Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d$", (string)header.Element("CreationTimeDate")); // as the open-case envelope writes it
        Assert.Equal("2", (string)header.Element("NoOfRecords"));
        Assert.Equal(new[] { "0_41", "0_42" }, doc.Root.Element("Body").Elements("Message")
            .Select(m => (string)m.Element("OpenMotion").Element("Message").Element("MotionData").Element("IdentificationFromSystem")));

        string file = Path.Combine(Path.GetTempPath(), "MASADIT_b_tucna_hotzlap_test_" + System.Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(file, "old");
        EnvelopeOpenMotion.StreamWriteMotionsToFile(file, "17", list);
        Assert.Equal(2, XDocument.Load(file).Root.Element("Body").Elements("Message").Count());
        File.Delete(file);
    }

    [Fact]
    public void OpenCaseEnvelope_CarriesHeaderAndBodies()
    {
        string body = Helper.Serialze(BaseOpenCase.Test("CheckCaseDetail"));
        var doc = XDocument.Parse(EnvelopeOpenCase.ConvertOpenCaseListToFileContent(new List<OpenCaseOutModel> { new OpenCaseOutModel { Body = body } }, "5"));
        var header = doc.Root.Element("Header");
        Assert.Equal(new[] { "MASADIT", "b_tucna", "hotzlap", "5", "1" },
            new[] { "Source", "Interface", "Target", "SerialNo", "NoOfRecords" }.Select(n => (string)header.Element(n)));
        Assert.Equal("CheckCaseDetail", (string)doc.Root.Element("Body").Element("Message").Element("OpenCase").Element("Message").Attribute("Type"));
    }

    [Fact]
    public void Transform_SerializesAndReadsBackMessages()
    {
        var motion = (BaseOpenMotion)new BaseOpenMotion().TestNew();
        string xml = Transform.Serialze(motion);
        Assert.StartsWith("<OpenMotion><RequestHeader>", xml);
        var back = Transform.Desrialize<BaseOpenMotion>(xml);
        Assert.Equal("000000018", back.RequestHeader.UserId);
        Assert.Equal("000123456", back.Message.MotionData.LawyerDetails.AccountNumber);
        Assert.Equal("AssetDesc_0", back.Message.MotionThirdPartySeizure.AssetDesc);

        var reply = Transform.Desrialize<ResponseMotionMessage>(Transform.Serialze(new ResponseMotionMessage { IdentificationFromSystem = "0_42", MotionID = 7 }));
        Assert.Equal(7, reply.MotionID);
        Assert.Null(Transform.Desrialize<ResponseMotionMessage>("<Other/>"));
    }
}
