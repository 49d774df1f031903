// The operations of the NetHozlap web service, each answered by the project's own server-side code in 012 (the user id is
// the licence number the data is kept under). Station pairing stands for the licence server and always refuses.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.ExtractData;
using NetHozlapCommon.Data.ExtractData.CaseInfo;
using NetHozlapCommon.Data.Information;
using NetHozlapCommon.Data.ItemsTable;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Model.Events.Entity;
using SeizurePropertyType = NetHozlapCommon.Data.SysTable.SeizurePropertyType;

namespace Stubs.NetHozlapWebService
{
    public class Operations
    {
        static T Use<T, D>(Func<D, T> f) where D : IDisposable, new() { using (var d = new D()) return f(d); }

        // news
        public WebApiEvent[] GetEventsUnread(string userId) => LocalRepository.GetEventsListUnread(userId).ToArray();
        public WebApiEvent[] GetEventsByDate(string userId, DateTime dateArrived) => LocalRepository.GetEventsList(userId, dateArrived).ToArray();
        public WebApiMasav[] GetMasavsUnread(string userId) => LocalRepository.GetMasavItems(userId, true).ToArray();
        public WebApiMasav[] GetMasavsAll(string userId) => LocalRepository.GetMasavItems(userId, false).ToArray();
        public WebApiEventPreview[] GetEventPreview(string userId, int[] eventId) => Use((PreviewGetDictionary p) => eventId.Select(p.GetHtmlStringByEventID).ToArray());
        public WebApiEventPreview GetEventPreviewByDBId(string userId, int dbId) => Use((PreviewGetDictionary p) => p.GetEventPreviewByDBId(dbId, false));
        public string GetUpdatePaymentOrderData(string userId, string hozlapCaseNum, int paymentOrderId) => Use((PreviewGetDictionary p) => p.GetEventPreviewByDBId(paymentOrderId).Html);
        // cases
        public ItemCaseParty[] GetCaseParty(string userId, string numCase, bool isCreditor) { using (var p = new ItemCaseParty(true)) return p.GetCasePartyList(numCase, isCreditor).ToArray(); }
        public bool ExistNewCases(string userId) => LocalRepository.ExistNewCases(userId);
        public ItemCase[] GetNewCases(string userId) { using (var c = new ItemCase(true)) return c.GetNewCases(userId).ToArray(); }
        public ItemCase[] GetNewUnitedCases(string userId) { using (var c = new ItemCase(true)) return c.GetNewUnitedCases(userId).ToArray(); }
        public bool UpdateIsNewStatus(string userId, WebApiCaseIdLookupItem[] caseLookup)
        {
            using (var c = new ItemCase(true)) foreach (var i in caseLookup) c.UpdateIsNewStatus(userId, i.DbId, i.TelveraCaseId);
            return true;
        }
        public string GetCaseDetails(string userId, int tabID, string paramEx, string caseNumber) => new CaseInfoIndex().GetCaseDetails(tabID, paramEx, caseNumber, userId);
        public string GetExecutionProceedingPage(string userId, string hozlapCaseNum, string processID, string sourceCaseSequenceNum) => new ExecutionProceedingPage().GetExecutionProceedingPage(hozlapCaseNum, processID, sourceCaseSequenceNum, userId);
        public string GetReplyInformationPage(string userId, string hozlapCaseNum, int eventRowId) => new InformationOrderReplyPage().GetReplyInformation(userId, hozlapCaseNum, eventRowId);
        // open case
        public bool InsertNewOpenCase(string userId, WebApiMotion openCaseRequestModel, string description) { using (var o = new OpenCaseOut(true)) o.InsertNewOpenCase(openCaseRequestModel, description); return true; }
        public WebApiOpenCaseOutStatusModel[] GetOpenCaseOutStatus(string userId, string[] sourceCaseNumbers) { using (var o = new OpenCaseOut(true)) return o.GetOpenCaseOutStatus(sourceCaseNumbers.ToList(), userId).ToArray(); }
        // motions
        public bool InsertNewMotionV2(string userId, WebApiMotion[] motions) { using (var m = new MotionOut(true)) foreach (var x in motions) m.InsertNewMotion(x, userId, 2); return true; }
        public bool InsertNewThirdPartyMotionV2(string userId, WebApiMotion[] motions, string[] attach)
        {
            using (var m = new MotionOut(true))
                foreach (var x in motions) { x.BodyBase64 = m.MergeMotionItemWithAttachments(x, attach.ToList()); m.InsertNewMotion(x, userId, 2); }
            return true;
        }
        public WebApiMotionOutStatusModel[] GetMotionOutStatus(string userId, int[] systemIDs) { using (var m = new MotionOut(true)) return m.GetMotionOutStatus(systemIDs.ToList(), userId).ToArray(); }
        public WebApiMotionOutStatusModelAllStepDateCreated[] GetListMotionsOutStatusAllStepDateCreated(string userId, int[] systemIDs) { using (var m = new MotionOut(true)) return m.GetListMotionsOutStatusAllStepDateCreated(systemIDs.ToList(), userId).ToArray(); }
        public WebApiMotionOutStatusModelAllStepDateCreated GetMotionOutStatusAllStepDateCreated(string userId, int systemID) { using (var m = new MotionOut(true)) return m.GetMotionOutStatusAllStepDateCreated(systemID, userId); }
        public WebApiExecutionProceedingModel[] CanRealizationMotion(string userId, string caseNumber, int executionProceedingTypeId) => Use((Info i) => i.CanRealizationMotion(userId, caseNumber, executionProceedingTypeId).ToArray());
        public WebApiExecutionProceedingModel[] GetAllSourceCaseSequenceNumInToCaseByExpTypeID(string userId, string caseNumber, int executionProceedingTypeId) => Use((Info i) => i.GetAllSourceCaseSequenceNumInToCaseByExpTypeID(userId, caseNumber, executionProceedingTypeId).ToArray());
        public WebApiExecutionProceedingModelWithState[] GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(string userId, string caseNumber, int executionProceedingTypeId) => Use((Info i) => i.GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(userId, caseNumber, executionProceedingTypeId).ToArray());
        public WebApiSeizureHoldersForMotion8[] GetSeizureHoldersForMotion8(string userId) => LocalRepository.GetSeizureHoldersForMotion8().ToArray();
        public WebApiExecutionProceedingModel[] GetListSourceCaseSequenceNum(string userId, string caseNumber) => Use((Info i) => i.GetListSourceCaseSequenceNum(userId, caseNumber).ToArray());
        public float GetDebtFundBalanceByCaseNumber(string userId, string caseNumber) => Use((Info i) => i.GetDebtFundBalanceByCaseNumber(userId, caseNumber));
        public WebApiSitting[] GetSittingModel(string userId, string caseNumber) => Use((Info i) => i.GetSittingModel(userId, caseNumber).ToArray());
        public SubmissionTaskData[] GetSubmissionTaskDocumentsIDs(string userId, string caseNumber) => Use((Info i) => i.GetSubmissionTaskDocumentsIDs(userId, caseNumber).ToArray());
        // system tables
        public SeizurePropertyType[] GetSeizurePropertyTypes(string userId) { using (var t = new SeizurePropertyType(true)) return t.GetList().ToArray(); }
        public string GetUnitName(string userId, int unitID) { using (var t = new OrganizationUnit(true)) return t.GetUnitName(unitID); }
        public City[] GetCityList(string userId) { using (var t = new City(true)) return t.GetCityList().ToArray(); }
        // With no row for the city the service returns no range (012 itself reads a missing row as 0-0).
        public CityZipCodeRange GetCityZipCode(string userId, int cityID)
        {
            using (var db = new NetHozlapCommon.Data.DataAccess())
            using (var r = db.ExecuteReader(new SqlCommand("SELECT 1 FROM rt_CityZipCodeRange WHERE CityID=@cityID") { Parameters = { new SqlParameter("@cityID", cityID) } }))
                if (!r.Read()) return null;
            using (var t = new CityZipCodeRange(true)) return t.GetCityZipCode(cityID);
        }
        public bool ExistZipCodeInCityRange(string userId, int cityID, int zipCode) { using (var t = new CityZipCodeRange(true)) return t.ExistZipCodeInCityRange(cityID, zipCode); }
        public Bank[] GetBankList(string userId) { using (var t = new Bank(true)) return t.GetBankList().ToArray(); }
        public BankBranch[] GetBankBranchList(string userId, int bankID) { using (var t = new BankBranch(true)) return t.GetBankBranchList(bankID).ToArray(); }
        public FinancialInterestType[] GetFinancialInterestTypeList(string userId) { using (var t = new FinancialInterestType(true)) return t.GetFinancialInterestTypeList().ToArray(); }
        public Court[] GetCourtList(string userId) { using (var t = new Court(true)) return t.GetCourtList().ToArray(); }
        public CaseCourtNewType[] GetCaseCourtNewTypeList(string userId) { using (var t = new CaseCourtNewType(true)) return t.GetCaseCourtNewTypeList().ToArray(); }
        public CaseCourtOldType[] GetCaseCourtOldTypeList(string userId) { using (var t = new CaseCourtOldType(true)) return t.GetCaseCourtOldTypeList().ToArray(); }
        public OldCourt[] GetOldCourtList(string userId) { using (var t = new OldCourt(true)) return t.GetOldCourtList().ToArray(); }
        public InfoTypeToInfoSource[] GetInfoTypeToInfoSource(string userId) { using (var t = new InfoTypeToInfoSource(true)) return t.GetInfoTypeToInfoSource().ToArray(); }
        public CaseCloseReasonByCaseType[] GetCaseCloseReasonByCaseType(string userId, int caseTypeID) { using (var t = new CaseCloseReasonByCaseType(true)) return t.GetCaseCloseReasonByCaseType(caseTypeID).ToArray(); }
        public CaseCloseReason[] GetCaseCloseReason(string userId) { using (var t = new CaseCloseReason(true)) return t.GetCaseCloseReason().ToArray(); }
        public DebtorCloseReason[] GetDebtorCloseReason(string userId) { using (var t = new DebtorCloseReason(true)) return t.GetDebtorCloseReason().ToArray(); }
        public string[] GetIndividualCasesByUnitedNum(string userId, string caseNumber) => new UnitedCase().GetIndividualCasesByUnitedNum(caseNumber, userId).ToArray();
        // users: licence / station pairing — a licence server; the stand-in refuses every request.
        public bool SetPairing(string userId, string licenseId, string stationId) => false;
        public bool SetPairingTester(string userId, string licenseId, string stationId) => false;
    }
}
