/*
 * Builds one reporting row per case, holding its identity, its parties, fund balances from the
 * newest account entity, details of the newest motion and credit figures from CreditPage. A single
 * SQL query returns one row per matching case, with the needed entities as JSON columns. Each row
 * is then parsed, with fallbacks for an older account format and for a missing motion. Each case
 * also costs one further query through CreditPage.GetCreditModel.
 */
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class ReportingCase
    {
        /// <summary>
        /// Credit summary produced by CreditPage.GetCreditModel; ReportingModel inherits it, so
        /// these three fields sit on each report row.
        /// </summary>
        public class ReportingCreditModel
        {
            public DateTime ActivityDate { get; set; }
            public double DebtFundCreditLast { set; get; }
            public double DebtFundCreditSum { get; set; }
        }
        public class ReportingModel : ReportingCreditModel
        {
            public string CaseNumber { get; set; }
            public string CaseType { get; set; }
            public string CaseStatus { get; set; }
            public string CreditorName { get; set; }
            public string CreditorLegalEntityNumber { get; set; }
            public string DebitorName { get; set; }
            public string DebitorLegalEntityNumber { get; set; }
            /// <summary>
            /// קרן
            /// </summary>
            public double DebtFunds { get; set; }
            public double DebtFundMasav { get; set; }
            public double DebtFundExp { get; set; }
            public double DebtFundFees { get; set; }
            public DateTime LastMotionDateCreated { get; set; }
            public int MotionType { get; set; }
            public string MotionName { get; set; }
            public double DebtCaseBalance { get; set; }
        }
        /// <summary>
        /// Any exception reaches the caller, so a failed report is not shown as an empty one.
        /// </summary>
        public List<ReportingModel> GetReportionCases(List<string> caseNumbers, string licID)
        {
            try
            {
                return CreateReportingModel(caseNumbers, licID);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private List<ReportingModel> CreateReportingModel(List<string> caseNumbers, string licID)
        {
            using (DataAccess da = new DataAccess())
            {
                var caseModel = new List<ReportingModel>();
                string licIdSql = (licID ?? "").Replace("'", "''");
                // The subqueries take the first creditor party and the first debtor party by
                // lowest dbID, and the account and motion entities with the highest dbID, which
                // are the last stored. Case numbers are quote-doubled and joined into one IN list,
                // and a case with no ItemsCase row for this license yields no result row.
                var reader = da.ExecuteReader($@"SELECT c.CaseNumber,(SELECT CaseTypeName FROM rt_CaseType WHERE CaseTypeID=c.CaseTypeId) as CaseType,
                                                          (SELECT VALUE FROM rt_CaseStatus WHERE  RowKey=c.CaseStatusId) as CaseStatus,
                                                           c.CreditorName1,
                                                          (SELECT TOP 1 LegalEntityNumber FROM ItemsCaseParty WHERE  CaseNumber=c.CaseNumber 
                                                            and LicenseNumber='{licIdSql}' and IsCreditor=1 Order by dbID) as CreditorLegalEntityNumber,
                                                           c.DebitorName1,
                                                          (SELECT TOP 1 LegalEntityNumber FROM ItemsCaseParty WHERE  CaseNumber=c.CaseNumber
                                                            and LicenseNumber='{licIdSql}' and IsCreditor=0 Order by dbID) as DebitorLegalEntityNumber,
                                                          (SELECT TOP 1 Entity FROM EntityDB  where CaseNumber=c.CaseNumber 
                                                            and  EntityType='NetHozlapCommon.Model.Events.Entity.AccountActivityPageForLawyer' AND LicenseNumber='{licIdSql}'
                                                            ORDER BY dbID DESC) AS EntityAccount,
                                                          (SELECT TOP 1 Entity FROM EntityDB  where CaseNumber=c.CaseNumber
                                                            and EntityType='NetHozlapCommon.Model.Events.Entity.Motion' ORDER BY dbID DESC) AS EntityMotion
                                                          FROM ItemsCase c
                                                          WHERE c.CaseNumber IN('{string.Join("','", caseNumbers.Select(c => (c ?? "").Replace("'", "''")).ToArray())}') and c.LicenseNumber='{licIdSql}'");

                while (reader.Read())
                {

                    var caseModelreadingCase = new ReportingModel();
                    // A new PreviewGetDictionary is created for each row; it is used for the
                    // motion property bag and disposed after it.
                    PreviewGetDictionary dict = new PreviewGetDictionary();


                    Model.Events.Entity.AccountActivityPageForLawyer objAccount;
                    Model.Events.Entity.AccountActivityOldPageForLawyer objOldAccount;
                    try
                    {
                        // The account JSON is first read in the current format; any failure here,
                        // including the date check below, sends control to the old-format
                        // fallback.
                        objAccount = (Model.Events.Entity.AccountActivityPageForLawyer)Helper.DesrializeJson(reader["EntityAccount"].nzStr(), typeof(Model.Events.Entity.AccountActivityPageForLawyer));
                        // Old-format JSON can deserialize into this type without an ActivityDate,
                        // so a MinValue date is taken to mean the old format.
                        if (objAccount.ActivityDate == DateTime.MinValue)
                        {
                            throw new Exception();
                        }
                        // Set after the date check, so a record rejected by that check contributes
                        // nothing on this path.
                        caseModelreadingCase.DebtCaseBalance = objAccount.DebtCaseBalance;

                        // Each fund's balance is added to its category. Fund numbers outside the
                        // listed ranges fall to DebtFunds. For example, funds 501 and 550 both go
                        // to DebtFundExp, which holds their sum.
                        foreach (var item in objAccount.DebtFundsList)
                        {
                            switch (item.CaseDebtFundNumber)
                            {
                                // Guards are tried from top to bottom and their ranges do not
                                // overlap, so each fund number lands in exactly one total. For
                                // example, 2 goes to DebtFundMasav, 34 to DebtFundFees and 38 to
                                // DebtFundExp.
                                case int n when (n == 2 || n == 30):
                                    caseModelreadingCase.DebtFundMasav += item.DebtFundBalance;
                                    break;
                                case int n when (n >= 501 && n <= 599 || n == 38 || n == 39):
                                    caseModelreadingCase.DebtFundExp += item.DebtFundBalance;
                                    break;
                                case int n when (n >= 601 && n <= 699 || n == 34):
                                    caseModelreadingCase.DebtFundFees += item.DebtFundBalance;
                                    break;
                                default:
                                    caseModelreadingCase.DebtFunds += item.DebtFundBalance;
                                    break;
                            }


                        }
                    }
                    catch (Exception)
                    {
                        // The old format holds one balance and no fund list, so only the case
                        // balance is taken; a case with no account entity keeps zero.
                        objOldAccount = (Model.Events.Entity.AccountActivityOldPageForLawyer)Helper.DesrializeJson(reader["EntityAccount"].nzStr(), typeof(Model.Events.Entity.AccountActivityOldPageForLawyer));
                        caseModelreadingCase.DebtCaseBalance = objOldAccount?.DebtBalance ?? 0;
                    }

                    Model.Events.Entity.Motion objMotion;
                    try
                    {
                        // PerceptionDate supplies the motion date, and MotionName is looked up in
                        // the property bag by a fixed key.
                        objMotion = (Model.Events.Entity.Motion)Helper.DesrializeJson(reader["EntityMotion"].nzStr(), typeof(Model.Events.Entity.Motion));
                        var propertyList = dict.GetPropertyBag(objMotion);
                        caseModelreadingCase.LastMotionDateCreated = objMotion.PerceptionDate;
                        caseModelreadingCase.MotionType = objMotion.MotionTypeId;
                        caseModelreadingCase.MotionName = propertyList.FirstOrDefault(m => m.Key == "סוג הבקשה").Value;
                        
                    }
                    catch (Exception)
                    {
                        // A case whose motion is missing or cannot be parsed is listed with empty
                        // motion fields.
                    }

                    dict.Dispose();
                    // Row columns are copied after parsing; the case number has to be set here
                    // because the credit lookup below uses it.
                    caseModelreadingCase.CaseNumber = reader["CaseNumber"].nzStr();
                    caseModelreadingCase.CaseStatus = reader["CaseStatus"].nzStr();
                    caseModelreadingCase.CaseType = reader["CaseType"].nzStr();
                    caseModelreadingCase.CreditorLegalEntityNumber = reader["CreditorLegalEntityNumber"].nzStr();
                    caseModelreadingCase.CreditorName = reader["CreditorName1"].nzStr();
                    caseModelreadingCase.DebitorLegalEntityNumber = reader["DebitorLegalEntityNumber"].nzStr();
                    caseModelreadingCase.DebitorName = reader["DebitorName1"].nzStr();

                    // A fresh CreditPage is created for each case; it runs its own EntityDB query
                    // and sets CaseInfoIndex.counterStatus to that case's entity count.
                    var reportingCreditModel = new CreditPage().GetCreditModel(caseModelreadingCase.CaseNumber, licID);
                    caseModelreadingCase.ActivityDate = reportingCreditModel.ActivityDate;
                    caseModelreadingCase.DebtFundCreditLast = reportingCreditModel.DebtFundCreditLast;
                    caseModelreadingCase.DebtFundCreditSum = reportingCreditModel.DebtFundCreditSum;

                    caseModel.Add(caseModelreadingCase);
                }
                return caseModel;
            }
        }
    }
}
