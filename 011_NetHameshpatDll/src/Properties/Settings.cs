using System.Configuration;

namespace NetHameshpatDll.Properties
{
    /// <summary>
    /// The library's settings: the lawyer's user ID, the address of each court service, and
    /// CourtServerUrl, which when set sends every court service call to that server instead of the
    /// host named in the code (the court stand-in on 127.0.0.1 in tests and tries).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
        const string Si = "https://secure.court.gov.il/NGCS.SoftwareCompaniesInterfaces.SI/";

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserID { get => (string)this["UserID"]; set => this["UserID"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string CourtServerUrl { get => (string)this["CourtServerUrl"]; set => this["CourtServerUrl"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue(Si + "PleasListSI.asmx")]
        public string NetHameshpatDll_WSGetPleaList_PleasListSI => (string)this["NetHameshpatDll_WSGetPleaList_PleasListSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "DecisionSI.asmx")]
        public string NetHameshpatDll_WSGetDecisions_DecisionSI => (string)this["NetHameshpatDll_WSGetDecisions_DecisionSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "CasePartiesSI.asmx")]
        public string NetHameshpatDll_WSGetCaseParties_CasePartiesSI => (string)this["NetHameshpatDll_WSGetCaseParties_CasePartiesSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "CaseSubmissionSI.asmx")]
        public string NetHameshpatDll_WSGetCaseSubmissions_CaseSubmissionSI => (string)this["NetHameshpatDll_WSGetCaseSubmissions_CaseSubmissionSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "MeetingSI.asmx")]
        public string NetHameshpatDll_WSGetMeetings_MeetingSI => (string)this["NetHameshpatDll_WSGetMeetings_MeetingSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "OptionalSubmissionsSI.asmx")]
        public string NetHameshpatDll_WSGetOptionalSubmissions_OptionalSubmissionsSI => (string)this["NetHameshpatDll_WSGetOptionalSubmissions_OptionalSubmissionsSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "DocumentSI.asmx")]
        public string NetHameshpatDll_WSGetDocument_DocumentSI => (string)this["NetHameshpatDll_WSGetDocument_DocumentSI"];
        [ApplicationScopedSetting, DefaultSettingValue(Si + "FinancialSI.asmx")]
        public string NetHameshpatDll_WSCaseFeeCalculate_SoftwareCompaniesSI => (string)this["NetHameshpatDll_WSCaseFeeCalculate_SoftwareCompaniesSI"];
        [ApplicationScopedSetting, DefaultSettingValue("https://secure.court.gov.il/NGCS.GeneralServices.ExternalServices/SystemTables.asmx")]
        public string NetHameshpatDll_WSSystemTableRequest_SystemTables => (string)this["NetHameshpatDll_WSSystemTableRequest_SystemTables"];
    }
}
