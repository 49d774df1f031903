/*
 * Refreshes system reference tables from SystemTableInterfaceService. For each table name,
 * GetRequestString builds an XML message with a request header and the table name. SaveTableToDB
 * sends it, deserializes the response into the class that matches the table, or into rt_SysTable
 * for other names, and persists the result under that table name. UpdateTables repeats this for
 * every RdTables value, and UpdateAllTables wraps it in a disposable instance whose Dispose does
 * nothing.
 */
using NetHozlapCommon.Data.SysTableSchema;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.Common;
using NetHozlapCommon.NhSystemTables;
using System;
using SysTableSchema = NetHozlapCommon.Data.SysTableSchema;

namespace NetHozlapCommon.Task
{
    public class TableTasks : IDisposable
    {
        /// <summary>
        /// Sends a request for rt_DistributionCaseConnectionLink and deserializes its raw response
        /// as rt_SysTable, and in between saves dt_BankBranch through the normal path. The raw
        /// response does not get the &lt;Table&gt; rewrite that SaveTableToDB applies.
        /// </summary>
        public static void Test()
        {
            using (TableTasks tableTask = new TableTasks())
            {
                var request = tableTask.GetRequestString(SysTableSchema.RdTables.rt_DistributionCaseConnectionLink);
                SystemTableInterfaceService interfaceService = new SystemTableInterfaceService();
                var r = interfaceService.GetResponse(request, "", 0);
                tableTask.SaveTableToDB(SysTableSchema.RdTables.dt_BankBranch);
                Transform.Desrialize<rt_SysTable>(r);

            }
        }

        /// <summary>
        /// Updates every table inside a using block, so the instance is disposed even if a table
        /// fails.
        /// </summary>
        public static void UpdateAllTables()
        {
            using (TableTasks tt = new TableTasks())
            {
                tt.UpdateTables();
            }
        }

        /// <summary>
        /// הפונקצייה עוברת על כל הטבלאות מ0 ועד מספר הטבלאות ומושכת ומעדכנת את הטבלאות
        /// </summary>
        public bool UpdateTables()
        {
            // Enum.GetValues yields members in ascending numeric order. An exception for one table
            // propagates and stops the rest, so the method returns true only after all tables were
            // saved.
            foreach (SysTableSchema.RdTables tableName in Enum.GetValues(typeof(SysTableSchema.RdTables)))
            {

                this.SaveTableToDB(tableName);

            }
            return true;
        }

