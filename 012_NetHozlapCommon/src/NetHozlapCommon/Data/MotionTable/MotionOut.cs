/*
 * Stores motions received through the web API as rows of the MotionOut table, and later reads
 * those rows back to send them, filter them and report their status. InsertNewMotion reads the
 * MotionTypeID from the XML body, adjusts the body with FixXmlTemporary, and writes the row
 * through InsertToDb. GetListMotionForSendToHozlap then picks rows that have no FileID.
 * FilterThirdPartGorem_FreeToCostProblem and UpdateThirdPart_HandDelivery_0 prune or rewrite
 * third-party seizure bodies, and UpdateFileID stamps the rows that were sent.
 * UpdateMotionByResponceQuestions records responses, matching each row by SystemID and license
 * number. All database work goes through the single db field, which exists only when the class is
 * built with connectDB true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using NetHozlapCommon.Model.DbModel;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.ExtractData.CaseInfo;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.Data.MotionTable
{
    public class MotionOut : IDisposable
    {
        /// <summary>
        /// Null until InitDataAccess runs and null again after Dispose. Every query and command in
        /// the class uses it, so an instance built with the parameterless constructor cannot reach
        /// the database.
        /// </summary>
        private DataAccess db;

        public MotionOut()
        {
        }

        /// <summary>
        /// With connectDB false this behaves like the parameterless constructor, and db stays null.
        /// </summary>
        public MotionOut(bool connectDB)
        {
            if (connectDB)
                InitDataAccess();
        }

        /// <summary>
        /// Stores one incoming motion as a new MotionOut row. ResponseFlagType and IsSendToHozlap
        /// start at 0. DateCreated comes from the caller, while DateMotionItemCreated is the local
        /// time of the insert. moduleVersion goes straight into the ModuleVersion column, which the
        /// send filter later tests.
        /// </summary>
        public void InsertNewMotion(WebApiMotion motion, string licId, int moduleVersion)
        {
            // The type is read from the unmodified body before FixXmlTemporary runs, because the
            // fix step needs the type to decide whether to blank the subject fields. A body whose
            // type cannot be read is stored with type 0.
            var motionTypeID = GetMotionType(motion.BodyBase64);
            MotionOutModel model = new MotionOutModel()
            {
                Body = FixXmlTemporary(motion.BodyBase64, motionTypeID),
                DateCreated = motion.DateCreated,
                DateMotionItemCreated = DateTime.Now,
                LicenseNumber = licId,
                CaseHozlap = motion.CaseHozlapID,
                ResponseFlagType = 0,
                SystemID = Helper.nzInt(motion.SystemID),
                IsSendToHozlap = 0,
                MotionTypeID = motionTypeID
            };
          
            InsertToDb(model, moduleVersion);
        }

        /// <summary>
        /// Appends the attachment strings as children of a new Documents element placed under the
        /// first Message/MotionData node of the motion body, and returns the whole document as a
        /// string. The body is not changed in the database here; the caller gets the merged XML
        /// back. Malformed XML, a malformed attachment or a missing MotionData node raises an
        /// exception, which is rethrown to the caller.
        /// </summary>
        public string MergeMotionItemWithAttachments(WebApiMotion apiModels, List<string> attache)
        {
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(apiModels.BodyBase64);

                var conatinerDoc = doc.CreateElement("Documents");
                // The attachments are joined with no separator and parsed as one fragment. For
                // example, ["<A/>", "<B/>"] gives <Documents><A/><B/></Documents>. Plain text
                // without markup would become a text node.
                conatinerDoc.InnerXml = string.Join("", attache.ToArray());

                // The leading // searches the whole document, so the first MotionData anywhere
                // under a Message element is used. If none exists, SelectSingleNode returns null
                // and the call fails.
                doc.DocumentElement.SelectSingleNode("//Message/MotionData").AppendChild(conatinerDoc);

                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// יש הבדלים קטנים בין המודל וה - xml
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string FixXmlTemporary(string xml, int motionTypeID)
        {
            // Any failure returns the input text unchanged, so the insert always has a body to
            // store. A missing IdentificationFromSystem element, or one with no child, throws and
            // falls to the catch.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                // Read before any field is blanked. The same node is rewritten below once the
                // prefix has been added.
                var OurIdentificationNumber = doc.DocumentElement.SelectSingleNode("//Message/MotionData/IdentificationFromSystem").FirstChild.Value;

                // For motion types 39 and 24, the text of three subject fields is cleared. Empty
                // elements are left alone. If any of the three elements is absent altogether,
                // SelectSingleNode returns null, the access throws, and the catch returns the
                // original xml without the blanking.
                if (motionTypeID == 39 || motionTypeID == 24)
                {
                    if (doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjetCaseLegalEntityID").FirstChild != null)
                        doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjetCaseLegalEntityID").FirstChild.Value = string.Empty;

                    if (doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjectAuthenticationTypeID").FirstChild != null)
                        doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjectAuthenticationTypeID").FirstChild.Value = string.Empty;

                    if (doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjectLegalEntityNumber").FirstChild != null)
                        doc.DocumentElement.SelectSingleNode("//Message/MotionData/SubjectLegalEntityNumber").FirstChild.Value = string.Empty;

                    // Stored back into xml so that the early return below still carries the
                    // blanked fields.
                    xml = doc.OuterXml;
                }

                // An identifier that already contains an underscore is treated as already prefixed
                // and returned without change. This means a body passed through here twice gets
                // the prefix only once.
                if (OurIdentificationNumber.IndexOf('_') != -1)
                    return xml;

                // Example: if SoftwareCompanyIndex is "7" and the identifier is "123", the stored
                // value becomes "7_123". ExtractSystemId later drops everything up to the first
                // underscore, turning "7_123" back into 123.
                var newIden = Helper.SoftwareCompanyIndex + "_" + OurIdentificationNumber;
                doc.DocumentElement.SelectSingleNode("//Message/MotionData/IdentificationFromSystem").FirstChild.Value = newIden;


                return doc.OuterXml;
            }
            catch (Exception)
            {
                return xml;
            }
        }

        /// <summary>
        /// Returns the MotionTypeID text of the body converted with Helper.nzInt. Unparsable XML or
        /// a missing or empty MotionTypeID element returns 0, which matches neither of the special
        /// types in FixXmlTemporary.
        /// </summary>
        private int GetMotionType(string motionBodyBase64)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(motionBodyBase64);

                return Helper.nzInt(doc.DocumentElement.SelectSingleNode("//Message/MotionData/MotionTypeID").FirstChild.Value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// סינון בקשות צד שלישי לפי גורם
        /// </summary>
        /// <remarks>
        /// 1. מסננים את כל מה שישויך לגורם חינם שיצא בבקשה
        /// 2. הגורם נלקח מ - HolderCasePartyID
        /// 3. רשימת הגורמים - GetListGorem
        /// </remarks>
        /// <param name="MotionItems">הטבלה של בקשות היציאה</param>
        /// <returns>מחזיר רשימת בקשות חדשה שתישלח אך ורק יש בה מסוננות הבקשות הרלוונטיות</returns>
        public List<MotionOutModel> FilterThirdPartGorem_FreeToCostProblem(List<MotionOutModel> MotionItems)
        {
            // Only rows with ModuleVersion 0 are inspected. Rows with a positive ModuleVersion
            // pass straight to the result.
            var notFreeToCost = MotionItems.Where(m => m.ModuleVersion == 0).ToList();

            // When no row has ModuleVersion 0, the caller's own list instance is returned rather
            // than a new list.
            if (notFreeToCost == null || notFreeToCost.Count == 0)
                return MotionItems;

            string errorMessageNotFreeToCost = "ניתן להגיש רק בעזרת טופס ידני. הגורם השתנה מגורם חינם לגורם בתשלום";

            // The result starts with the positive-version rows. Rows with a negative ModuleVersion
            // fall into neither list, so they are absent from the returned list.
            var goremSorted = MotionItems.Where(m => m.ModuleVersion > 0).ToList();
            var listGorem = GetListGorem();

            // A version-0 row is kept unless it is a third-party seizure whose HolderCasePartyID
            // is in GetListGorem, or its body cannot be read.
            foreach (var item in notFreeToCost)
            {
                bool isContain = false;
                int HolderCasePartyID = 0;
                // The test is a plain substring match on the exact opening tag text, attribute
                // quoting included. Bodies without it are kept without being parsed.
                if (item.Body.Contains("<Message Type=\"MotionThirdPartySeizure\">"))
                {
                    XmlDocument doc = new XmlDocument();

                    try
                    {
                        doc.LoadXml(item.Body);

                        HolderCasePartyID = Helper.nzInt(doc.DocumentElement.SelectSingleNode("//Message/MotionThirdPartySeizure/HolderCasePartyID").FirstChild.Value);

                    }
                    catch (Exception)
                    {
                        // The continue skips the add at the end of the loop. A third-party body
                        // that fails to parse, or that lacks HolderCasePartyID, is therefore left
                        // out of the returned list and its row is not updated.
                        continue;
                    }

                    // FirstOrDefault yields 0 when the id is not in the list, so any non-zero
                    // result means a match.
                    var gorem = (from m in listGorem
                                 where m == HolderCasePartyID
                                 select m).FirstOrDefault();

                    if (gorem != 0)//יתפוס את כל הנתנים בלי המספר בקשה 0
                    {
                        // A matched row is marked in the table with the error text, FileID -1 and
                        // ResponseFlagType -1. The status methods then report it as failed, and
                        // GetListMotionOutGoremChanges excludes it.
                        isContain = true;

                        try
                        {
                            //עדכון עם שגיאה
                            db.ExecuteNonQuery(string.Format("UPDATE MotionOut SET ErrorMessage='{0}',FileID = -1 ,ResponseFlagType = -1 WHERE dbID={1}", errorMessageNotFreeToCost, item.dbID));
                        }
                        catch (Exception)
                        {
                            // isContain is already true at this point, so a row whose update fails
                            // is also left out of the returned list.
                            continue;
                        }
                    }
                }

                if (!isContain)
                    goremSorted.Add(item);
            }

            // The order is positive-version rows first, then the surviving version-0 rows in their
            // original order.
            return goremSorted;
        }

        /// <summary>
        /// UpdateThirdPart_HandDelivery_0
        /// </summary>
        /// <remarks>
        /// 1. לכל בקשה מסוג צד שלישי ( &lt;Message Type="MotionThirdPartySeizure"&gt; ) מעדכנים את ה - TAG IsHandDelivery ל - 0
        /// </remarks>
        /// <param name="MotionItems"></param>
        /// <returns></returns>
        public List<MotionOutModel> UpdateThirdPart_HandDelivery_0(List<MotionOutModel> MotionItems)
        {
            // Edits the Body of the items in place and returns the same list instance.
            foreach (var item in MotionItems)
            {
                if (item.Body.Contains("<Message Type=\"MotionThirdPartySeizure\">"))
                {
                    XmlDocument doc = new XmlDocument();
                    // The parse sits outside the try, so a malformed third-party body throws out
                    // of the method. Items handled before it keep their changes.
                    doc.LoadXml(item.Body);

                    try
                    {
                        // An element with no child is left alone. A missing IsHandDelivery element
                        // makes SelectSingleNode return null, and the resulting exception is
                        // swallowed by the empty catch.
                        if (doc.DocumentElement.SelectSingleNode("//Message/MotionThirdPartySeizure/IsHandDelivery").FirstChild != null)
                        {
                            doc.DocumentElement.SelectSingleNode("//Message/MotionThirdPartySeizure/IsHandDelivery").FirstChild.Value = "0";

                            // The body is re-serialized only when the value was set. Other bodies
                            // keep their exact original text.
                            item.Body = doc.OuterXml;
                        }
                       
                    }
                    catch (Exception)
                    {
                        
                    }
                }
              
            }

            return MotionItems;

        }
        /// <summary>
        /// Builds a fresh fixed list on every call. The three third-party methods treat a
        /// HolderCasePartyID found in it as a match.
        /// </summary>
        private List<int> GetListGorem()
        {
            return new List<int> { 4621, 4622, 1053, 1054, 1077, 1012, 1014, 1015, 1016, 1017, 3101, 3103, 3104, 3105, 3107, 1013, 1091, 1092, 1093, 3102, 3106, 3108, 11, 12, 1202, 1209, 1243, 1244, 1210, 1026, 1020, 1024, 1078, 1079, 9005, 3109, 1028, 1027, 1029, 1090, 1286, 1287, 1281, 1282, 1283, 1288, 1289, 1085, 1086, 1087, 319, 3, 8, 9, 10, 40, 41, 52, 192, 302, 306, 311, 314, 316, 317, 322, 325, 339, 340, 345, 388, 398, 399, 999, 1003, 1021, 1022, 1023, 1025, 1030, 1031, 1032, 1033, 1034, 1036, 1037, 1038, 1040, 1041, 1042, 1043, 1044, 1045, 1046, 1047, 1048, 1049, 1050, 1051, 1052, 1055, 1056, 1057, 1061, 1062, 1063, 1064, 1067, 1068, 1069, 1070, 1071, 1072, 1073, 1074, 1075, 1076, 1080, 1081, 1082, 1095, 1096, 1222, 1223, 1225, 1226, 1227, 1228, 1229, 1230, 1231, 1232, 1233, 1234, 1235, 1236, 1237, 1238, 1239, 1240, 1241, 1242, 1250, 1251, 1252, 1257, 1258, 1270, 1271, 1272, 1273, 1274, 1275, 1276, 1277, 1278, 1279, 1280, 1290, 1402, 1403, 1404, 1405, 1499, 1900, 2012, 2013, 2014, 2018, 2019, 2028, 2029, 2031, 2033, 2034, 2036, 2037, 2038, 2039, 2041, 2042, 2043, 2044, 2045, 2046, 2061, 2062, 2063, 2064, 2065, 2066, 2067, 2068, 2069, 2070, 2071, 2072, 2073, 2074, 2075, 2076, 2077, 2078, 2079, 2081, 2082, 2083, 2084, 2090, 2091, 2092, 2093, 2094, 2095, 2096, 2097, 2101, 2102, 2103, 2104, 2105, 2106, 2107, 2108, 2109, 2400, 2800, 3126, 3162, 3500, 3501, 3502, 4601, 4602, 4604, 4607, 4608, 4609, 4610, 4611, 4612, 4699, 5500, 6010, 7700, 8000, 8001, 8002, 8003, 8004, 8099, 9001, 9002, 9003, 9004, 9007, 9008, 9009, 9010, 9011, 9012, 9993, 9998, 9999 };
        }

        /// <summary>
        /// סכום כל הבקשות הספציפיות שצריך להוריד
        /// </summary>
        /// <param name="dateStart"></param>
        /// <returns>כמה תשלומים נוספים</returns>
        public int GetSum_NotFreeToCost(DateTime dateStart)
        {
            // Counts matching third-party seizure rows and returns 9 for each one. For example, 3
            // matching rows give 27.
            int result = 0;


            List<string> MotionItemsBodys = new List<string>();

            // Selects bodies dated at or after dateStart and before a fixed cutoff, excluding rows
            // already flagged -1 and rows in a fixed set of FileIDs. The reader is drained fully
            // before any parsing.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT Body FROM MotionOut WHERE DateCreated>='{0}' AND Body LIKE ('%<Message Type=\"MotionThirdPartySeizure\">%') AND DateCreated<'20150317' AND ResponseFlagType<>-1 AND FileID NOT IN(80,81,82,85,86,87,88,93)", Helper.ToMsSqlDateTime(dateStart)));

            while (dr.Read())
            {
                MotionItemsBodys.Add(Helper.nzStr(dr["Body"]));
            }

            var listGorem = GetListGorem();

            List<int> resultProblems = new List<int>();
            foreach (var item in MotionItemsBodys)
            {
                if (item.Contains("<Message Type=\"MotionThirdPartySeizure\">"))
                {
                    XmlDocument doc = new XmlDocument();
                    // There is no try here, so a malformed body or a missing HolderCasePartyID or
                    // LawyerLegalEntityNumber throws out of the method.
                    doc.LoadXml(item);

                    int HolderCasePartyID = Helper.nzInt(doc.DocumentElement.SelectSingleNode("//Message/MotionThirdPartySeizure/HolderCasePartyID").FirstChild.Value);

                    var gorem = (from m in listGorem
                                 where m == HolderCasePartyID
                                 select m).FirstOrDefault();

                    if (gorem != 0)//יתפוס את כל הנתנים חוץ מה0
                    {
                        // One lawyer number is recorded per matching row, so the same lawyer can
                        // appear several times before grouping.
                        resultProblems.Add(Helper.nzInt(doc.DocumentElement.SelectSingleNode("//Message/MotionData/LawyerDetails/LawyerLegalEntityNumber").FirstChild.Value));
                        result += 9;
                    }
                }
            }

            // Prints the number of distinct lawyer numbers, then each of those numbers, to the
            // console. This output is not part of the return value.
            Console.WriteLine(resultProblems.GroupBy(m => m).Count());
            foreach (var item in resultProblems.GroupBy(m => m).ToList())
            {
                Console.WriteLine(item.Key);
            }

            dr.Dispose();
            dr = null;
            return result;
        }

        /// <summary>
        /// כל הבקשות שהגיעו לשינוי המחיר על פי גורם ספציפי
        /// </summary>
        /// <param name="dateStart"></param>
        /// <returns></returns>
        public List<MotionOutModel> GetListMotionOutGoremChanges(DateTime dateStart)
        {
            // result holds every selected row and _result only the matching ones. The query leaves
            // out rows with ResponseFlagType -1 or FileID -1, which are the marks
            // FilterThirdPartGorem_FreeToCostProblem writes. dbID is not selected, so the returned
            // models keep its default value.
            List<MotionOutModel> result = new List<MotionOutModel>();
            List<MotionOutModel> _result = new List<MotionOutModel>();
            IDataReader dr = db.ExecuteReader(string.Format("SELECT LicenseNumber,Body,CaseHozlap,DateCreated,FileID,ErrorMessage FROM MotionOut WHERE DateCreated>='{0}' AND Body LIKE ('%<Message Type=\"MotionThirdPartySeizure\">%') AND ResponseFlagType<>-1 AND FileID<>-1", Helper.ToMsSqlDateTime(dateStart)));

            while (dr.Read())
            {
                result.Add(new MotionOutModel()
                {
                    LicenseNumber = Helper.nzStr(dr["LicenseNumber"]),
                    CaseHozlap = Helper.nzStr(dr["CaseHozlap"]),
                    Body = Helper.nzStr(dr["Body"]),
                    DateCreated = Helper.nzDateTime(dr["DateCreated"]),
                    FileID = Helper.nzInt(dr["FileID"]),
                    ErrorMessage = Helper.nzStr(dr["ErrorMessage"])
                });
            }


            var listGorem = GetListGorem();

            foreach (var item in result)
            {
                XmlDocument doc = new XmlDocument();
                // Not guarded, so one malformed body or missing HolderCasePartyID throws out of
                // the method.
                doc.LoadXml(item.Body);

                int HolderCasePartyID = Helper.nzInt(doc.DocumentElement.SelectSingleNode("//Message/MotionThirdPartySeizure/HolderCasePartyID").FirstChild.Value);

                var gorem = (from m in listGorem
                             where m == HolderCasePartyID
                             select m).FirstOrDefault();

                if (gorem != 0)
                {
                    _result.Add(item);
                }
            }

            dr.Dispose();
            dr = null;
            return _result;
        }

        /// <summary>
        /// בנייה למשלוח
        /// </summary>
        /// <returns></returns>
        public List<MotionOutModel> GetListMotionForSendToHozlap()
        {
            // Returns rows not yet assigned to an output file. UpdateFileID sets FileID on sent
            // rows, which removes them from this list. Only the four columns that ReaderToObject
            // reads are selected.
            List<MotionOutModel> result = new List<MotionOutModel>();

            IDataReader dr = db.ExecuteReader(string.Format("SELECT dbID,Body,LicenseNumber,ModuleVersion FROM MotionOut WHERE (FileID = 0 OR FileID is NULL)"));

            while (dr.Read())
            {
                result.Add(ReaderToObject(dr));
            }

            dr.Dispose();
            dr = null;
            return result;
        }

        /// <summary>
        /// Runs one query per SystemID for the given license. An id with no rows adds nothing, and
        /// an id with several rows adds one entry each, so the result length need not match
        /// systemIDs. Any exception is logged and an empty list is returned, which discards entries
        /// already built.
        /// </summary>
        public List<WebApiMotionOutStatusModel> GetMotionOutStatus(List<int> systemIDs, string licId)
        {
            List<WebApiMotionOutStatusModel> result = new List<WebApiMotionOutStatusModel>();
            try
            {
                foreach (var item in systemIDs)
                {
                    var dr = db.ExecuteReader(string.Format(@"SELECT ResponseFlagType,ErrorMessage,DateCreated,DateFileOutCreated,DateWriteResponseMotion,ProcessNumber,MotionTypeID 
                                                FROM MotionOut WHERE SystemID = {0} AND LicenseNumber='{1}'", item, EscapeSql(licId)));
                    while (dr.Read())
                    {
                        // The stored error text and the motion type are handed to
                        // MotionOutPage.ConvertErrorMessage, and its result becomes
                        // ErrorDescription.
                        var motionOutStatusSender = new MotionOutPage().ConvertErrorMessage(Helper.nzStr(dr["ErrorMessage"]), Helper.nzInt(dr["MotionTypeID"]));

                        DateTime Modify = DateTime.MinValue;

                        // DateChanged is the latest stage present: the response date, else the
                        // file-out date, else the creation date, with Helper.nzDateTime giving
                        // MinValue for a missing value. For example, a row with only DateCreated
                        // set reports DateCreated, and a row with no dates at all reports
                        // MinValue.
                        if (Helper.nzDateTime(dr["DateWriteResponseMotion"]) != DateTime.MinValue)
                            Modify = Helper.nzDateTime(dr["DateWriteResponseMotion"]);
                        else if (Helper.nzDateTime(dr["DateFileOutCreated"]) != DateTime.MinValue)
                            Modify = Helper.nzDateTime(dr["DateFileOutCreated"]);
                        else if (Helper.nzDateTime(dr["DateCreated"]) != DateTime.MinValue)
                            Modify = Helper.nzDateTime(dr["DateCreated"]);


                        result.Add(new WebApiMotionOutStatusModel()
                        {
                            SystemID = item,
                            ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                            ErrorDescription = motionOutStatusSender,
                            ProcessNumber = Helper.nzStr(dr["ProcessNumber"]),
                            DateChanged = Modify
                        });
                    }

                    dr.Dispose();
                    dr = null;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return new List<WebApiMotionOutStatusModel>();
            }
        }

        /// <summary>
        /// Returns the first entry for that SystemID, or null when no row exists or the query
        /// fails.
        /// </summary>
        public WebApiMotionOutStatusModelAllStepDateCreated GetMotionOutStatusAllStepDateCreated(int systemID, string licId)
        {
            return GetListMotionsOutStatusAllStepDateCreated(new List<int>() { systemID }, licId).FirstOrDefault();
        }

        /// <summary>
        /// Follows the same per-id loop as GetMotionOutStatus, but reports each stage date
        /// separately instead of one DateChanged. A stage that has not happened is reported as null
        /// rather than MinValue.
        /// </summary>
        public List<WebApiMotionOutStatusModelAllStepDateCreated> GetListMotionsOutStatusAllStepDateCreated(List<int> systemIDs, string licId)
        {
            List<WebApiMotionOutStatusModelAllStepDateCreated> result = new List<WebApiMotionOutStatusModelAllStepDateCreated>();
            try
            {
                foreach (var item in systemIDs)
                {
                    var dr = db.ExecuteReader(string.Format(@"SELECT ResponseFlagType,ErrorMessage,DateCreated,DateFileOutCreated,DateWriteResponseMotion,ProcessNumber,MotionTypeID 
                                                FROM MotionOut WHERE SystemID = {0} AND LicenseNumber='{1}'", item, EscapeSql(licId)));
                    while (dr.Read())
                    {
                        var motionOutStatusSender = new MotionOutPage().ConvertErrorMessage(Helper.nzStr(dr["ErrorMessage"]), Helper.nzInt(dr["MotionTypeID"]));

                        DateTime? FileOutCreated = null;
                        DateTime? WriteResponseMotion = null;

                        if (Helper.nzDateTime(dr["DateWriteResponseMotion"]) != DateTime.MinValue)
                            WriteResponseMotion = Helper.nzDateTime(dr["DateWriteResponseMotion"]);

                        if (Helper.nzDateTime(dr["DateFileOutCreated"]) != DateTime.MinValue)
                            FileOutCreated = Helper.nzDateTime(dr["DateFileOutCreated"]);

                        result.Add(new WebApiMotionOutStatusModelAllStepDateCreated()
                        {
                            SystemID = item,
                            ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                            ErrorDescription = motionOutStatusSender,
                            ProcessNumber = Helper.nzStr(dr["ProcessNumber"]),
                            DateCreated = Helper.nzDateTime(dr["DateCreated"]),
                            DateFileOutCreated = FileOutCreated,
                            DateWriteResponseMotion = WriteResponseMotion
                        });
                    }

                    dr.Dispose();
                    dr = null;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return new List<WebApiMotionOutStatusModelAllStepDateCreated>();
            }
        }
        /// <summary>
        /// בירוקרטיה
        /// </summary>
        /// <param name="optionFilterDateStart"></param>
        /// <param name="optionFilterDateEnd"></param>
        /// <param name="licId"></param>
        /// <returns></returns>
        public List<WebApiMotionOutStatusModel> GetListMotionsOutStatusByFilterDateCreated(DateTime optionFilterDateStart, DateTime optionFilterDateEnd, string licId)
        {
            // Runs a single query for one license over an inclusive DateCreated range. Any
            // exception is logged and an empty list is returned.
            List<WebApiMotionOutStatusModel> result = new List<WebApiMotionOutStatusModel>();
            try
            {


                var dr = db.ExecuteReader(@"SELECT ResponseFlagType,ErrorMessage,DateCreated,DateFileOutCreated,DateWriteResponseMotion,CaseHozlap,MotionTypeID 
                                            FROM MotionOut WHERE LicenseNumber='" + EscapeSql(licId) + "' AND " +
                                                "DateCreated>='" + Helper.ToMsSqlDateTime(optionFilterDateStart) + "' AND " +
                                                "DateCreated<='" + Helper.ToMsSqlDateTime(optionFilterDateEnd) + "' ");
                while (dr.Read())
                {
                    var motionOutStatusSender = new MotionOutPage().ConvertErrorMessage(Helper.nzStr(dr["ErrorMessage"]), Helper.nzInt(dr["MotionTypeID"]));

                    DateTime Modify = DateTime.MinValue;

                    if (Helper.nzDateTime(dr["DateWriteResponseMotion"]) != DateTime.MinValue)
                        Modify = Helper.nzDateTime(dr["DateWriteResponseMotion"]);
                    else if (Helper.nzDateTime(dr["DateFileOutCreated"]) != DateTime.MinValue)
                        Modify = Helper.nzDateTime(dr["DateFileOutCreated"]);
                    else if (Helper.nzDateTime(dr["DateCreated"]) != DateTime.MinValue)
                        Modify = Helper.nzDateTime(dr["DateCreated"]);


                    // SystemID is always 0 here, and ProcessNumber carries the CaseHozlap column
                    // rather than ProcessNumber. A type id of 0 gives an empty MotionType. A
                    // non-zero id with no matching key takes the Value of the default pair.
                    result.Add(new WebApiMotionOutStatusModel()
                    {
                        SystemID = 0,
                        ResponseFlagType = Helper.nzInt(dr["ResponseFlagType"]),
                        ErrorDescription = motionOutStatusSender,
                        ProcessNumber = Helper.nzStr(dr["CaseHozlap"]),
                        DateChanged = Modify,
                        MotionType = Helper.nzInt(dr["MotionTypeID"]) != 0 ? MotionType.motionType.FirstOrDefault(m => m.Key == Helper.nzInt(dr["MotionTypeID"])).Value : ""
                    });
                }

                dr.Dispose();
                dr = null;


                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                return new List<WebApiMotionOutStatusModel>();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input stays null, and formatting or concatenating null
        /// inserts empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Insert command
        /// </summary>
        /// <param name="model">MotionOutModel</param>
        private void InsertToDb(MotionOutModel model, int moduleVersion)
        {
            // Every value is passed as a string typed by DataType. The dates use
            // DateTime.ToString, so their text follows the current culture. The command text from
            // ToString is executed immediately, not through the bulk path.
            InsertCommand cmd = new InsertCommand("MotionOut");
            cmd.Items.Add(new InsertItem()
            {
                Field = "Body",
                Value = model.Body,
                DataType = BaseCommandItem.enmDataTypes.dtText
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "LicenseNumber",
                Value = model.LicenseNumber,
                DataType = BaseCommandItem.enmDataTypes.dtText
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "DateCreated",
                Value = model.DateCreated.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtDateTime
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "DateMotionItemCreated",
                Value = model.DateMotionItemCreated.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtDateTime
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "IsSendToHozlap",
                Value = model.IsSendToHozlap.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "CaseHozlap",
                Value = model.CaseHozlap,
                DataType = BaseCommandItem.enmDataTypes.dtText
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "ResponseFlagType",
                Value = model.ResponseFlagType.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "SystemID",
                Value = model.SystemID.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "MotionTypeID",
                Value = model.MotionTypeID.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });

            cmd.Items.Add(new InsertItem()
            {
                Field = "ModuleVersion",
                Value = moduleVersion.ToString(),
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });


            var update = cmd.ToString();

            db.ExecuteNonQuery(update);
        }


        /// <summary>
        /// Queues one update per response message with BulkExecute and commits once at the end. Any
        /// exception rolls the batch back, logs it, and throws a new exception that carries the
        /// message plus the last SQL text built. The method only returns true; failures always
        /// surface as exceptions.
        /// </summary>
        public bool UpdateMotionByResponceQuestions(List<ResponseMotionMessage> messages, DateTime dateReceiveMotion, string ResponseFileName)
        {
            var cmd = string.Empty;

            try
            {
                var globalCount = 1;

                foreach (var item in messages)
                {
                    // Recovers the numeric SystemID from the prefixed identifier written by
                    // FixXmlTemporary.
                    int systemID = ExtractSystemId(item.IdentificationFromSystem);

                    // The carriage return rewrites the same console line for each message to show
                    // progress.
                    Console.Write("\rSaving MotionOut responses to DB {0}/{1}", globalCount++, messages.Count);

                    UpdateCommand cmd2 = new UpdateCommand("MotionOut");

                    // Falls back to lawyerLicenseID when LawyerLegalEntityNumber is 0.
                    int lawyerLegalEntityNumber = item.LawyerLegalEntityNumber != 0 ? item.LawyerLegalEntityNumber : item.lawyerLicenseID;

                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "DateWriteResponseMotion",
                        Value = DateTime.Now.ToString(),
                        DataType = BaseCommandItem.enmDataTypes.dtDateTime
                    });

                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "DateReceiveWriteMotion",
                        Value = dateReceiveMotion.ToString(),
                        DataType = BaseCommandItem.enmDataTypes.dtDateTime
                    });

                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "ProcessNumber",
                        Value = !string.IsNullOrEmpty(item.ProcessNumber) ? item.ProcessNumber : string.Empty,
                        DataType = BaseCommandItem.enmDataTypes.dtText
                    });
                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "MotionID",
                        Value = item.MotionID.ToString(),
                        DataType = BaseCommandItem.enmDataTypes.dtNumeric
                    });
                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "HozlapInternalID",
                        Value = !string.IsNullOrEmpty(item.InternalIdentification) ? item.InternalIdentification : string.Empty,
                        DataType = BaseCommandItem.enmDataTypes.dtText
                    });
                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "ErrorMessage",
                        Value = !string.IsNullOrEmpty(item.ErrorMessage) ? item.ErrorMessage : string.Empty,
                        DataType = BaseCommandItem.enmDataTypes.dtText
                    });
                    // Only the exact MessageType "SuccessMessage" counts as success (1). Every
                    // other value, including null, is stored as -1.
                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "ResponseFlagType",
                        Value = item.MessageType == "SuccessMessage" ? "1" : "-1",
                        DataType = BaseCommandItem.enmDataTypes.dtNumeric
                    });

                    cmd2.Items.Add(new UpdateItem()
                    {
                        Field = "ResponseFileName",
                        Value = ResponseFileName,
                        DataType = BaseCommandItem.enmDataTypes.dtText
                    });
                    // The license is left-padded with zeros to six characters to match the stored
                    // LicenseNumber text. For example, 1234 becomes "001234", while longer numbers
                    // are unchanged. One message updates every row sharing that SystemID and
                    // license.
                    cmd2.WhereStatement = string.Format("SystemID = {0} AND LicenseNumber='{1}'", systemID, lawyerLegalEntityNumber.ToString().PadLeft(6, '0'));
                    cmd = cmd2.ToString();

                    db.BulkExecute(cmd);
                }

                db.BulkCommit();
                return true;
            }
            catch (Exception ex)
            {
                db.BulkRollback();
                Logger.Error(ex);
                throw new Exception(ex.Message + "::NetHozlapCommon.Data.MotionTable.MotionOut.UpdateMotionByResponceQuestions::Check SQL statement '" + cmd + "'");
            }
        }

        /// <summary>
        /// Returns the number after the first underscore, or the whole value when there is none.
        /// For example, "7_123" gives 123 and "123" gives 123. A null argument throws.
        /// </summary>
        private int ExtractSystemId(string fieldValueOfSystemId)
        {
            int IndexOf_ = fieldValueOfSystemId.IndexOf('_');

            if (IndexOf_ != -1)
            {
                return Helper.nzInt(fieldValueOfSystemId.Substring(IndexOf_ + 1));
            }

            return Helper.nzInt(fieldValueOfSystemId);
        }

        /// <summary>
        /// Concatenates one MotionOut update per dbId plus one FileOut update into a single command
        /// text run by one ExecuteNonQuery. An empty MotionID list still marks the FileOut row.
        /// </summary>
        public void UpdateFileID(List<int> MotionID, int fileID)
        {
            var cmd = string.Empty;

            UpdateCommand cmd2 = new UpdateCommand("MotionOut");
            foreach (var item in MotionID)
            {
                // Each id gets a fresh command, so items from earlier ids do not carry over. The
                // instance created before the loop is never used for a MotionOut row.
                cmd2 = new UpdateCommand("MotionOut");
                cmd2.Items.Add(new UpdateItem()
                {
                    Field = "FileID",
                    Value = fileID.ToString(),
                    DataType = BaseCommandItem.enmDataTypes.dtNumeric
                });

                cmd2.Items.Add(new UpdateItem()
                {
                    Field = "IsSendToHozlap",
                    Value = "1",
                    DataType = BaseCommandItem.enmDataTypes.dtNumeric
                });

                // After this, the rows stop appearing in GetListMotionForSendToHozlap. The status
                // methods then report DateFileOutCreated as their modification date until a
                // response arrives.
                cmd2.Items.Add(new UpdateItem()
                {
                    Field = "DateFileOutCreated",
                    Value = DateTime.Now.ToString(),
                    DataType = BaseCommandItem.enmDataTypes.dtDateTime
                });

                cmd2.WhereStatement = string.Format("dbId = {0}", item);

                cmd += cmd2.ToString();
            }

            cmd2 = new UpdateCommand("FileOut");
            cmd2.Items.Add(new UpdateItem()
            {
                Field = "IsUpdateMotion",
                Value = "1",
                DataType = BaseCommandItem.enmDataTypes.dtNumeric
            });
            cmd2.WhereStatement = string.Format("dbId = {0}", fileID);

            cmd += cmd2.ToString();

            db.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// המרת מה שחוזר מהדידבי למודל
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private MotionOutModel ReaderToObject(IDataReader dr)
        {
            // Expects dbID, Body, LicenseNumber and ModuleVersion in the reader, as selected by
            // GetListMotionForSendToHozlap. Every other model field keeps its default.
            MotionOutModel model = new MotionOutModel()
            {
                dbID = Helper.nzInt(dr["dbID"]),
                Body = Helper.nzStr(dr["Body"]),
                LicenseNumber = Helper.nzStr(dr["LicenseNumber"]),
                ModuleVersion = Helper.nzInt(dr["ModuleVersion"])
            };

            return model;
        }

        private void InitDataAccess()
        {
            // Calling this again keeps the existing connection rather than opening a second one.
            if (db != null)
                return;
            db = new DataAccess();
        }

        public void Dispose()
        {
            // A second call finds db null and returns, and the instance cannot reach the database
            // afterwards.
            if (db == null)
                return;

            db.Dispose();
            db = null;
        }
    }
}
