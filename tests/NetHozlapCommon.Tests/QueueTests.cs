using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Data.ExtractData.CaseInfo;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Model.WebApi;
using Xunit;

namespace NetHozlapCommon.Tests
{
    [Collection("db")]
    public class QueueTests
    {
        /// Job 4: a motion from the UI is queued (id prefixed with the software company index), packed into a numbered
        /// out-file, and the execution office's answer updates its status.
        [Fact]
        public void MotionQueueFileNumberingAndResponse()
        {
            string lic = "400001";
            var motion = new WebApiMotion { SystemID = "41", CaseHozlapID = "510004-01-24", DateCreated = DateTime.Now.AddDays(-1),
                BodyBase64 = "<Message><MotionData><MotionTypeID>8</MotionTypeID><IdentificationFromSystem>41</IdentificationFromSystem></MotionData></Message>" };
            using (var mo = new MotionOut(true))
            using (var fo = new FileOut(true))
            {
                mo.InsertNewMotion(motion, lic, 2);
                var queued = mo.GetListMotionForSendToHozlap().Single(m => m.LicenseNumber == lic);
                Assert.Contains("<IdentificationFromSystem>0_41</IdentificationFromSystem>", queued.Body);
                Assert.Equal(2, queued.ModuleVersion);

                var n1 = fo.GetNextNumerator(2024);
                int file = fo.InsertNewFileOut(n1, 2024, "MASADIT_b_tucna_hotzlap_2024_1.xml", 1, "Motion");
                var n2 = fo.GetNextNumerator(2024);
                Assert.Equal(n1.Single().Value + 1, n2.Single().Value);
                mo.UpdateFileID(new List<int> { queued.dbID }, file);
                Assert.DoesNotContain(mo.GetListMotionForSendToHozlap(), m => m.LicenseNumber == lic);

                mo.UpdateMotionByResponceQuestions(new List<ResponseMotionMessage> { new ResponseMotionMessage {
                    IdentificationFromSystem = "0_41", LawyerLegalEntityNumber = 400001, MotionID = 9, ProcessNumber = "P-9", MessageType = "SuccessMessage" } },
                    DateTime.Now, "resp.xml");
                var status = mo.GetMotionOutStatus(new List<int> { 41 }, lic).Single();
                Assert.Equal((1, "P-9"), (status.ResponseFlagType, status.ProcessNumber));
                Assert.Single(mo.GetListMotionsOutStatusByFilterDateCreated(DateTime.Today.AddDays(-2), DateTime.Now, lic));
                Assert.Contains("#CCFFCC\"><td style=\"border: 1px solid gray; \">510004-01-24</td>", new MotionOutPage().GetMotionOutStatusList(lic));
            }
        }

        /// Job 5: an open-case request is queued, sent in a file, answered, and a same-day repeat is marked.
        [Fact]
        public void OpenCaseQueueResponseAndDuplicateInDay()
        {
            string lic = "500001";
            Func<string, WebApiMotion> req = src => new WebApiMotion { LicenseNumber = lic, CaseHozlapID = src, DateCreated = DateTime.Now,
                BodyBase64 = "<Message><CaseDetail><CaseTypeID>2</CaseTypeID><SourceCaseNumber>" + src + "</SourceCaseNumber></CaseDetail></Message>" };
            using (var oc = new OpenCaseOut(true))
            {
                oc.InsertNewOpenCase(req("71"), "פתיחת תיק");
                oc.InsertNewOpenCase(req("72"), "פתיחת תיק");
                var queued = oc.GetListOpenCaseForSendToHozlap().Where(m => m.LicenseNumber == lic).ToList();
                Assert.Equal(2, queued.Count);
                Assert.Contains("<SourceCaseNumber>0_71</SourceCaseNumber>", queued[0].Body);

                oc.UpdateFileID(new List<int> { queued[0].dbID }, 1, "N-1");
                oc.UpdateDuplicateInDay(new List<int> { queued[1].dbID });
                oc.UpdateMotionByResponceQuestions(new List<ResponseOpenCaseMessage> { new ResponseOpenCaseMessage {
                    SourceCaseNumber = "0_71", LicenseNumber = lic, CaseNumber = "510005-01-24", MessageType = "SuccessMessage" } }, DateTime.Now, "N-1");

                var status = oc.GetOpenCaseOutStatus(new List<string> { "71", "72" }, lic);
                Assert.Equal((1, "510005-01-24"), (status[0].ResponseFlagType, status[0].CaseNumber));
                Assert.Equal(-1, status[1].ResponseFlagType);
                Assert.Empty(oc.GetListOpenCaseForSendToHozlap().Where(m => m.LicenseNumber == lic));
            }
        }
    }
}
