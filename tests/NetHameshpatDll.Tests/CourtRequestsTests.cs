using System;
using System.IO;
using System.Linq;
using NetHameshpatDll;
using NetHameshpatDll.Requests;
using Xunit;

/// <summary>Job 1: each court request sent to the court stand-in, its reply read into the response classes.</summary>
[Collection("NetCourt")]
public class CourtRequestsTests
{
    public CourtRequestsTests() { TestEnv.Init(); }

    static T Send<T>(T req) where T : RequestHeader2
    {
        req.CaseNum = "9623-06-18";
        req.NumeratorID = "1";
        var adaptor = new NetMishpatDataAdaptor();
        adaptor.Fill(req);
        Assert.Equal("", adaptor.LastError);
        Assert.StartsWith(StaticVariables.RequestPath, adaptor.RequestPath);
        Assert.Contains("<CaseNumber>9623</CaseNumber>", File.ReadAllText(adaptor.RequestPath));
        Assert.StartsWith(StaticVariables.ResponsePath, adaptor.ResponsePath);
        Assert.True(File.Exists(adaptor.ResponsePath));
        return req;
    }

    [Fact]
    public void EachRequestIsSentAndItsReplyRead()
    {
        var pleas = Send(new GetPleasListByCase()).Res;
        Assert.Equal(new[] { 188065094, 188065120 }, pleas.PleasList.Select(p => p.DocumentID));
        Assert.Equal("כתב הגנה", pleas.PleasList[1].DocumentDesc);

        var decision = Send(new GetDecisionRequest()).Res.DecisionList.Single();
        Assert.Equal(7001, decision.DecisionId);
        Assert.Equal(new DateTime(2018, 7, 15, 16, 45, 0), decision.DecisionSignatureDate);

        var entity = Send(new GetProcessListRequest()).Res.EntityDataList.Single();
        Assert.Equal(84520079, entity.EntityID);

        var parties = Send(new GetCasePartiesRequest()).Res.ResBody.ResponseData.Data;
        Assert.Equal(new[] { "ישראלי", null }, parties.Cast<NetHameshpatDll.Responses.Body.GetCaseSides.GetPartiesByCaseResponseResponseDataData>().Select(p => p.LastName));

        var activity = Send(new GetCaseSubmissionRequest()).Res.ResBody.ResponseData.Activities.Activity[0];
        Assert.Equal("תצהיר עדות ראשית", activity.Documents.Document[0].SubmissionDocumentDesc);

        var sitting = Send(new GetCaseSittingRequest()).Res.ResponseData.Sittings.Single();
        Assert.Equal("88136306", sitting.SittingID);

        var optional = Send(new GetOptionalSubmissions()).Res;
        Assert.Equal(12, optional.DocumentTypeID);
        Assert.Equal(new[] { 14, 22 }, optional.DocumentTypesToBeSubmittedList.Select(d => d.InitialDocumentID));

        var document = new DocumentRequest(188065094);
        var docAdaptor = new NetMishpatDataAdaptor();
        Assert.True(docAdaptor.Fill(document));
        Assert.Equal("כתב תביעה 188065094", document.Res.DocumentList.Single().DocumentOriginName);
        string saved = document.Res.SaveAs(TestEnv.Root, document.Res.DocumentList[0]);
        Assert.StartsWith("%PDF", File.ReadAllText(saved));
        // Envelopes that follow one another are each read.
        var attachments = new DocumentRequest(188065200);
        Assert.True(new NetMishpatDataAdaptor().Fill(attachments));
        Assert.Equal(new[] { "נספח א", "נספח ב" }, attachments.Res.DocumentList.Select(d => d.DocumentOriginName));
        Assert.Equal(new[] { "חבילה 1", "חבילה 2" }, attachments.Res.DocumentList.Select(d => d.SignaturePackage));
        Assert.Equal(new[] { "2018-06-09T10:00:00", "2018-06-10T11:00:00" }, attachments.Res.DocumentList.Select(d => d.DocumentCreationDate));

        var caseFee = new CaseFeeCalculateRequest(1, 2, 3, 4, 5000, DateTime.Today, 0);
        var feeAdaptor = new NetMishpatDataAdaptor();
        Assert.True(feeAdaptor.Fill(caseFee));
        Assert.Equal(1350, caseFee.Res.Sum);
        Assert.True(caseFee.Res.IsSecondHalfFeeExist);
        // The source id goes out as the caller set it.
        Assert.Contains("<SourceID>0</SourceID>", File.ReadAllText(feeAdaptor.RequestPath));

        var motionFee = new MotionFeeCalculateRequest(1, 2, 3, 4, true, DateTime.Today, 0);
        Assert.True(feeAdaptor.Fill(motionFee));
        Assert.Equal(420, motionFee.Res.Sum);
        Assert.Contains("<SourceID>0</SourceID>", File.ReadAllText(feeAdaptor.RequestPath));

        var law = new LawClause().GetLawClauseByID(1).Single();
        Assert.Equal("הגדרות", law.LawClauseDesc);

        // An empty document id does not merge the decision with the next one.
        var decisions = new GetDecisionRequest { CaseNum = "5-01-20", NumeratorID = "1" };
        new NetMishpatDataAdaptor().Fill(decisions);
        Assert.Equal(new[] { 7002, 7003 }, decisions.Res.DecisionList.Select(d => d.DecisionId));
    }

