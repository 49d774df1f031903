/*
 * Keeps outgoing open-case requests in the OpenCaseOut table and tracks each one through sending
 * and response. InsertNewOpenCase reads the case type from the request's XML body, rewrites the
 * body and inserts a row. GetListOpenCaseForSendToHozlap later picks the rows that have no FileID,
 * and UpdateFileID stamps them with a file and a numerator and marks the matching FileOut row.
 * Response messages are matched back by source case number, license and file numerator inside a
 * bulk transaction, while the status methods report progress to the web API. All queries share one
 * connection, opened only when the constructor receives true.
 */
using NetHozlapCommon.Model.DbModel;
using NetHozlapCommon.Model.WebApi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data.ExtractData.CaseInfo;

namespace NetHozlapCommon.Data.OpenCaseTable
{
    public class OpenCaseOut : IDisposable
    {
        #region data access
        private DataAccess db = null;
        #endregion

        #region constructors
        public OpenCaseOut()
        {
        }

        /// <summary>
        /// Open DataAccess
        /// </summary>
        /// <param name="connectDB"></param>
        public OpenCaseOut(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }
        #endregion

        #region non query
        /// <summary>
        /// The case type is read from the unmodified body before FixXmlTemporary rewrites it. Rows
        /// start with ResponseFlagType 0 and IsSendToHozlap 0, and FileID is not written here, so
        /// it takes the table's default.
        /// </summary>
        public void InsertNewOpenCase(WebApiMotion openCase, string description)
        {           
            var caseType = GetCaseType(openCase.BodyBase64);
            var openCaseOutModel = new OpenCaseOutModel
            {
                Body = FixXmlTemporary(openCase.BodyBase64, caseType),
                DateCreated = openCase.DateCreated,
                DateOpenCaseCreated = DateTime.Now,
                LicenseNumber = openCase.LicenseNumber,
                SourceCaseNumber = openCase.CaseHozlapID,
                ResponseFlagType = 0,
                IsSendToHozlap = 0,
                CaseTypeID = caseType,
                Description = description
            };
            InsertToDb(openCaseOutModel);
        }

        /// <summary>
        /// Rewrites the XML body and returns it as a string. For case type "13", an empty
        /// WarningDeliveryDate is filled with the WarningTransmissionDate value. SourceCaseNumber
        /// is then prefixed with Helper.SoftwareCompanyIndex and an underscore, so "1234" becomes
        /// "&lt;index&gt;_1234"; ExtractTelveraCaseId strips this prefix again when responses
        /// arrive.
        /// </summary>
        string FixXmlTemporary(string xml, string caseTypeId)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                if (caseTypeId == "13")
                {
                    if (string.IsNullOrEmpty(doc.DocumentElement.SelectSingleNode("//Message/LimitedAmountCaseDetail/WarningDeliveryDate").InnerText))
                    {
                        var fileAppliedDate = doc.DocumentElement.SelectSingleNode("//Message/LimitedAmountCaseDetail/WarningTransmissionDate").FirstChild.Value;
                        var nodeDateWarningDelivery = doc.DocumentElement.SelectSingleNode("//Message/LimitedAmountCaseDetail/WarningDeliveryDate");
                        nodeDateWarningDelivery.InnerText = fileAppliedDate;
                    }
                }

                var sourceCaseNumber = doc.DocumentElement.SelectSingleNode("//Message/CaseDetail/SourceCaseNumber").FirstChild.Value;
                // A number that already contains an underscore counts as prefixed, and the
                // original string is returned, so a WarningDeliveryDate filled above is not kept
                // in that case.
                if (sourceCaseNumber.IndexOf('_') != -1)
                {
                    return xml;
                }
                var newSysPlusOld = Helper.SoftwareCompanyIndex + "_" + sourceCaseNumber;

                var node = doc.DocumentElement.SelectSingleNode("//Message/CaseDetail/SourceCaseNumber");
                node.FirstChild.Value = newSysPlusOld;
                
