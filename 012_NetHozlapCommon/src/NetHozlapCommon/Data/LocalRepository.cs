/*
 * Stores and reads back local SQL data: key/value settings, serialized entities, per-item payment
 * records, events, logs and a few lookup tables. Every public method opens its own DataAccess in a
 * using block, builds the SQL text by formatting values into it, and runs it through
 * ExecuteScalar, ExecuteReader or ExecuteNonQuery. Batch saves instead queue their INSERT
 * statements with BulkExecute and finish with one BulkCommit. Entities and items are stored as
 * JSON text next to their full CLR type name, which later reads match exactly. Several pairs work
 * as read/mark cycles: rows with a NULL DateDownloaded are listed, and the caller then stamps them
 * with the Update*Downloads methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Linq;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.WebApi;
using System.IO;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Data.ExtractData;

namespace NetHozlapCommon.Data
{
    /// <summary>
    /// Only static entry points are public; the private instance helpers for entity items are
    /// reached by creating a throwaway instance inside the static save methods.
    /// </summary>
    public class LocalRepository
    {

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and String.Format writes a null argument as empty
        /// text, so a null turns into '' in the statement.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Used for values written into SQL without quotes. NumberStyles.Integer allows surrounding
        /// whitespace and a leading sign, so " -7 " yields "-7". "1.5", "abc" and null all fail
        /// TryParse and throw ArgumentException before any SQL runs.
        /// </summary>
        static string SqlNumber(string value)
        {
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value must be a whole number.", "value");
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates and disposes a DataAccess and does nothing else, so its only effect is what that
        /// construction and disposal do; any exception they raise reaches the caller.
        /// </summary>
        public static void AssertDB()
        {
            using (DataAccess db = new DataAccess())
            {
            }
        }

        /// <summary>
        /// Delegates table creation to DataAccess.CreateTables on a connection that is disposed as
        /// soon as the call returns.
        /// </summary>
        public static void AssertDBTables()
        {
            using (DataAccess db = new DataAccess())
            {
                db.CreateTables();
            }
        }

        /// <summary>
        /// Each member's name, from ToString, is the Name column in RegDB, so renaming a member
        /// makes its stored row unreachable.
        /// </summary>
        public enum RepositoryKey
        {
            UserId,
            LastRequestID,
            LastEntityRowID,
            LastEventRowID,
            LastFileEventsRowID,
            MainFolder,
            BigFileCacheFolder,
            // The keys the 014 tasks read and write; UserID is the same RegDB row as UserId (the database is case-insensitive).
            EventNum,
            NextEntityIdForEventEntity,
            NextFileId,
            UserID = UserId
        }

        /// <summary>
        /// Returns the Value column for the key's name as the string from ExecuteScalar, with no
        /// conversion; callers such as GetNewRequestID parse it themselves.
        /// </summary>
        public static string GetValue(LocalRepository.RepositoryKey item)
        {
            using (DataAccess db = new DataAccess())
            {
                string sql = String.Format("SELECT Value FROM RegDB WHERE Name = '{0}'", item.ToString());
                return db.ExecuteScalar(sql, 0);
            }
        }

        /// <summary>
        /// Upsert in two statements: a COUNT decides between INSERT and UPDATE. The value is quoted
        /// with Replace directly, so a null value throws NullReferenceException before any write.
        /// </summary>
        public static void SetValue(LocalRepository.RepositoryKey item, string value)
        {
            using (DataAccess db = new DataAccess())
            {
                string sql = String.Format("SELECT COUNT(*) FROM RegDB WHERE Name = '{0}'", item.ToString());
                if (Helper.nzInt(db.ExecuteScalar(sql, 0)) == 0)
                {
                    sql = String.Format(
                        "INSERT INTO RegDB(Name, Value) VALUES('{0}', '{1}')",
                        item.ToString(), value.Replace("'", "''"));
                }
                else
                {
                    sql = String.Format(
                       "UPDATE RegDB SET Value = '{1}' WHERE Name = '{0}'",
                       item.ToString(), value.Replace("'", "''"));
                }
                db.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Every item is stored under the same caseNumber and index values, and each item's
        /// DateCreated is the current time because no date is passed on.
        /// </summary>
        public static void SaveAccountActivityPageForLawyerItems(List<AccountActivityPageForLawyer.DebtFund> items, int entityDbID
            , string licenseNumber = "", string caseNumber = "", int eventRowID = 0, 
            string entityIndexProcessID = "0", string entityIndexSourceCaseSequenceNum = "")
        {
            Type itemSystemType = typeof(AccountActivityPageForLawyer.DebtFund);

            using (DataAccess db = new DataAccess())
            {
                // Counter for the console progress line; the carriage return rewrites one line,
                // showing 3/10 and so on.
                int i = 1;
                LocalRepository l = new LocalRepository();
                foreach (var item in items)
                {
                    // SaveEntityItem only queues the INSERT via BulkExecute; nothing is written
                    // until BulkCommit below.
                    l.SaveEntityItem(db, itemSystemType, item, entityDbID
                        , licenseNumber, caseNumber, eventRowID, entityIndexProcessID, entityIndexSourceCaseSequenceNum);
                    Console.Write("\r{0}/{1}", (i++), items.Count);
                }
                // An empty list skips BulkCommit, so no batch is committed when nothing was
                // queued.
                if (items.Count > 0)
                {
                    db.BulkCommit();
                }
            }
        }

        /// <summary>
        /// Unlike the lawyer-items save, each item supplies its own case number from
        /// CaseDisplayIdentifier, and masavDateCreated becomes DateCreated for every row when
        /// given.
        /// </summary>
        public static void SavePaymentsFromMasavItems(List<PaymentsFromMasav.MasavPaymentInfo> items, int entityDbID
            , string licenseNumber = "", int eventRowID = 0
            , string entityIndexProcessID = "0", string entityIndexSourceCaseSequenceNum = ""
            , int BankClearingPaymentId = 0, int bankNum = 0, int bankBranch = 0, string bankAccount = ""
            , DateTime? masavDateCreated = null
            )
        {
            Type itemSystemType = typeof(PaymentsFromMasav.MasavPaymentInfo);

            using (DataAccess db = new DataAccess())
            {
                int i = 1;
                LocalRepository l = new LocalRepository();

                // Idempotency guard for the whole batch: if any EntityItems row of any item type
                // already carries this BankClearingPaymentId, nothing is saved. A zero id turns
                // the guard off, so repeated calls with id 0 store duplicates.
                if (BankClearingPaymentId > 0 && l.ExistEntityItem(db, BankClearingPaymentId))
                    return;

                foreach (var item in items)
                {


                    l.SaveEntityItem(db, itemSystemType, item, entityDbID
                        , licenseNumber, item.CaseDisplayIdentifier, eventRowID, entityIndexProcessID, entityIndexSourceCaseSequenceNum, BankClearingPaymentId, bankNum, bankBranch, bankAccount, masavDateCreated);
                    Console.Write("\r{0}/{1}", (i++), items.Count);
                }
                if (items.Count > 0)
                {
                    db.BulkCommit();
                }
            }
        }

        /// <summary>
        /// Mirrors SavePaymentsFromMasavItems, but stores items with their sum negated and checks
        /// duplicates only among rows of its own item type.
        /// </summary>
        public static void SaveReturnedPaymentsFromMasavItems(List<ReturnedPaymentsFromMasav.MasavPaymentInfo> items, int entityDbID
           , string licenseNumber = "", int eventRowID = 0
           , string entityIndexProcessID = "0", string entityIndexSourceCaseSequenceNum = ""
           , int BankClearingPaymentId = 0, int bankNum = 0, int bankBranch = 0, string bankAccount = ""
           , DateTime? masavDateCreated = null
           )
        {
            Type itemSystemType = typeof(ReturnedPaymentsFromMasav.MasavPaymentInfo);

            using (DataAccess db = new DataAccess())
            {
                int i = 1;
                LocalRepository l = new LocalRepository();

                // The type filter means a payment batch and a returned batch may share one
                // BankClearingPaymentId. The payment-side check has no type filter, so a payment
                // batch whose id already exists on a returned row is skipped.
                if (BankClearingPaymentId > 0 && l.ExistEntityItem(db, BankClearingPaymentId, itemSystemType.ToString()))
                    return;

                foreach (var item in items)
                {
                    // Negates the caller's own objects in place, e.g. 150 becomes -150. The guard
                    // above returns first when the id exists, but with BankClearingPaymentId 0 a
                    // second call on the same list flips the sums back to positive.
                    item.ReceiptSum = item.ReceiptSum * -1;


                    l.SaveEntityItem(db, itemSystemType, item, entityDbID
                        , licenseNumber, item.CaseDisplayIdentifier, eventRowID, entityIndexProcessID, entityIndexSourceCaseSequenceNum, BankClearingPaymentId, bankNum, bankBranch, bankAccount, masavDateCreated);
                    Console.Write("\r{0}/{1}", (i++), items.Count);
                }
                if (items.Count > 0)
                {
                    db.BulkCommit();
                }
            }
        }

        /// <summary>
        /// True when at least one EntityItems row has this BankClearingPaymentId, whatever its item
        /// type.
        /// </summary>
        bool ExistEntityItem(DataAccess db, int BankClearingPaymentId)
        {
            int c = Helper.nzInt(db.ExecuteScalar(@"SELECT COUNT(*) FROM EntityItems WHERE BankClearingPaymentId=" + BankClearingPaymentId, 0));
            return c != 0;
        }

        /// <summary>
        /// Same count as the overload above, narrowed to rows whose ItemType equals the given full
        /// type name.
        /// </summary>
        bool ExistEntityItem(DataAccess db, int BankClearingPaymentId, string itemSystemType)
        {
            int c = Helper.nzInt(db.ExecuteScalar(@"SELECT COUNT(*) FROM EntityItems WHERE BankClearingPaymentId=" + BankClearingPaymentId + " AND ItemType='" + itemSystemType + "'", 0));
            return c != 0;
        }

        /// <summary>
        /// Builds one INSERT into EntityItems and hands it to db.BulkExecute, so the caller must
        /// run BulkCommit on the same DataAccess for the row to be stored.
        /// </summary>
        void SaveEntityItem(DataAccess db, Type itemSystemType, object item, int entityDbID
            , string licenseNumber = "", string caseNumber = "", int eventRowID = 0
            , string entityIndexProcessID = "0", string entityIndexSourceCaseSequenceNum = ""
            , int BankClearingPaymentId = 0, int bankNum = 0, int bankBranch = 0, string bankAccount = ""
            , DateTime? itemDateCreated = null
            )
        {


            // A missing date falls back to the local clock at the moment this item is queued, so
            // items in one batch can differ by the time the loop takes.
            if (itemDateCreated == null)
            {
                itemDateCreated = DateTime.Now;
            }

            string serial = Helper.SerialzeJson(item, itemSystemType, false);
            // Type.ToString gives the full name, with a plus sign between outer and nested class
            // names; GetMasavItems and ExistEntityItem filter on this exact text.
            string itemType = itemSystemType.ToString();
            string date = Helper.ToMsSqlDateTime(itemDateCreated.Value);

            // ProcessID and the numeric columns go in unquoted. SqlNumber throws for a non-integer
            // process id before anything is queued, and a null source sequence number or bank
            // account throws NullReferenceException at its Replace call.
            string sql = String.Format(
                @"INSERT INTO EntityItems(DateCreated, EntityDbID, ItemType, Item, LicenseNumber, CaseNumber, EventRowID, ProcessID, SourceCaseSequenceNum, BankClearingPaymentId, BankNum, BankBranch, BankAccount)
                                         VALUES('{0}', {1}, '{2}', '{3}', '{4}', '{5}', {6}, {7}, '{8}', {9}, {10}, {11}, '{12}')",
                date, entityDbID.ToString(), itemType, serial.Replace("'", "''"), SqlText(licenseNumber), SqlText(caseNumber), eventRowID.ToString(), SqlNumber(entityIndexProcessID), entityIndexSourceCaseSequenceNum.Replace("'", "''"), BankClearingPaymentId.ToString(), bankNum.ToString(), bankBranch.ToString(), bankAccount.Replace("'", "''"));
            db.BulkExecute(sql);
        }

        /// <summary>
        /// Uses the runtime type of the entity, not T, so SaveEntity&lt;object&gt;(someDecision, 5)
        /// is stored under the Decision type name. A null entity throws at GetType.
        /// </summary>
        public static void SaveEntity<T>(T entity, int dbID, int statusID = 0)
        {
            SaveEntity(entity.GetType(), entity, dbID, statusID);
        }

        /// <summary>
        /// Sets CaseUnitedNum on every ItemsCase row matching both license and case number; when
        /// nothing matches, nothing changes and no error is raised.
        /// </summary>
        public static void UpdateItemCase_CaseUnited(string caseNumber, string licId , string caseUnitedNum)
        {
            using (DataAccess db = new DataAccess())
            {
                string sql = String.Format(
                    "UPDATE ItemsCase SET CaseUnitedNum = '{0}' WHERE LicenseNumber = '{1}' AND CaseNumber='{2}'",
                    SqlText(caseUnitedNum), SqlText(licId), SqlText(caseNumber));

                db.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Upsert keyed on the caller-supplied dbID. The first save writes every index column;
        /// later saves for the same dbID change only DateChanged, StatusID, Entity and EventRowID.
        /// LicenseNumber, CaseNumber, ProcessID, the sequence numbers, OrderID, EntityType and
        /// DateCreated keep their first values.
        /// </summary>
        public static void SaveEntity(Type entitySystemType, object entity, int dbID, int statusID = 0
            , string licenseNumber = "", int eventRowID = 0, string caseNumber = "", string entityIndexProcessID = "0", string entityIndexSourceCaseSequenceNum = "", string entityIndexTargetCaseSequenceNum = "", string entityIndexOrderID = "")
        {
            using (DataAccess db = new DataAccess())
            {
                string sql = "";
                string entity_serial = Helper.SerialzeJson(entity, entitySystemType);
                // date and dateChanged come from two separate DateTime.Now reads, so on insert
                // they can differ slightly.
                string date = Helper.ToMsSqlDateTime(DateTime.Now);
                string dateChanged = Helper.ToMsSqlDateTime(DateTime.Now);
                string entityType = entitySystemType.ToString();

                if (Helper.nzInt(db.ExecuteScalar(String.Format("SELECT COUNT(*) FROM EntityDB WHERE dbID = {0}", dbID.ToString()), 0)) == 0)
                {
                    // SqlNumber runs only on this insert branch, so a non-integer process id
                    // throws only when the dbID is new.
                    sql = String.Format(
                        @"INSERT INTO EntityDB(dbID, DateCreated, DateChanged, StatusID, EntityType, Entity, LicenseNumber, EventRowID, CaseNumber, ProcessID, SourceCaseSequenceNum, TargetCaseSequenceNum, OrderID) 
                                          VALUES('{0}', '{1}', '{2}', {3}, '{4}', '{5}', '{6}', {7}, '{8}', {9}, '{10}','{11}', '{12}')",
                        dbID.ToString(), date, dateChanged, statusID.ToString(), entityType.Replace("'", "''"), entity_serial.Replace("'", "''"), SqlText(licenseNumber), eventRowID.ToString(), SqlText(caseNumber), SqlNumber(entityIndexProcessID), entityIndexSourceCaseSequenceNum.Replace("'", "''"), entityIndexTargetCaseSequenceNum.Replace("'", "''"), entityIndexOrderID.Replace("'", "''"));
                }
                else
                {
                    sql = String.Format(
                        @"UPDATE EntityDB SET DateChanged = '{0}', StatusID = {1}, Entity = '{2}', EventRowID = {3}  WHERE dbID = {4}",
                        dateChanged, statusID.ToString(), entity_serial.Replace("'", "''"), eventRowID.ToString(), dbID.ToString());
                }
                db.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Get an entity by dbID
        /// </summary>
        /// <typeparam name="T">The model entity type.</typeparam>
        /// <param name="dbID"></param>
        /// <returns></returns>
        public static T GetEntity<T>(int dbID)
        {
            // TOP 1 with no ORDER BY returns one row when several share a dbID. A missing row or
            // empty text yields default(T), i.e. null for classes.
            using (DataAccess db = new DataAccess())
            {
                string entity_serial = db.ExecuteScalar(
                    String.Format("SELECT TOP 1 Entity FROM EntityDB WHERE dbID = {0}", dbID.ToString()), 0);
                if (string.IsNullOrEmpty(entity_serial)) return default(T);

                // The cast is unchecked against the stored EntityType, so asking for a T that does
                // not match the JSON's shape depends on how DesrializeJson treats the text.
                T tmp = (T)Helper.DesrializeJson(entity_serial, typeof(T));
                return tmp;
            }
        }

        /// <summary>
        /// Matches EntityType exactly against typeof(T).ToString(), so rows saved under a derived
        /// or other type are not returned. licenseNumber.ToString() throws on null.
        /// </summary>
        public static List<T> GetEntityList<T>(string licenseNumber, string caseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                List<T> l = new List<T>();

                IDataReader reader = db.ExecuteReader(
                        String.Format(@"SELECT Entity FROM EntityDB
WHERE EntityType = '{0}' AND LicenseNumber = '{1}' AND CaseNumber = '{2}' 
ORDER BY dbID",
                        typeof(T).ToString(), SqlText(licenseNumber.ToString()), SqlText(caseNumber)), 0);

                // Rows come back in dbID order, and each one is deserialized into T before being
                // added.
                while (reader.Read())
                {
                    T tmp = (T)Helper.DesrializeJson(reader["Entity"].ToString(), typeof(T));
                    l.Add(tmp);
                }

                return l;
            }
        }

        /// <summary>
        /// The event row id is compared as a quoted string literal, so the caller passes it as text
        /// rather than an int.
        /// </summary>
        public static List<T> GetEntityList<T>(string eventRowID)
        {
            using (DataAccess db = new DataAccess())
            {
                List<T> l = new List<T>();

                IDataReader reader = db.ExecuteReader(
                        String.Format(@"SELECT Entity FROM EntityDB
WHERE EntityType = '{0}' AND EventRowID = '{1}' 
ORDER BY dbID",
                        typeof(T).ToString(), SqlText(eventRowID)), 0);

                while (reader.Read())
                {
                    T tmp = (T)Helper.DesrializeJson(reader["Entity"].ToString(), typeof(T));
                    l.Add(tmp);
                }

                return l;
            }
        }

        /// <summary>
        /// Limit -1 omits TOP entirely; Limit 20 gives SELECT TOP 20 Entity. With no ORDER BY,
        /// which rows TOP picks is not fixed.
        /// </summary>
        public static List<T> GetEntityListByStatus<T>(int statusID, int Limit = -1)
        {
            using (DataAccess db = new DataAccess())
            {
                List<T> l = new List<T>();

                // Rows are filtered only by status, not EntityType, so every entity with this
                // status is deserialized as T whatever type it was saved as.
                IDataReader reader = db.ExecuteReader(
                        String.Format("SELECT {1} Entity FROM EntityDB WHERE StatusID = {0}", statusID, Limit == -1 ? "" : "TOP " + Limit), 0);

                while (reader.Read())
                {
                    T tmp = (T)Helper.DesrializeJson(reader["Entity"].ToString(), typeof(T));
                    l.Add(tmp);
                }

                return l;
            }
        }

        /// <summary>
        /// Returns stored Entity text and type names as they are, without deserializing, in dbID
        /// order for one event row.
        /// </summary>
        public static List<WebApiEntity> GetEntityZipList(int eventRowID)
        {
            using (DataAccess db = new DataAccess())
            {
                List<WebApiEntity> l = new List<WebApiEntity>();

                IDataReader reader = db.ExecuteReader(
                        String.Format(@"SELECT Entity, EntityType FROM EntityDB
WHERE EventRowID = '{0}' 
ORDER BY dbID", eventRowID.ToString()), 0);

                while (reader.Read())
                {
                    string entityZipBlob = reader["Entity"].ToString();
                    string EntityType = reader["EntityType"].ToString();

                    WebApiEntity tmp = new WebApiEntity()
                    {
                        EntityTypeString = EntityType,
                        EntityZipBlob = entityZipBlob
                    };

                    l.Add(tmp);
                }

                return l;
            }
        }

        /// <summary>
        /// True when the license has at least one event whose DateDownloaded is still NULL, the
        /// same condition GetEventsListUnread lists.
        /// </summary>
        public static bool GetEventsListUnreadExist(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                int x = Helper.nzInt(
                    db.ExecuteScalar(
                        String.Format("SELECT COUNT(*) FROM Events WHERE LicenseNumber = '{0}' AND DateDownloaded IS NULL", SqlText(licenseNumber)),
                        0));

                return x > 0 ? true : false;
            }
        }

        public static List<WebApiEvent> GetEventsListUnread(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                List<WebApiEvent> l = new List<WebApiEvent>();

                // The join to ItemsCase uses CaseNumber only, so each ItemsCase row sharing that
                // case number yields its own output row, and names may come from another license's
                // case.
                string query = String.Format(@"SELECT Events.*, ItemsCase.CreditorName1, ItemsCase.DebitorName1 FROM Events LEFT JOIN ItemsCase ON Events.CaseNumber = ItemsCase.CaseNumber WHERE Events.LicenseNumber = '{0}' AND DateDownloaded IS NULL ORDER BY CaseNumber, EventDate ", SqlText(licenseNumber));
                IDataReader reader = db.ExecuteReader(
                        query,
                        0);

                while (reader.Read())
                {
                    WebApiEvent wap = new WebApiEvent();
                    wap.RowID = Helper.nzInt(reader["RowID"].ToString());
                    wap.Description = reader["Description"].ToString();
                    wap.DateArrived = Helper.FromMsSqlDateTime(reader["DateCreated"].ToString());
                    wap.EventDate = Helper.FromMsSqlDateTime(reader["EventDate"].ToString());
                    wap.DateDownloaded = Helper.FromMsSqlDateTime(reader["DateDownloaded"].ToString());
                    wap.CaseNumber = reader["CaseNumber"].ToString();
                    // Case text is creditor name, the separator literal, then debtor name,
                    // trimmed. When both names are missing only the separator remains, and the
                    // check below blanks it.
                    wap.CaseDescription = ((Helper.nzStr(reader["CreditorName1"]) + "נ'" + Helper.nzStr(reader["DebitorName1"]))).Trim();
                    wap.UnitId = Helper.nzInt(reader["UnitId"].ToString());
                    wap.EventType = Helper.nzInt(reader["EventType"].ToString());

                    if (wap.CaseDescription == "נ'") wap.CaseDescription = "";

                    l.Add(wap);
                }

                return l;
            }
        }


        /// <summary>
        /// fetchNewAll true lists only items never marked downloaded; false lists every payment
        /// item of the license. Returned-payment rows and rows with BankClearingPaymentId of zero
        /// or less are left out either way.
        /// </summary>
        public static List<WebApiMasav> GetMasavItems(string licenseNumber, bool fetchNewAll)
        {
            using (DataAccess db = new DataAccess())
            {
                List<WebApiMasav> l = new List<WebApiMasav>();

                string query = string.Empty;
                if (fetchNewAll)
                {
                    query = String.Format(@"SELECT dbID,BankClearingPaymentId,DateCreated,Item,BankNum,BankBranch,BankAccount FROM EntityItems WHERE LicenseNumber = '{0}' AND DateDownloaded IS NULL AND ItemType IN('{1}') AND BankClearingPaymentId>0",
                           SqlText(licenseNumber) , typeof(PaymentsFromMasav.MasavPaymentInfo));

                }
                else
                {
                    query = String.Format(@"SELECT dbID,BankClearingPaymentId,DateCreated,Item,BankNum,BankBranch,BankAccount FROM EntityItems WHERE LicenseNumber = '{0}' AND ItemType IN('{1}') AND BankClearingPaymentId>0",
                          SqlText(licenseNumber), typeof(PaymentsFromMasav.MasavPaymentInfo));
                }

                IDataReader reader = db.ExecuteReader(
                        query,
                        0);

                while (reader.Read())
                {
                    // The stored item JSON is read as a WebApiMasav, found by assembly-qualified
                    // name, to take its case identifier, ordinal and sum. If deserialization
                    // yields null, the property reads below throw.
                    var x = (WebApiMasav)Helper.DesrializeJson(Helper.nzStr(reader["Item"]), Type.GetType("NetHozlapCommon.Model.WebApi.WebApiMasav, NetHozlapCommon.Model"));
                    WebApiMasav wap = new WebApiMasav();
                    wap.dbID = Helper.nzInt(reader["dbID"]);
                    wap.BankClearingPaymentId= Helper.nzStr(reader["BankClearingPaymentId"]);
                    wap.CaseDisplayIdentifier = x.CaseDisplayIdentifier;
                    wap.OrdinalNumber = x.OrdinalNumber;
                    wap.ReceiptSum = x.ReceiptSum;
                    wap.DateCreated = Helper.nzDateTime(reader["DateCreated"]);
                    wap.BankNum = Helper.nzInt(reader["BankNum"]);
                    wap.BankBranch = Helper.nzInt(reader["BankBranch"]);
                    wap.BankAccount = Helper.nzStr(reader["BankAccount"]);

                    l.Add(wap);
                }

                return l;
            }
        }

        /// <summary>
        /// Same selection as GetMasavItems, plus the MasavOrdinal column.
        /// </summary>
        public static List<WebApiMasav_V2> GetMasavItems_V2(string licenseNumber, bool fetchNewAll)
        {
            using (DataAccess db = new DataAccess())
            {
                List<WebApiMasav_V2> l = new List<WebApiMasav_V2>();

                string query = string.Empty;
                if (fetchNewAll)
                {
                    query = String.Format(@"SELECT dbID,BankClearingPaymentId,DateCreated,Item,BankNum,BankBranch,BankAccount,MasavOrdinal FROM EntityItems WHERE LicenseNumber = '{0}' AND DateDownloaded IS NULL AND ItemType IN('{1}') AND BankClearingPaymentId>0",
                           SqlText(licenseNumber), typeof(PaymentsFromMasav.MasavPaymentInfo));

                }
                else
                {
                    query = String.Format(@"SELECT dbID,BankClearingPaymentId,DateCreated,Item,BankNum,BankBranch,BankAccount,MasavOrdinal FROM EntityItems WHERE LicenseNumber = '{0}' AND ItemType IN('{1}') AND BankClearingPaymentId>0",
                          SqlText(licenseNumber), typeof(PaymentsFromMasav.MasavPaymentInfo));
                }

                IDataReader reader = db.ExecuteReader(
                        query,
                        0);

                while (reader.Read())
                {
                    var x = Helper.DesrializeJson(Helper.nzStr(reader["Item"]), Type.GetType("NetHozlapCommon.Model.WebApi.WebApiMasav_V2, NetHozlapCommon.Model"));
                    WebApiMasav_V2 wapReturn=new WebApiMasav_V2() ;
                    // A null deserialization result leaves wapReturn as a fresh object, so the
                    // three JSON-derived fields get their default values instead of throwing.
                    if (x != null)
                         {
                        wapReturn =   (WebApiMasav_V2)x; 
                        }

                        

                        WebApiMasav_V2 wap = new WebApiMasav_V2();

                    wap.dbID = Helper.nzInt(reader["dbID"]);
                    wap.BankClearingPaymentId = Helper.nzStr(reader["BankClearingPaymentId"]);
                    wap.CaseDisplayIdentifier = wapReturn.CaseDisplayIdentifier;
                    wap.OrdinalNumber = wapReturn.OrdinalNumber;
                    wap.ReceiptSum = wapReturn.ReceiptSum;
                    wap.DateCreated = Helper.nzDateTime(reader["DateCreated"]);
                    wap.BankNum = Helper.nzInt(reader["BankNum"]);
                    wap.BankBranch = Helper.nzInt(reader["BankBranch"]);
                    wap.BankAccount = Helper.nzStr(reader["BankAccount"]);
                    wap.MasavOrdinal = Helper.nzStr(reader["MasavOrdinal"]);

                    l.Add(wap);
                }

                return l;
            }
        }

        /// <summary>
        /// Returns "empty" when no row matches all three of dbID, payment id and license; otherwise
        /// clears DateDownloaded so GetMasavItems with fetchNewAll true lists the item again, and
        /// returns "ok".
        /// </summary>
        public static string ResetMasavForDownload(string licenseNumber, string bankClearingPaymentId, int dbID)
        {
            using (DataAccess db = new DataAccess())
            {
                //Check BankClearingPaymentId in db
                string exist = db.ExecuteScalar(string.Format("SELECT COUNT(*) FROM EntityItems WHERE dbID={0} AND BankClearingPaymentId='{1}' AND LicenseNumber='{2}'", dbID, SqlText(bankClearingPaymentId), SqlText(licenseNumber)), 0);


                if (string.IsNullOrEmpty(exist) || Helper.nzInt(exist) == 0)
                    return "empty";

                db.ExecuteNonQuery(string.Format("UPDATE EntityItems SET DateDownloaded = null WHERE dbID={0} AND BankClearingPaymentId='{1}' AND LicenseNumber='{2}'", dbID, SqlText(bankClearingPaymentId), SqlText(licenseNumber)));
            }

            return "ok";

        }

        /// <summary>
        /// Queues one UPDATE per id and commits them together; an empty list still reaches
        /// BulkCommit with nothing queued.
        /// </summary>
        static void ResetEntityItemsDownloaded(List<int> dbIDs)
        {
            using (DataAccess db = new DataAccess())
            {
                foreach (int dbID in dbIDs)
                {
                    string sql = string.Format("UPDATE EntityItems SET DateDownloaded = NULL WHERE dbID ={0}", dbID);
                    db.BulkExecute(sql);
                }
                db.BulkCommit();
            }
        }

        /// <summary>
        /// Either branch ends with IsMasavSkipDuplicateCheck set to 1: a new row is inserted when
        /// the license has none, otherwise the existing row is updated.
        /// </summary>
        public static void InsertSpecialOverride(string licenseNumber)
        {
            if (IsInsertSpecialOverride(licenseNumber))
            {
                using (DataAccess db = new DataAccess())
                {
                    db.ExecuteNonQuery(string.Format("INSERT INTO SpecialOverride(LicenseNumber,IsMasavSkipDuplicateCheck) VALUES('{0}',1)", SqlText(licenseNumber)));
                }
            }
            else
            {
                UpdateSpecialOverride(licenseNumber, true);
            }


        }
        /// <summary>
        /// Despite reading IsMasavSkipDuplicateCheck, only the presence of a row matters: any row
        /// returns false (row exists, update instead), no row returns true.
        /// </summary>
        static bool IsInsertSpecialOverride(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                var sql = string.Format(@"SELECT IsMasavSkipDuplicateCheck
                                            FROM SpecialOverride WHERE LicenseNumber = '{0}'", SqlText(licenseNumber));

                IDataReader reader = db.ExecuteReader(
                      sql,
                      0);

                if (reader.Read())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Updates only existing rows; for a license with no SpecialOverride row it changes nothing
        /// and raises no error.
        /// </summary>
        public static void UpdateSpecialOverride(string licenseNumber, bool IsMasavSkipDuplicateCheck)
        {

            using (DataAccess db = new DataAccess())
            {

                string sql = string.Format("UPDATE SpecialOverride SET IsMasavSkipDuplicateCheck = {0} WHERE LicenseNumber ='{1}'",
                    IsMasavSkipDuplicateCheck ? 1 : 0, SqlText(licenseNumber));

                db.ExecuteNonQuery(sql);
            }


        }

        //Check IsMasavSkipDuplicateCheck set isMasavSkipDuplicateCheck to false
        public static bool IsSpecialOverrideMasavSkipDuplicateCheck(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                var sql = string.Format(@"SELECT IsMasavSkipDuplicateCheck
                                            FROM SpecialOverride WHERE LicenseNumber = '{0}'", SqlText(licenseNumber));

                IDataReader reader = db.ExecuteReader(
                        sql,
                        0);
                int IsMasavSkipDuplicateCheck = 0;
                if (reader.Read())
                {
                    IsMasavSkipDuplicateCheck = Helper.nzInt(reader["IsMasavSkipDuplicateCheck"]);
                }

                //Reset masav.IsMasavSkipDuplicateCheck 
                if (IsMasavSkipDuplicateCheck == 1)
                {
                    UpdateSpecialOverride(licenseNumber, false);

                }
                return IsMasavSkipDuplicateCheck == 0 ? false : true;
            }
        }

        /// <summary>
        /// Unlike GetEventsListUnread, covers every license, caps the result at 250 rows and leaves
        /// EventType unset.
        /// </summary>
        public static List<WebApiEvent> GetEventsListUnreadDebug()
        {
            using (DataAccess db = new DataAccess())
            {
                List<WebApiEvent> l = new List<WebApiEvent>();
                string query = string.Format(@"SELECT Top 250 Events.*, ItemsCase.CreditorName1, ItemsCase.DebitorName1 FROM Events LEFT JOIN ItemsCase ON Events.CaseNumber = ItemsCase.CaseNumber WHERE DateDownloaded IS NULL ORDER BY CaseNumber, EventDate ");

                IDataReader reader = db.ExecuteReader(query, 0);

                while (reader.Read())
                {
                    WebApiEvent wap = new WebApiEvent();
                    wap.RowID = Helper.nzInt(reader["RowID"].ToString());
                    wap.Description = reader["Description"].ToString();
                    wap.DateArrived = Helper.FromMsSqlDateTime(reader["DateCreated"].ToString());
                    wap.EventDate = Helper.FromMsSqlDateTime(reader["EventDate"].ToString());
                    wap.DateDownloaded = Helper.FromMsSqlDateTime(reader["DateDownloaded"].ToString());
                    wap.CaseNumber = reader["CaseNumber"].ToString();
                    wap.CaseDescription = ((Helper.nzStr(reader["CreditorName1"]) + "נ'" + Helper.nzStr(reader["DebitorName1"]))).Trim();
                    wap.UnitId = Helper.nzInt(reader["UnitId"].ToString());

                    if (wap.CaseDescription == "נ'") wap.CaseDescription = "";

                    l.Add(wap);
                }

                return l;
            }
        }
        /// <summary>
        /// Matches events whose DateDownloaded or DateCreated equals the given instant in the
        /// formatted text, so callers pass a value read back from these columns, e.g. from
        /// GetEventsLastDateCreated. Joins ItemsCase on both case and license.
        /// </summary>
        public static List<WebApiEvent> GetEventsList(string licenseNumber, DateTime dateCreated)
        {
            using (DataAccess db = new DataAccess())
            {

                List<WebApiEvent> l = new List<WebApiEvent>();


                var reader = db.ExecuteReader(
                        @"SELECT evn.RowID,evn.Description,evn.DateCreated,evn.EventDate,evn.DateDownloaded,evn.CaseNumber,evn.UnitId, 
                                            ItemsCase.CreditorName1 ,ItemsCase.DebitorName1 
                                            FROM Events evn
                                            LEFT JOIN ItemsCase ON evn.CaseNumber = ItemsCase.CaseNumber AND evn.LicenseNumber = ItemsCase.LicenseNumber
                                            WHERE evn.LicenseNumber = '" + SqlText(licenseNumber) + @"' AND 
                                            (evn.DateDownloaded = '" + Helper.ToMsSqlDateTime(dateCreated) + @"' OR evn.DateCreated = '" + Helper.ToMsSqlDateTime(dateCreated) + @"')
                                            ORDER BY evn.CaseNumber, EventDate",
                                            0);

                while (reader.Read())
                {
                    WebApiEvent wap = new WebApiEvent();

                    wap.RowID = Helper.nzInt(reader["RowID"].ToString());
                    wap.Description = reader["Description"].ToString();
                    wap.DateArrived = Helper.FromMsSqlDateTime(reader["DateCreated"].ToString());
                    wap.EventDate = Helper.FromMsSqlDateTime(reader["EventDate"].ToString());
                    wap.DateDownloaded = Helper.FromMsSqlDateTime(reader["DateDownloaded"].ToString());
                    wap.CaseNumber = reader["CaseNumber"].ToString();
                    wap.CaseDescription = ((Helper.nzStr(reader["CreditorName1"]) + "נ'" + Helper.nzStr(reader["DebitorName1"]))).Trim();
                    wap.UnitId = Helper.nzInt(reader["UnitId"].ToString());

                    if (wap.CaseDescription == "נ'") wap.CaseDescription = "";

                    l.Add(wap);
                }

                return l;
            }
        }

        public static bool ExistNewCases(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                if (Helper.nzInt(db.ExecuteScalar(string.Format("SELECT COUNT(*) FROM ItemsCase WHERE LicenseNumber ='{0}' AND IsNew = 1", SqlText(licenseNumber)), 0)) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public static void UpdateEventsDownloads(int[] eventsIdArray)
        {


            // An empty array returns before the IN clause is built, since IN() with no values
            // would be invalid SQL.
            if (eventsIdArray.Length == 0)
                return;

            string eventsIDs = String.Join(",", eventsIdArray.Select(m => m.ToString()).ToArray());


            using (DataAccess db = new DataAccess())
            {
                // The window check uses Jerusalem time, but the stamped value below comes from
                // DateTime.Today on the local clock, written as eight digits of year, month and
                // day.
                DateTime dtNow = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.Now, "Asia/Jerusalem"); // Mono knows the IANA id of "Israel Standard Time"
                TimeSpan dinnerTimeStart = new TimeSpan(16, 0, 0);
                TimeSpan dinnerTimeEnd = new TimeSpan(17, 0, 0);


                //Override UPD
                if (eventsIdArray.Length > 5000 && dtNow >= dtNow.Date + dinnerTimeStart && dtNow <= dtNow.Date + dinnerTimeEnd)
                {
                    db.ExecuteNonQuery(String.Format("UPDATE Events SET DateDownloaded = '{0}' WHERE DateDownloaded IS NULL", DateTime.Today.ToString("yyyyMMdd"), eventsIDs));
                }
                else
                {
                    db.ExecuteNonQuery(String.Format("UPDATE Events SET DateDownloaded = '{0}' WHERE RowID IN({1})", DateTime.Today.ToString("yyyyMMdd"), eventsIDs));
                }
            }
        }

        /// <summary>
        /// Check if MotionResponseFileName exist
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool ExistMotionResponseFileName(string fileName)
        {
            string cleanName = Path.GetFileNameWithoutExtension(fileName);

            using (DataAccess db = new DataAccess())
            {
                return Helper.nzInt(db.ExecuteScalar(string.Format("SELECT COUNT(*) FROM MotionOutResponseFiles WHERE FileName='{0}'", SqlText(cleanName)), 0)) > 0;
            }
        }

        /// <summary>
        /// Singed fileName and Save to db MotionOutResponseFiles
        /// </summary>
        /// <param name="fileName"></param>
        public static void UpdateMotionResponseFileName(string fileName, string fileOutNumerator = "")
        {
            string cleanName = Path.GetFileNameWithoutExtension(fileName);

            using (DataAccess db = new DataAccess())
            {

                db.ExecuteNonQuery(string.Format("INSERT INTO MotionOutResponseFiles(DateCreated,FileName,FileNumerator) VALUES('{0}','{1}','{2}')", DateTime.Today.ToString("yyyyMMdd"), cleanName.Replace("'", "''"), SqlText(fileOutNumerator)));
            }
        }
        /// <summary>
        /// Marks the given EntityItems dbIDs as downloaded with today's date in the same
        /// eight-digit form; an empty array returns without touching the database.
        /// </summary>
        public static void UpdateMasavDownloads(int[] eventsItemIdArray)
        {


            if (eventsItemIdArray.Length == 0)
                return;

            string eventsItemIDs = String.Join(",", eventsItemIdArray.Select(m => m.ToString()).ToArray());


            using (DataAccess db = new DataAccess())
            {
                db.ExecuteNonQuery(String.Format("UPDATE EntityItems SET DateDownloaded = '{0}' WHERE dbID IN({1})", DateTime.Today.ToString("yyyyMMdd"), eventsItemIDs));
            }
        }

        /// <summary>
        /// Returns the latest DateCreated among the license's events, passed through
        /// Helper.nzDateTime.
        /// </summary>
        public static DateTime GetEventsLastDateCreated(string licenseNumber)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzDateTime(db.ExecuteScalar(String.Format("SELECT MAX(DateCreated) FROM Events WHERE LicenseNumber = '{0}'", SqlText(licenseNumber)), 0));
            }
        }

        /// <summary>
        /// Finds the closest DateCreated strictly before the filter. When there is none, a fixed
        /// early sentinel date parsed from a literal is returned instead of a missing value.
        /// </summary>
        public static DateTime GetEventsPreviousDateCreated(string licenseNumber, DateTime filterBeforeDateCreated)
        {
            using (DataAccess db = new DataAccess())
            {
                string r = db.ExecuteScalar(String.Format("SELECT TOP 1 DateCreated FROM Events WHERE LicenseNumber = '{0}' AND DateCreated < '{1}' ORDER BY DateCreated DESC", SqlText(licenseNumber), Helper.ToMsSqlDateTime(filterBeforeDateCreated)), 0);

                if (string.IsNullOrEmpty(r))
                {
                    return DateTime.Parse("1950/01/01");
                }

                return Helper.FromMsSqlDateTime(r);
            }
        }

        /// <summary>
        /// Writes one LogDB row titled SIGN with ValueInt 1 per call; GetLogSignCount counts these
        /// rows.
        /// </summary>
        public static void LogSignAction(string fileName = "")
        {
            using (DataAccess db = new DataAccess())
            {
                string sql = String.Format(
                    @"INSERT INTO LogDB(DateCreated, Title, Name, ValueInt) VALUES('{0}', '{1}', '{2}', {3})",
                    Helper.ToMsSqlDateTime(DateTime.Now), "SIGN", fileName.Replace("'", "''"), "1");
                db.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Any exception from opening or inserting is passed to Logger.Error instead of reaching
        /// the caller, so a logging failure does not stop the calling flow.
        /// </summary>
        public static void LogActionDebug(string Name, string Notes, string userLicId = "")
        {
            try
            {
                using (DataAccess db = new DataAccess())
                {
                    string sql = String.Format(
                        @"INSERT INTO LogDB(DateCreated, Title, Name, Notes, UserLicId) VALUES('{0}', '{1}', '{2}', '{3}', '{4}')",
                        Helper.ToMsSqlDateTime(DateTime.Now), "DEBUG", Helper.SqlSafe(Name), Helper.SqlSafe(Notes), Helper.SqlSafe(userLicId));
                    db.ExecuteNonQuery(sql);
                }
            }
            catch (Exception exx)
            {
                Logger.Error(exx);
            }
        }

        /// <summary>
        /// Stores the exception's source, message and stack trace in separate columns; a failure to
        /// write is handed to Logger.Error and not rethrown.
        /// </summary>
        public static void LogActionException(Exception ex, string userLicId = "")
        {
            try
            {
                using (DataAccess db = new DataAccess())
                {
                    string sql = String.Format(
                        @"INSERT INTO LogDB(DateCreated, Title, Name, ValueText, Notes, UserLicId) VALUES('{0}', '{1}', '{2}', '{3}', '{4}', '{5}')",
                        Helper.ToMsSqlDateTime(DateTime.Now), "EX", Helper.SqlSafe(ex.Source), Helper.SqlSafe(ex.Message), Helper.SqlSafe(ex.StackTrace), Helper.SqlSafe(userLicId));
                    db.ExecuteNonQuery(sql);
                }
            }
            catch (Exception exx)
            {
                Logger.Error(exx);
            }
        }

        /// <summary>
        /// Get warnings for Dashboard
        /// </summary>
        /// <returns></returns>
        public static List<WebApiWarning> GetEntityWarnings(string licenseNumber
            , DateTime optionFilterDateStart, DateTime optionFilterDateEnd)
        {
            using (DataAccess db = new DataAccess())
            {

                try
                {
                    var l = new List<WebApiWarning>();

                    string query = string.Format(
                                    @"SELECT TOP 500 dbID,CaseNumber,Entity FROM EntityDB WHERE LicenseNumber = '{0}' AND EntityType='{1}' AND DateCreated>='{2}' AND DateCreated<='{3}' ORDER BY dbID DESC",
                                  SqlText(licenseNumber), typeof(Warning), Helper.ToMsSqlDateTime(optionFilterDateStart), Helper.ToMsSqlDateTime(optionFilterDateEnd));
                    IDataReader reader = db.ExecuteReader(query, 0);

                    while (reader.Read())
                    {
                        var x = (Warning)Helper.DesrializeJson(Helper.nzStr(reader["Entity"]), Type.GetType("NetHozlapCommon.Model.Events.Entity.Warning, NetHozlapCommon.Model"));

                        WebApiWarning w = new WebApiWarning();
                        w.ID = Helper.nzInt(reader["dbID"]);
                        w.CaseHozlapID = Helper.nzStr(reader["CaseNumber"]);
                        // Codes are turned into display text from the SysTable lists; a code
                        // missing from a list gives the default pair, so its Value is the type's
                        // default.
                        w.DeliveryMode = SysTable.DeliveryType.deliveryType.FirstOrDefault(m => m.Key == x.DeliveryMode).Value;
                        w.DeliveryDate = x.DeliveryDate;
                        w.TransmissionStatus = SysTable.TransmissionStatus.transmissionStatus.FirstOrDefault(m => m.Key == x.TransmissionStatusID).Value;
                        w.TransmissionResult = SysTable.TransmissionResult.transmissionResult.FirstOrDefault(m => m.Key == x.TransmissionResultID).Value;
                        w.TransmissionStatusID = x.TransmissionStatusID;
                        // Each warning opens another DataAccess for the party names and builds a
                        // preview by its dbID, so the work per call grows with the row count, up
                        // to 500.
                        w.DebtorCreditorNames = GetDebtorCreditor(w.CaseHozlapID, licenseNumber);
                        PreviewGetDictionary preview = new PreviewGetDictionary();

                        w.Html = preview.GetEventPreviewByDBId(w.ID).Html;

                        l.Add(w);
                    }

                    return l;
                }
                catch (Exception)
                {
                }

                return new List<WebApiWarning>();
            }
        }

        /// <summary>
        /// When several ItemsCase rows match, the last one read wins; the text is creditor, space
        /// comma space, debtor. No match or any error returns an empty string.
        /// </summary>
        static string GetDebtorCreditor(string caseNumber, string licId)
        {
            using (DataAccess db = new DataAccess())
            {
                try
                {
                    string query = string.Format(
                                     @"SELECT CreditorName1,DebitorName1 FROM ItemsCase WHERE LicenseNumber = '{0}' AND CaseNumber='{1}'",
                                     SqlText(licId), SqlText(caseNumber));

                    IDataReader reader = db.ExecuteReader(query, 0);

                    string result = string.Empty;
                    while (reader.Read())
                    {
                        result = string.Format("{0} , {1}", Helper.nzStr(reader["CreditorName1"])
                            , Helper.nzStr(reader["DebitorName1"]));
                    }

                    return result;

                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Looks up the debtor-side party (IsCreditor=0) with this ordinal by case number alone,
        /// without a license filter; any exception returns an empty string.
        /// </summary>
        public static string GetDebtorName(string caseNumber, int ordinalNumber)
        {
            try
            {
                using (DataAccess db = new DataAccess())
                {
                    return Helper.nzStr(db.ExecuteScalar(string.Format(
                        @"SELECT TOP 1 FirstName+' '+LastName
                                  FROM ItemsCaseParty
                                  WHERE CaseNumber='{0}' AND IsCreditor=0 AND OrdinalNumber={1}", SqlText(caseNumber), ordinalNumber), 0));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns CreationDate of the FilesIN row with exactly this file name, passed through
        /// Helper.nzDateTime.
        /// </summary>
        public static DateTime GetFileDateByFileName(string fileName)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzDateTime(db.ExecuteScalar(String.Format("SELECT CreationDate FROM FilesIN WHERE FileName='{0}'", SqlText(fileName)), 0));
            }
        }

        /// <summary>
        /// Counts SIGN rows from lastXDays before now up to now, both ends included by BETWEEN;
        /// lastXDays 7 covers the past week up to this moment.
        /// </summary>
        public static int GetLogSignCount(int lastXDays)
        {
            using (DataAccess db = new DataAccess())
            {
                DateTime dateStart = DateTime.Now.AddDays(-lastXDays);
                DateTime dateEnd = DateTime.Now;

                string sql = string.Format(@"SELECT COUNT(*) FROM LogDB WHERE Title = 'SIGN' AND DateCreated BETWEEN '{0}' AND '{1}'", Helper.ToMsSqlDateTime(dateStart), Helper.ToMsSqlDateTime(dateEnd));

                return Helper.nzInt(db.ExecuteScalar(sql, 0));
            }
        }

        /// <summary>
        /// Read, add one, write back: a stored 41 becomes 42, which is saved under LastRequestID
        /// and returned.
        /// </summary>
        public static int GetNewRequestID()
        {
            int n = Helper.nzInt(GetValue(LocalRepository.RepositoryKey.LastRequestID));
            n++;
            SetValue(LocalRepository.RepositoryKey.LastRequestID, n.ToString());

            return n;
        }

        /// <summary>
        /// Check if table is exist on table DB
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public static bool ExistTable(string tblName)
        {
            using (DataAccess db = new DataAccess())
            {
                return db.ExistTable(tblName);
            }
        }

        /// <summary>
        /// Without forceRecreation an existing table stays as it is even when fields differ; with
        /// it the table is dropped first, so the existence check then finds none and recreates it.
        /// </summary>
        public static void CreateTable(string tblName, string fields
            , bool forceRecreation = false)
        {
            using (DataAccess db = new DataAccess())
            {
                if (forceRecreation)
                {
                    db.DropTable(tblName);
                }

                if (!db.ExistTable(tblName))
                {
                    db.CreateTable(tblName, fields);
                }
            }
        }

        /// <summary>
        /// Private wrapper that drops the table on a connection of its own.
        /// </summary>
        static void DropTable(string tblName)
        {
            using (DataAccess db = new DataAccess())
            {
                db.DropTable(tblName);
            }
        }

        /// <summary>
        /// Lists Decision entities whose linked event was created within 30 days after
        /// filterDateStart, both ends included, newest dbID first. The CASE rewrites one specific
        /// event description to a fixed label.
        /// </summary>
        public static List<WebApiEvent> GetDecisionsList(string licenseNumber, DateTime filterDateStart)
        {
            using (DataAccess db = new DataAccess())
            {
                var l = new List<WebApiEvent>();

                string query = @"SELECT enty.dbID,enty.CaseNumber, 
	                              CASE
		                            WHEN ev.Description='הוספה של בא כח חדש בתיק' THEN 'החלטה'
		                            ELSE ev.Description
	                                END AS Description
	                                ,ev.DateCreated,ev.EventDate
                                  FROM entityDb enty
                                  INNER JOIN events ev ON ev.RowID = enty.EventRowID
                                  WHERE EntityType='NetHozlapCommon.Model.Events.Entity.Decision' 
                                    AND ev.DateCreated BETWEEN '" + Helper.ToMsSqlDateTime(filterDateStart) + @"' AND '" + Helper.ToMsSqlDateTime(filterDateStart.AddDays(30)) + @"' 
                                    AND enty.LicenseNumber = '" + SqlText(licenseNumber) + @"'
                                  ORDER BY dbid DESC";

                IDataReader reader = db.ExecuteReader(query, 0);

                while (reader.Read())
                {
                    WebApiEvent wap = new WebApiEvent();
                    // RowID carries the EntityDB dbID, not the event's RowID, so callers that use
                    // it get entity ids.
                    wap.RowID = Helper.nzInt(reader["dbID"].ToString());
                    wap.Description = reader["Description"].ToString();
                    wap.DateArrived = Helper.FromMsSqlDateTime(reader["DateCreated"].ToString());
                    wap.EventDate = Helper.FromMsSqlDateTime(reader["EventDate"].ToString());
                    wap.CaseNumber = reader["CaseNumber"].ToString();

                    l.Add(wap);
                }

                return l;
            }
        }

        /// <summary>
        /// Get list of Seizure holders for update holderId relevant to the hozlapId on motion 8
        /// </summary>
        /// <returns></returns>
        public static List<WebApiSeizureHoldersForMotion8> GetSeizureHoldersForMotion8()
        {
            using (DataAccess db = new DataAccess())
            {
                var l = new List<WebApiSeizureHoldersForMotion8>();
                // Selects active holders whose central holder is one of the two listed ids,
                // leaving out the rows for those two ids themselves, ordered by central holder.
                string query = @"SELECT HolderID	,CentralHolderID ,HolderDesc
                                FROM rt_SeizureHolders
                                where CentralHolderID in(192,9003) and HolderID Not IN(192,9003) and  IsActive=1
                                order by CentralHolderID";

                SqlDataReader reader = db.ExecuteReader(query, 0);

                while (reader.Read())
                {
                    l.Add(new WebApiSeizureHoldersForMotion8()
                    {
                        CentralHolderID = Helper.nzInt(reader["CentralHolderID"]),
                        HolderID = Helper.nzInt(reader["HolderID"]),
                        HolderDesc = Helper.nzStr(reader["HolderDesc"]),
                    });
                }

                // The reader is closed here before the DataAccess is disposed; the other readers
                // in this class are left to that disposal.
                reader.Close();
                reader = null;
                return l;
            }
        }
    }
}