        /// <summary>
        /// Makes one service call per table; the response reaches the deserializer unchanged except
        /// in the default case.
        /// </summary>
        private bool SaveTableToDB(SysTableSchema.RdTables tableName)
        {
            string requestString = this.GetRequestString(tableName);
            SystemTableInterfaceService interfaceService = new SystemTableInterfaceService();
            string rString = interfaceService.GetResponse(requestString, "", 0);

            BaseSysTable res = null;
            // Each listed table has its own class assignable to BaseSysTable; any other RdTables
            // value falls to the default case.
            switch (tableName)
            {
                case RdTables.dt_BankBranch:
                    res = Transform.Desrialize<dt_BankBranch>(rString);
                    break;
                case RdTables.dt_LegalEntityTypeAuthenticationType:
                    res = Transform.Desrialize<dt_LegalEntityTypeAuthenticationType>(rString);
                    break;
                case RdTables.rt_LimitationType:
                    res = Transform.Desrialize<rt_LimitationType>(rString);
                    break;
                case RdTables.rt_CityZipCodeRange:
                    res = Transform.Desrialize<rt_CityZipCodeRange>(rString);
                    break;
                case RdTables.rt_DistributionType:
                    res = Transform.Desrialize<rt_DistributionType>(rString);
                    break;
                case RdTables.rt_DocumentType:
                    res = Transform.Desrialize<rt_DocumentType>(rString);
                    break;
                case RdTables.rt_MotionDocType:
                    res = Transform.Desrialize<rt_MotionDocType>(rString);
                    break;
                case RdTables.rt_MotionType:
                    res = Transform.Desrialize<rt_MotionType>(rString);
                    break;
                case RdTables.rt_MotionTypePermittedByCaseType:
                    res = Transform.Desrialize<rt_MotionTypePermittedByCaseType>(rString);
                    break;
                case RdTables.rt_SeizureHolders:
                    res = Transform.Desrialize<rt_SeizureHolders>(rString);
                    break;
                case RdTables.rt_SeizurePropertyType:
                    res = Transform.Desrialize<rt_SeizurePropertyType>(rString);
                    break;
                case RdTables.rt_FinancialDebtFundType:
                    res = Transform.Desrialize<rt_FinancialDebtFundType>(rString);
                    break;
                case RdTables.rt_SAPPaymentMethodType:
                    res = Transform.Desrialize<rt_SAPPaymentMethodType>(rString);
                    break;
                case RdTables.rt_RequiredDocRules:
                    res = Transform.Desrialize<rt_RequiredDocRules>(rString);
                    break;
                case RdTables.rt_DebtFundChangeReason:
                    res = Transform.Desrialize<rt_DebtFundChangeReason>(rString);
                    break;
                case RdTables.rt_TransmissionResult:
                    res = Transform.Desrialize<rt_TransmissionResult>(rString);
                    break;
                case RdTables.rt_CasePathTypes:
                    res = Transform.Desrialize<rt_CasePathTypes>(rString);
                    break;
                case RdTables.dt_FinancialIndexRates:
                    res = Transform.Desrialize<dt_FinancialIndexRates>(rString);
                    break;
                case RdTables.dt_FinancialInterestRates:
                    res = Transform.Desrialize<dt_FinancialInterestRates>(rString);
                    break;
                case RdTables.rt_InfoTypeToInfoSource:
                    res = Transform.Desrialize<rt_InfoTypeToInfoSource>(rString);
                    break;
                case RdTables.dt_FinancialFeesList:
                    res = Transform.Desrialize<dt_FinancialFeesList>(rString);
                    break;
                case RdTables.dt_FinancialLawyerFees:
                    res = Transform.Desrialize<dt_FinancialLawyerFees>(rString);
                    break;
                case RdTables.rt_InformationSource:
                    res = Transform.Desrialize<rt_InformationSource>(rString);
                    break;
                case RdTables.rt_RelevantThirdPartyFinancialAssetType:
                    res = Transform.Desrialize<rt_RelevantThirdPartyFinancialAssetType>(rString);
                    break;
                case RdTables.rt_InformationSourceExpenses:
                    res = Transform.Desrialize<rt_InformationSourceExpenses>(rString);
                    break;
                case RdTables.rt_EntityAnswerStatus:
                    res = Transform.Desrialize<rt_EntityAnswerStatus>(rString);
                    break;
                case RdTables.rt_FinancialAssetType:
                    res = Transform.Desrialize<rt_FinancialAssetType>(rString);
                    break;
                case RdTables.rt_ProgressiveInterest:
                    res = Transform.Desrialize<rt_ProgressiveInterest>(rString);
                    break;
                case RdTables.rt_MasavReturnReason:
                    res = Transform.Desrialize<rt_MasavReturnReason>(rString);
                    break;
                case RdTables.rt_CaseType:
                    res = Transform.Desrialize<rt_CaseType>(rString);
                    break;
                case RdTables.rt_CaseDocType:
                    res = Transform.Desrialize<rt_CaseDocType>(rString);
                    break;
                case RdTables.rt_SubMotionTypePermittedByMotionType:
                    res = Transform.Desrialize<rt_SubMotionTypePermittedByMotionType>(rString);
                    break;
                case RdTables.rt_SeizureHolderLink:
                    res = Transform.Desrialize<rt_SeizureHolderLink>(rString);
                    break;
                case RdTables.rt_CheckReturnReason:
                    res = Transform.Desrialize<rt_CheckReturnReason>(rString);
                    break;
                case RdTables.rt_DebtorCloseReason:
                    res = Transform.Desrialize<rt_DebtorCloseReason>(rString);
                    break;
                case RdTables.rt_CaseCloseReason:
                    res = Transform.Desrialize<rt_CaseCloseReason>(rString);
                    break;
                case RdTables.rt_FinancialInterestType:
                    res = Transform.Desrialize<rt_FinancialInterestType>(rString);
                    break;
                default:
                    // The response's <Table> and </Table> tags are renamed to a namespaced
                    // <dt_Data> element before it is deserialized as rt_SysTable; a response
                    // without <Table> tags passes through unchanged.
                    res = Transform.Desrialize<rt_SysTable>(rString.Replace("<Table>", "<dt_Data xmlns=\"http://tempuri.org/SystemTableDS.xsd\">").Replace("</Table>", "</dt_Data>"));
                    break;
            }

            // Every branch, including the default, ends here; the table name is passed because
            // several enum values share the rt_SysTable type.
            res.Persist(tableName);

            Console.WriteLine();
            return true;

        }

        /// <summary>
        /// Builds &lt;Message Type="SystemTable"&gt;, then the serialized header, then the
        /// serialized RequestData, then &lt;/Message&gt;. The table name sent is the enum member's
        /// name, so renaming a member changes the request.
        /// </summary>
        private string GetRequestString(SysTableSchema.RdTables tableName)
        {
            RequestHeaderWS sh = new RequestHeaderWS();
            // Each request gets a new request id from LocalRepository.
            sh.RequestId = NetHozlapCommon.Data.LocalRepository.GetNewRequestID();
            sh.UserId = NetHozlapCommon.Data.LocalRepository.GetValue(NetHozlapCommon.Data.LocalRepository.RepositoryKey.UserID);
            // When no user id is stored, a fixed nine-digit zero id is sent.
            if(string.IsNullOrEmpty(sh.UserId))
                sh.UserId = "000000000";//DEMO
            SysTableSchema.RequestData rd = new SysTableSchema.RequestData();
            rd.TableName = tableName.ToString();


            string header = Transform.Serialze(sh);
            string request = Transform.Serialze(rd);

            return "<Message Type=\"SystemTable\">" + header + request + "</Message>";

        }

        /// <summary>
        /// Holds nothing to release; it lets the class be used in using blocks.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