                return doc.OuterXml;
            }
            catch(Exception ex)
            {
                // Unparsable XML, or a missing node that makes SelectSingleNode return null and
                // the next member access throw, leaves the body unchanged.
                return xml;
            }
        }

        /// <summary>
        /// Returns the text of the first child of Message/CaseDetail/CaseTypeID, or "0" when the
        /// body cannot be parsed or the node is absent.
        /// </summary>
        private string GetCaseType(string body)
        {
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(body);
                var caseType = Helper.nzStr(doc.DocumentElement.SelectSingleNode("//Message/CaseDetail/CaseTypeID").FirstChild.Value);
                return caseType;
            }
            catch (Exception ex)
            {
                return "0";
            }
        }

        public List<OpenCaseOutModel> GetListOpenCaseForSendToHozlap()
        {
            List<OpenCaseOutModel> list = new List<OpenCaseOutModel>();
            // Rows with FileID 0 or NULL have not yet been placed in a file; UpdateDuplicateInDay
            // gives duplicates FileID -1, so they are skipped. Only the four columns that
            // ReaderToObject fills are read.
            IDataReader dr = this.db.ExecuteReader(string.Format("SELECT dbID,Body,LicenseNumber,SourceCaseNumber FROM OpenCaseOut WHERE FileID = 0 OR FileID is NULL"));
            while (dr.Read())
            {
                list.Add(this.ReaderToObject(dr));
            }
            dr.Dispose();
            dr = null;

            return list;
        }
        #endregion

        #region select query
        /// <summary>
        /// Lists every request of one license whose DateCreated falls in the inclusive range.
        /// SourceCaseNumber is always "0" here. Any exception is logged and yields an empty list,
        /// the same result as no matches.
        /// </summary>
        public List<WebApiOpenCaseOutStatusModel> GetListOpenCaseOutStatusByFilterDateCreated(DateTime optionFilterDateStart, DateTime optionFilterDateEnd, string licId)
        {
            var ret = new List<WebApiOpenCaseOutStatusModel>();
            try
            {
                var dr = db.ExecuteReader($@"SELECT ResponseFlagType,ErrorMessage,DateOpenCaseCreated,DateFileOutCreated,DateWriteResponseOpenCase,
                                        CaseNumber,CaseTypeID,Description,DateCreated
                                        FROM OpenCaseOut 
                                        WHERE LicenseNumber='{EscapeSql(licId)}' AND DateCreated>='{Helper.ToMsSqlDateTime(optionFilterDateStart)}' 
                                        AND DateCreated<='{Helper.ToMsSqlDateTime(optionFilterDateEnd)}' ");
                while (dr.Read())
                {
                    // DateChanged takes the first date that is not DateTime.MinValue, in this
                    // order: the response write date, then the file creation date, then
                    // DateCreated. A row that has only DateFileOutCreated set reports that date.
                    var dtChanged = DateTime.MinValue;
                    if (Helper.nzDateTime(dr["DateWriteResponseOpenCase"]) != DateTime.MinValue)
                    {
                        dtChanged = Helper.nzDateTime(dr["DateWriteResponseOpenCase"]);
                    }
                    else if (Helper.nzDateTime(dr["DateFileOutCreated"]) != DateTime.MinValue)
                    {
                        dtChanged = Helper.nzDateTime(dr["DateFileOutCreated"]);
                    }
                    else if (Helper.nzDateTime(dr["DateCreated"]) != DateTime.MinValue)
                    {
                        dtChanged = Helper.nzDateTime(dr["DateCreated"]);
                    }
                    // The case type ID is mapped through CaseType.caseType; an ID with no entry
                    // gives the default value of that pair's value type.
                    ret.Add(new WebApiOpenCaseOutStatusModel
                    {
                        SourceCaseNumber = "0",
                        ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                        ErrorDescription = new MotionOutPage().ConvertErrorMessage(Helper.nzStr(dr["ErrorMessage"]), 0),
                        CaseNumber = Helper.nzStr(dr["CaseNumber"]),
                        DateChanged = dtChanged,
                        CaseTypeID = CaseType.caseType.FirstOrDefault(m => m.Key == Helper.nzInt(dr["CaseTypeID"])).Value,
                        Description = Helper.nzStr(dr["Description"])
                    });

                }
                dr.Dispose();
                dr = null;
                return ret;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new List<WebApiOpenCaseOutStatusModel>();
            }
        }


        /// <summary>
        /// Runs one query per source case number, so a number can contribute several rows or none.
        /// Unlike the date-filtered list, the last fallback for DateChanged is DateOpenCaseCreated
        /// rather than DateCreated. On any exception, the rows already gathered are dropped, the
        /// error is logged and an empty list is returned.
        /// </summary>
        public List<WebApiOpenCaseOutStatusModel> GetOpenCaseOutStatus(List<string> sourceCaseNumbers, string licId)
        {
            var ret = new List<WebApiOpenCaseOutStatusModel>();
            try
            {
                foreach (var sourceCaseNumber in sourceCaseNumbers)
                {
                    SqlDataReader dr = db.ExecuteReader($@"SELECT ResponseFlagType,ErrorMessage,DateOpenCaseCreated,DateFileOutCreated,DateWriteResponseOpenCase,CaseNumber 
                                                FROM OpenCaseOut WHERE SourceCaseNumber = '{EscapeSql(sourceCaseNumber)}' AND LicenseNumber='{EscapeSql(licId)}'");
                    while (dr.Read())
                    {
                        var dtChanged = DateTime.MinValue;
                        if (Helper.nzDateTime(dr["DateWriteResponseOpenCase"]) != DateTime.MinValue)
                        {
                            dtChanged = Helper.nzDateTime(dr["DateWriteResponseOpenCase"]);
                        }
                        else if (Helper.nzDateTime(dr["DateFileOutCreated"]) != DateTime.MinValue)
                        {
                            dtChanged = Helper.nzDateTime(dr["DateFileOutCreated"]);
                        }
                        else if (Helper.nzDateTime(dr["DateOpenCaseCreated"]) != DateTime.MinValue)
                        {
                            dtChanged = Helper.nzDateTime(dr["DateOpenCaseCreated"]);
                        }
                        ret.Add(new WebApiOpenCaseOutStatusModel
                        {
                            SourceCaseNumber = sourceCaseNumber,
                            ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                            ErrorDescription = new MotionOutPage().ConvertErrorMessage(Helper.nzStr(dr["ErrorMessage"]), 0),
                            CaseNumber = Helper.nzStr(dr["CaseNumber"]),
                            DateChanged = dtChanged
                        });
                    }
                    dr.Dispose();
                    dr = null;
                }

                return ret;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return new List<WebApiOpenCaseOutStatusModel>();
            }
        }
        #endregion

        #region private queries

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes nine columns; FileID, FileOutNumerator, CaseNumber, ErrorMessage and the response
        /// dates are left for later updates. DateTime values are passed as ToString() text in the
        /// current culture.
        /// </summary>
        private void InsertToDb(OpenCaseOutModel model)
        {
            string sql = new InsertCommand(OpenCaseOutModel._DBTABLE)
            {
                Items =
                {
                    new InsertItem {Field = OpenCaseOutModel._F_Body, Value = model.Body, DataType= InsertItem.enmDataTypes.dtText},
                    new InsertItem {Field = OpenCaseOutModel._F_LicenseNumber, Value = model.LicenseNumber,DataType= InsertItem.enmDataTypes.dtText},
                    new InsertItem {Field = OpenCaseOutModel._F_DateCreated, Value = model.DateCreated.ToString(),DataType= InsertItem.enmDataTypes.dtDateTime},
                    new InsertItem {Field = OpenCaseOutModel._F_DateOpenCaseCreated, Value = model.DateOpenCaseCreated.ToString(), DataType= InsertItem.enmDataTypes.dtDateTime},
                    new InsertItem {Field = OpenCaseOutModel._F_IsSendToHozlap, Value = model.IsSendToHozlap.ToString(), DataType= InsertItem.enmDataTypes.dtNumeric},
                    new InsertItem {Field = OpenCaseOutModel._F_SourceCaseNumber, Value = model.SourceCaseNumber, DataType= InsertItem.enmDataTypes.dtText },
                    new InsertItem {Field = OpenCaseOutModel._F_ResponseFlagType, Value = model.ResponseFlagType.ToString(), DataType= InsertItem.enmDataTypes.dtNumeric},
                    new InsertItem {Field = OpenCaseOutModel._F_CaseTypeID, Value = model.CaseTypeID, DataType= InsertItem.enmDataTypes.dtText},
                    new InsertItem {Field = OpenCaseOutModel._F_Description, Value =  model.Description, DataType= InsertItem.enmDataTypes.dtText},
                }
            }.ToString();

            db.ExecuteNonQuery(sql);
        }

        #region UpdateResponceMethods
        /// <summary>
        /// Queues one update per response message through db.BulkExecute and commits them all with
        /// a single BulkCommit at the end, so a failure on any message rolls back the whole batch.
        /// The error is then logged and rethrown as a new Exception carrying only the original
        /// message. Returns true only after the commit.
        /// </summary>
        public bool UpdateMotionByResponceQuestions(List<ResponseOpenCaseMessage> messages, DateTime dateReceiveMotion, string fileOutNumerator)
        {
            try
            {
                int localCountIter = 1;
                var updateQuery = string.Empty;
                foreach (var message in messages)
                {
                    var responseId = ExtractTelveraCaseId(message.SourceCaseNumber);
                    // The carriage return keeps the progress counter on one console line, so 3/10
                    // overwrites 2/10.
                    Console.Write("\r" + string.Format("Saving OpenCaseOut responses to DB {0}/{1}", localCountIter++, messages.Count));

                    var update = new UpdateCommand(OpenCaseOutModel._DBTABLE);
                    // The lawyer license takes precedence over the message license. Whichever is
                    // used is padded to six digits below, so "1234" is matched as "001234".
                    var newLicId = string.IsNullOrEmpty(message.LawyerLicenseID) ? message.LicenseNumber : message.LawyerLicenseID;
                    update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_DateWriteResponseOpenCase, Value = DateTime.Now.ToString(), DataType = UpdateItem.enmDataTypes.dtDateTime });
                    update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_DateReceiveWriteOpenCase, Value = dateReceiveMotion.ToString(), DataType = UpdateItem.enmDataTypes.dtDateTime });
                    update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_CaseNumber, Value = !string.IsNullOrEmpty(message.CaseNumber) ? message.CaseNumber.ToString() : string.Empty, DataType = UpdateItem.enmDataTypes.dtText });
                    update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_ErrorMessage, Value = !string.IsNullOrEmpty(message.ErrorMessage) ? message.ErrorMessage : string.Empty, DataType = UpdateItem.enmDataTypes.dtText });
                    // Any message type other than "SuccessMessage" marks the row as failed with
                    // -1.
                    update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_ResponseFlagType, Value = (message.MessageType == "SuccessMessage") ? "1" : "-1", DataType = UpdateItem.enmDataTypes.dtNumeric });
                    // SourceCaseNumber is compared to the extracted integer without quotes. The
                    // file numerator must also match, so a response only touches rows sent in that
                    // file.
                    update.WhereStatement = $"{OpenCaseOutModel._F_SourceCaseNumber} = {responseId} AND {OpenCaseOutModel._F_LicenseNumber}='{EscapeSql(newLicId.ToString().PadLeft(6, '0'))}' \r\n                                        AND FileOutNumerator ='{EscapeSql(fileOutNumerator)}'";
                    updateQuery = update.ToString();
                    db.BulkExecute(updateQuery);
                }
                db.BulkCommit();
                return true;
            }
            catch (Exception ex)
            {
                db.BulkRollback();
                Logger.Error(ex);
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns the integer after the first underscore, or the whole value when there is none:
        /// "&lt;index&gt;_1234" and "1234" both give 1234.
        /// </summary>
        private int ExtractTelveraCaseId(string fieldValueOfSystemId)
        {
            var index = fieldValueOfSystemId.IndexOf('_');
            if (index != -1)
            {
                return Helper.nzInt(fieldValueOfSystemId.Substring(index + 1));
            }
            return Helper.nzInt(fieldValueOfSystemId);
        }

        #endregion

        /// <summary>
        /// Builds one update per request row, setting FileID, IsSendToHozlap = 1,
        /// DateFileOutCreated and FileOutNumerator. It then appends an update that sets
        /// IsUpdateMotion = 1 on the FileOut row whose dbID is fileID, and sends all the
        /// concatenated text in a single ExecuteNonQuery call. With an empty list, only the FileOut
        /// update runs.
        /// </summary>
        public void UpdateFileID(List<int> OpenCaseID, int fileID, string fileOutNumerator)
        {
            var str = string.Empty;
            UpdateCommand update = new UpdateCommand(OpenCaseOutModel._DBTABLE);
            foreach (var dbID in OpenCaseID)
            {
                update = new UpdateCommand(OpenCaseOutModel._DBTABLE);
                update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_FileID, Value = fileID.ToString(), DataType = UpdateItem.enmDataTypes.dtNumeric });
                update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_IsSendToHozlap, Value = "1", DataType = UpdateItem.enmDataTypes.dtNumeric });
                update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_DateFileOutCreated, Value = DateTime.Now.ToString(), DataType = UpdateItem.enmDataTypes.dtDateTime });
                update.Items.Add(new UpdateItem { Field = OpenCaseOutModel._F_FileOutNumerator, Value = fileOutNumerator, DataType = UpdateItem.enmDataTypes.dtText });
                update.WhereStatement = $@"dbId = {dbID}";
                str += update.ToString();
            }

            update = new UpdateCommand(FileOutModel._DBTABLE);
                update.Items.Add(new UpdateItem { Field = FileOutModel._F_IsUpdateMotion, Value = "1", DataType = UpdateItem.enmDataTypes.dtNumeric });
                update.WhereStatement = $@"dbId = {fileID}";
                str += update.ToString();
            db.ExecuteNonQuery(str);
        }

        /// <summary>
        /// Marks each listed request as a same-day duplicate: IgnoreDuplicateInDay 1,
        /// ResponseFlagType -1, a fixed error message and FileID -1. FileID -1 keeps the row out of
        /// the FileID 0 or NULL selection used for sending. A null or empty list returns without
        /// touching the database.
        /// </summary>
        public void UpdateDuplicateInDay(List<int> dbIds)
        {
            try
            {
                if(dbIds == null || dbIds.Count == 0)
                {
                    return;
                }
                string updateStr = string.Empty;
                UpdateCommand update = new UpdateCommand(OpenCaseOutModel._DBTABLE);
                // Fixed Hebrew text stored as the error message; it says the request was sent more
                // than once on the same day and will be sent only once.
                var messageText = "בקשה לביצוע נשלחה יותר מפעם אחד באותו יום. הבקשה תשלח רק פעם אחת";

                foreach (var id in dbIds)
                {
                    updateStr = new UpdateCommand(OpenCaseOutModel._DBTABLE)
                    {
                        Items =
                        {
                            new UpdateItem { Field = OpenCaseOutModel._F_IgnoreDuplicateInDay, Value = "1", DataType = UpdateItem.enmDataTypes.dtNumeric },
                            new UpdateItem { Field = OpenCaseOutModel._F_ResponseFlagType, Value = "-1", DataType = UpdateItem.enmDataTypes.dtNumeric },
                            new UpdateItem { Field = OpenCaseOutModel._F_ErrorMessage, Value = messageText, DataType = UpdateItem.enmDataTypes.dtText },
                            new UpdateItem { Field = OpenCaseOutModel._F_FileID, Value = "-1", DataType = UpdateItem.enmDataTypes.dtNumeric }
                        },
                        WhereStatement = $"dbId = {id}"
                    }.ToString();
                    db.BulkExecute(updateStr);
                }

                // All updates commit together; on failure the batch is rolled back and the
                // exception is rethrown.
                db.BulkCommit();
                
        }
            catch(Exception ex)
            {
                db.BulkRollback();
                throw ex;
            }

        }

        /// <summary>
        /// Fills only dbID, Body, LicenseNumber and SourceCaseNumber, and the other properties keep
        /// their defaults, so the reader must include these four columns.
        /// </summary>
        private OpenCaseOutModel ReaderToObject(IDataReader dr)
        {
            return new OpenCaseOutModel
            {
                dbID = Helper.nzInt(dr[OpenCaseOutModel._F_dbID]),
                Body = Helper.nzStr(dr[OpenCaseOutModel._F_Body]),
                LicenseNumber = Helper.nzStr(dr[OpenCaseOutModel._F_LicenseNumber]),
                SourceCaseNumber = Helper.nzStr(dr[OpenCaseOutModel._F_SourceCaseNumber])
            };
        }
        #endregion

        #region dispose section 
        /// <summary>
        /// Creates the connection once; a later call keeps the existing one.
        /// </summary>
        private void InitDataAccess()
        {
            if (db != null)
            {
                return;
            }

            db = new DataAccess();
        }

        /// <summary>
        /// Close connection
        /// </summary>
        public void Dispose()
        {
            if (db == null)
            {
                return;
            }

            db.Dispose();
            db = null;
        }
        #endregion
    }
}
