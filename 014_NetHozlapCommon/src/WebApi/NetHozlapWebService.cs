// SOAP client of the NetHozlap web service (the proxy namespace the WebApi wrappers and 002 name). Data types are the
// project's own: 015 Model.WebApi, 012 Data.ItemsTable / Data.SysTable and 015 Model.Events.Entity.SubmissionTaskData.
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Data.ItemsTable;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.Events.Entity;
using SeizurePropertyType = NetHozlapCommon.Data.SysTable.SeizurePropertyType;


namespace NetHozlapCommon.NetHozlapWebService
{
    [WebServiceBinding(Name = "NewsServiceSoap", Namespace = NewsService.Ns)]
    public class NewsService : SoapHttpClientProtocol
    {
        public const string Ns = "http://tempuri.org/";
        public NewsService(string url) { Url = url; }

        object[] Call(string op, params object[] args) => Invoke(op, args);

        // news
        [SoapDocumentMethod]
        public WebApiEvent[] GetEventsUnread(string userId) => (WebApiEvent[])Call("GetEventsUnread", userId)[0];
        [SoapDocumentMethod]
        public WebApiEvent[] GetEventsByDate(string userId, DateTime dateArrived) => (WebApiEvent[])Call("GetEventsByDate", userId, dateArrived)[0];
        [SoapDocumentMethod]
        public WebApiMasav[] GetMasavsUnread(string userId) => (WebApiMasav[])Call("GetMasavsUnread", userId)[0];
        [SoapDocumentMethod]
        public WebApiMasav[] GetMasavsAll(string userId) => (WebApiMasav[])Call("GetMasavsAll", userId)[0];
        [SoapDocumentMethod]
        public WebApiEventPreview[] GetEventPreview(string userId, int[] eventId) => (WebApiEventPreview[])Call("GetEventPreview", userId, eventId)[0];
        [SoapDocumentMethod]
        public WebApiEventPreview GetEventPreviewByDBId(string userId, int dbId) => (WebApiEventPreview)Call("GetEventPreviewByDBId", userId, dbId)[0];
        [SoapDocumentMethod]
        public string GetUpdatePaymentOrderData(string userId, string hozlapCaseNum, int paymentOrderId) => (string)Call("GetUpdatePaymentOrderData", userId, hozlapCaseNum, paymentOrderId)[0];
        // cases
        [SoapDocumentMethod]
        public ItemCaseParty[] GetCaseParty(string userId, string numCase, bool isCreditor) => (ItemCaseParty[])Call("GetCaseParty", userId, numCase, isCreditor)[0];
        [SoapDocumentMethod]
        public bool ExistNewCases(string userId) => (bool)Call("ExistNewCases", userId)[0];
        [SoapDocumentMethod]
        public ItemCase[] GetNewCases(string userId) => (ItemCase[])Call("GetNewCases", userId)[0];
        [SoapDocumentMethod]
        public ItemCase[] GetNewUnitedCases(string userId) => (ItemCase[])Call("GetNewUnitedCases", userId)[0];
        [SoapDocumentMethod]
        public bool UpdateIsNewStatus(string userId, WebApiCaseIdLookupItem[] caseLookup) => (bool)Call("UpdateIsNewStatus", userId, caseLookup)[0];
        [SoapDocumentMethod]
        public string GetCaseDetails(string userId, int tabID, string paramEx, string caseNumber) => (string)Call("GetCaseDetails", userId, tabID, paramEx, caseNumber)[0];
        [SoapDocumentMethod]
        public string GetExecutionProceedingPage(string userId, string hozlapCaseNum, string processID, string sourceCaseSequenceNum) => (string)Call("GetExecutionProceedingPage", userId, hozlapCaseNum, processID, sourceCaseSequenceNum)[0];
        [SoapDocumentMethod]
        public string GetReplyInformationPage(string userId, string hozlapCaseNum, int eventRowId) => (string)Call("GetReplyInformationPage", userId, hozlapCaseNum, eventRowId)[0];
        // open case
        [SoapDocumentMethod]
        public bool InsertNewOpenCase(string userId, WebApiMotion openCaseRequestModel, string description) => (bool)Call("InsertNewOpenCase", userId, openCaseRequestModel, description)[0];
        [SoapDocumentMethod]
        public WebApiOpenCaseOutStatusModel[] GetOpenCaseOutStatus(string userId, string[] sourceCaseNumbers) => (WebApiOpenCaseOutStatusModel[])Call("GetOpenCaseOutStatus", userId, sourceCaseNumbers)[0];
        // motions
        [SoapDocumentMethod]
        public bool InsertNewMotionV2(string userId, WebApiMotion[] motions) => (bool)Call("InsertNewMotionV2", userId, motions)[0];
        [SoapDocumentMethod]
        public bool InsertNewThirdPartyMotionV2(string userId, WebApiMotion[] motions, string[] attach) => (bool)Call("InsertNewThirdPartyMotionV2", userId, motions, attach)[0];
        [SoapDocumentMethod]
        public WebApiMotionOutStatusModel[] GetMotionOutStatus(string userId, int[] systemIDs) => (WebApiMotionOutStatusModel[])Call("GetMotionOutStatus", userId, systemIDs)[0];
        [SoapDocumentMethod]
        public WebApiMotionOutStatusModelAllStepDateCreated[] GetListMotionsOutStatusAllStepDateCreated(string userId, int[] systemIDs) => (WebApiMotionOutStatusModelAllStepDateCreated[])Call("GetListMotionsOutStatusAllStepDateCreated", userId, systemIDs)[0];
        [SoapDocumentMethod]
        public WebApiMotionOutStatusModelAllStepDateCreated GetMotionOutStatusAllStepDateCreated(string userId, int systemID) => (WebApiMotionOutStatusModelAllStepDateCreated)Call("GetMotionOutStatusAllStepDateCreated", userId, systemID)[0];
        [SoapDocumentMethod]
        public WebApiExecutionProceedingModel[] CanRealizationMotion(string userId, string caseNumber, int executionProceedingTypeId) => (WebApiExecutionProceedingModel[])Call("CanRealizationMotion", userId, caseNumber, executionProceedingTypeId)[0];
        [SoapDocumentMethod]
        public WebApiExecutionProceedingModel[] GetAllSourceCaseSequenceNumInToCaseByExpTypeID(string userId, string caseNumber, int executionProceedingTypeId) => (WebApiExecutionProceedingModel[])Call("GetAllSourceCaseSequenceNumInToCaseByExpTypeID", userId, caseNumber, executionProceedingTypeId)[0];
        [SoapDocumentMethod]
        public WebApiExecutionProceedingModelWithState[] GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(string userId, string caseNumber, int executionProceedingTypeId) => (WebApiExecutionProceedingModelWithState[])Call("GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState", userId, caseNumber, executionProceedingTypeId)[0];
        [SoapDocumentMethod]
        public WebApiSeizureHoldersForMotion8[] GetSeizureHoldersForMotion8(string userId) => (WebApiSeizureHoldersForMotion8[])Call("GetSeizureHoldersForMotion8", userId)[0];
        [SoapDocumentMethod]
        public WebApiExecutionProceedingModel[] GetListSourceCaseSequenceNum(string userId, string caseNumber) => (WebApiExecutionProceedingModel[])Call("GetListSourceCaseSequenceNum", userId, caseNumber)[0];
        [SoapDocumentMethod]
        public float GetDebtFundBalanceByCaseNumber(string userId, string caseNumber) => (float)Call("GetDebtFundBalanceByCaseNumber", userId, caseNumber)[0];
        [SoapDocumentMethod]
        public WebApiSitting[] GetSittingModel(string userId, string caseNumber) => (WebApiSitting[])Call("GetSittingModel", userId, caseNumber)[0];
        [SoapDocumentMethod]
        public SubmissionTaskData[] GetSubmissionTaskDocumentsIDs(string userId, string caseNumber) => (SubmissionTaskData[])Call("GetSubmissionTaskDocumentsIDs", userId, caseNumber)[0];
        // system tables
        [SoapDocumentMethod]
        public SeizurePropertyType[] GetSeizurePropertyTypes(string userId) => (SeizurePropertyType[])Call("GetSeizurePropertyTypes", userId)[0];
        [SoapDocumentMethod]
        public string GetUnitName(string userId, int unitID) => (string)Call("GetUnitName", userId, unitID)[0];
        [SoapDocumentMethod]
        public City[] GetCityList(string userId) => (City[])Call("GetCityList", userId)[0];
        [SoapDocumentMethod]
        public CityZipCodeRange GetCityZipCode(string userId, int cityID) => (CityZipCodeRange)Call("GetCityZipCode", userId, cityID)[0];
        [SoapDocumentMethod]
        public bool ExistZipCodeInCityRange(string userId, int cityID, int zipCode) => (bool)Call("ExistZipCodeInCityRange", userId, cityID, zipCode)[0];
        [SoapDocumentMethod]
        public Bank[] GetBankList(string userId) => (Bank[])Call("GetBankList", userId)[0];
        [SoapDocumentMethod]
        public BankBranch[] GetBankBranchList(string userId, int bankID) => (BankBranch[])Call("GetBankBranchList", userId, bankID)[0];
        [SoapDocumentMethod]
        public FinancialInterestType[] GetFinancialInterestTypeList(string userId) => (FinancialInterestType[])Call("GetFinancialInterestTypeList", userId)[0];
        [SoapDocumentMethod]
        public Court[] GetCourtList(string userId) => (Court[])Call("GetCourtList", userId)[0];
        [SoapDocumentMethod]
        public CaseCourtNewType[] GetCaseCourtNewTypeList(string userId) => (CaseCourtNewType[])Call("GetCaseCourtNewTypeList", userId)[0];
        [SoapDocumentMethod]
        public CaseCourtOldType[] GetCaseCourtOldTypeList(string userId) => (CaseCourtOldType[])Call("GetCaseCourtOldTypeList", userId)[0];
        [SoapDocumentMethod]
        public OldCourt[] GetOldCourtList(string userId) => (OldCourt[])Call("GetOldCourtList", userId)[0];
        [SoapDocumentMethod]
        public InfoTypeToInfoSource[] GetInfoTypeToInfoSource(string userId) => (InfoTypeToInfoSource[])Call("GetInfoTypeToInfoSource", userId)[0];
        [SoapDocumentMethod]
        public CaseCloseReasonByCaseType[] GetCaseCloseReasonByCaseType(string userId, int caseTypeID) => (CaseCloseReasonByCaseType[])Call("GetCaseCloseReasonByCaseType", userId, caseTypeID)[0];
        [SoapDocumentMethod]
        public CaseCloseReason[] GetCaseCloseReason(string userId) => (CaseCloseReason[])Call("GetCaseCloseReason", userId)[0];
        [SoapDocumentMethod]
        public DebtorCloseReason[] GetDebtorCloseReason(string userId) => (DebtorCloseReason[])Call("GetDebtorCloseReason", userId)[0];
        [SoapDocumentMethod]
        public string[] GetIndividualCasesByUnitedNum(string userId, string caseNumber) => (string[])Call("GetIndividualCasesByUnitedNum", userId, caseNumber)[0];
        // users (station/licence pairing)
        [SoapDocumentMethod]
        public bool SetPairing(string userId, string licenseId, string stationId) => (bool)Call("SetPairing", userId, licenseId, stationId)[0];
        [SoapDocumentMethod]
        public bool SetPairingTester(string userId, string licenseId, string stationId) => (bool)Call("SetPairingTester", userId, licenseId, stationId)[0];
    }

    /// <summary>Opens the service client named by the enum at the URL of the setting "WebServiceUrl".</summary>
    public class wsDataAdaptor : IDisposable
    {
        public enum ServicesEnum { News }

        public static string WebServiceUrl = System.Configuration.ConfigurationManager.AppSettings["WebServiceUrl"] ?? "http://127.0.0.1:8085/NetHozlapWebService.asmx";

        public NewsService NewsService { get; private set; }

        public wsDataAdaptor(ServicesEnum service)
        {
            if (service == ServicesEnum.News) NewsService = new NewsService(WebServiceUrl);
        }

        public void Dispose()
        {
            NewsService?.Dispose();
            NewsService = null;
        }
    }
}