    [Fact]
    public void ACaseTheCourtDoesNotKnowComesBackAsAnErrorID()
    {
        var req = new GetPleasListByCase { CaseNum = "1-01-20", NumeratorID = "1" };
        new NetMishpatDataAdaptor().Fill(req);
        Assert.Equal("1", req.Res.ErrorID);
        Assert.Empty(req.Res.PleasList);
        var parties = new GetCasePartiesRequest { CaseNum = "1-01-20", NumeratorID = "1" };
        new NetMishpatDataAdaptor().Fill(parties);
        Assert.Equal("1", parties.Res.ErrorID);
        var submissions = new GetCaseSubmissionRequest { CaseNum = "1-01-20", NumeratorID = "1" };
        new NetMishpatDataAdaptor().Fill(submissions);
        Assert.Equal("1", submissions.Res.ErrorID);
        var sittings = new GetCaseSittingRequest { CaseNum = "1-01-20", NumeratorID = "1" };
        new NetMishpatDataAdaptor().Fill(sittings);
        Assert.Equal("1", sittings.Res.ResponseHeader.ErrorId);
    }

    [Fact]
    public void AnUnreachableCourtIsReportedInLastError()
    {
        var settings = NetHameshpatDll.Properties.Settings.Default;
        settings.CourtServerUrl = "http://127.0.0.1:1/";
        try
        {
            var adaptor = new NetMishpatDataAdaptor();
            adaptor.Fill(new GetPleasListByCase { CaseNum = "9623-06-18", NumeratorID = "1" });
            Assert.Contains("{GetPleaList.BuildXmlReponseFile}", adaptor.LastError);
        }
        finally { settings.CourtServerUrl = TestEnv.CourtUrl; }
    }

    [Theory]
    [InlineData("9623-06-18", 1, "9623", "06", "2018", null, null)]
    [InlineData("123/95", 2, null, null, null, "123", "1995")]
    [InlineData("123\\03", 2, null, null, null, "123", "2003")]
    [InlineData("778899", 0, null, null, null, null, null)]
    public void CaseNumberSelectsTheIdentification(string caseNum, int type, string number, string month, string year, string prevNumber, string prevYear)
    {
        var req = new RequestHeader2 { CaseNum = caseNum };
        Assert.Equal(type, req.CaseType);
        Assert.Equal(new[] { number, month, year, prevNumber, prevYear }, new[] { req.CaseNumber, req.CaseMonth, req.CaseYear, req.PreviousCaseNumber, req.PreviousCaseYear });
        if (type == 0) Assert.Equal(caseNum, req.CaseID);
    }
}
