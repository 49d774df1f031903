/*
 * Wraps a single SQL Server connection for the object's lifetime. The constructor picks a
 * connection string and opens it, recording rather than throwing any open failure, so callers
 * check TestConnection or LastError before use. All execute methods run on that shared connection.
 * BulkExecute additionally starts a transaction on it that stays pending until BulkCommit or
 * BulkRollback; while it is pending, the other execute methods, which do not enlist in it, are
 * rejected by SqlClient. The schema methods ask ExistTable about each table and create the table
 * and its indexes only when it is missing.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data
{
    public class DataAccess:IDisposable
    {
        /// <summary>
        /// Pending transaction shared by all BulkExecute calls; null means none is open. The first
        /// BulkExecute sets it, and BulkCommit or BulkRollback clears it.
        /// </summary>
        SqlTransaction BulkTransaction = null;
        /// <summary>
        /// The one connection every method uses. It is assigned before Open is attempted, so after
        /// a failed open it is non-null but not open. CloseConnection sets it back to null.
        /// </summary>
        SqlConnection SQLconnect = null;

        /// <summary>
        /// The parameterless form opens the default "TelveraHozKL" database.
        /// </summary>
        public DataAccess():this("TelveraHozKL")
        {
        }

        /// <summary>
        /// Holds the message of the last failure caught by the constructor or TestConnection. A
        /// later success does not clear it.
        /// </summary>
        public string LastError = string.Empty;
        public string LastConnectionString = string.Empty;

        /// <summary>
        /// Static, so it applies to every instance in the process. It is a composite format string
        /// whose {0} receives the database name, and it is consulted only when the
        /// connection-string text file is absent.
        /// </summary>
        public static string ConnectionStringOverides = string.Empty;

        /// <summary>
        /// The connection string is built before the try block, so a malformed format string from
        /// the file or the override throws FormatException out of the constructor. Open failures,
        /// by contrast, are caught: the message goes to LastError with the connection string
        /// appended after "::", the exception goes to Helper.ErrLog, and the object is still
        /// returned.
        /// </summary>
        public DataAccess(string dbName)
        {
            string connectionString = SetConnectionStringFromDebugFile(dbName);
            try
            {
                OpenConnection(connectionString);
            }
            catch (Exception ex)
            {
                LastError = ex.Message + "::" + connectionString;
                Helper.ErrLog(ex);
            }
        }

        /// <summary>
        /// Reports readiness without throwing. Any exception, including the NullReferenceException
        /// raised once CloseConnection has cleared the field, is caught, its message is stored in
        /// LastError, and false is returned. Only the Open state counts, so Connecting, Broken and
        /// Closed all give false.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                if (SQLconnect.State != ConnectionState.Open)
                    throw new Exception("Connection state is not open");
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Chooses the connection string in a fixed order: first the file DataAccessConStr.txt in
        /// Helper.AppPath(), then ConnectionStringOverides, then the built-in fallback. The file
        /// text and the override are used as composite format strings with the database name as
        /// {0}, so any literal brace in them must be doubled.
        /// </summary>
        private string SetConnectionStringFromDebugFile(string dbName)
        {
            string path = Path.Combine(Helper.AppPath(), "DataAccessConStr.txt");
            if (File.Exists(path))
                return string.Format(File.ReadAllText(path), dbName); 

            if (!string.IsNullOrEmpty(ConnectionStringOverides))
                return string.Format(ConnectionStringOverides, dbName); 

            // In the fallback, {0} takes the fixed server string and {1} the database name. It
            // uses Windows integrated authentication with pooling off, so each Open makes a new
            // physical connection.
            return string.Format(@"Server={0};Database={1};Trusted_Connection=True;Pooling=false;Encrypt=no;", "., 49179", dbName);
        }

        /// <summary>
        /// Creates UsersKL and its two indexes only when ExistTable reports the table missing. An
        /// existing table is left as it is, so column changes made here never reach databases that
        /// already have it.
        /// </summary>
        public void CreateTableUsers()
        {
            StringBuilder sb = null;
            if (!ExistTable("UsersKL"))
            {
                sb = new StringBuilder();

                sb.AppendLine("CREATE TABLE UsersKL(id int IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("UserId uniqueidentifier, LicenseNumber varchar(50), IsActive bit DEFAULT(1), dbName varchar(75) DEFAULT('TelveraHozKL'),");
                sb.AppendLine("StationId varchar(75), RemoteIP varchar(75), MachineIP varchar(75), DateCreated datetime");
                sb.AppendLine(")");
                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON UsersKL(LicenseNumber)");
                ExecuteNonQuery("CREATE INDEX ixUserId ON UsersKL(UserId)");
                sb = null;
            }
        }

        /// <summary>
        /// Handles each table in its own block: if ExistTable reports it missing, it runs the
        /// CREATE TABLE and then that table's indexes. Existing tables are skipped whole, so a
        /// column or index added to a block is never applied to an existing database. Every
        /// statement runs through ExecuteNonQuery, so the first failure throws, leaving earlier
        /// tables created and later ones not. If ExistTable itself fails it returns false, and the
        /// CREATE TABLE for a table that does exist then throws.
        /// </summary>
        public void CreateTables()
        {
            StringBuilder sb = null;

            //RegDB
            if (!ExistTable("RegDB"))
            {	
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE RegDB(id int IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("Name varchar(200), Value TEXT");
                sb.AppendLine(")");
                ExecuteNonQuery(sb.ToString());
                // Index names such as ixLicenseNumber repeat across several tables, which SQL
                // Server allows because index names need only be unique within their table.
                ExecuteNonQuery("CREATE INDEX ixName ON RegDB(Name)");
                sb = null;
            }
            //LogDB
            if (!ExistTable("LogDB"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE LogDB(id int IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("DateCreated DATETIME, Title varchar(500), Name varchar(4000), ValueText varchar(max), ValueInt INT, Notes varchar(max), UserLicId varchar(50)");
                sb.AppendLine(")");
                ExecuteNonQuery(sb.ToString());
                sb = null;
            }


            //FilesIN
            if (!ExistTable("FilesIN"))
            {
                sb = new StringBuilder();
                // RowID has no IDENTITY here, unlike RegDB and LogDB, so every insert must supply
                // the key. The same holds for Events, EntityDB and DebtFundCalc.
                sb.AppendLine("CREATE TABLE FilesIN(RowID INT NOT NULL PRIMARY KEY,");
                sb.AppendLine("DateInData DATETIME, LicenseNumber varchar(50),");
                sb.AppendLine("CreationDate DATETIME, NumberOfEvents INT, FileName varchar(500)");
                sb.AppendLine(")");
                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON FilesIN(LicenseNumber)");
                sb = null;

            }
            //dbo.Events
            if (!ExistTable("Events"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE Events(RowID INT NOT NULL PRIMARY KEY,");
                sb.AppendLine("LicenseNumber varchar(50), StatusID INT, FileRowID INT,");
                sb.AppendLine("CaseNumber varchar(250), EventType varchar(200), EventDate DATETIME,");
                sb.AppendLine("Description varchar(2000), UnitId INT, EventDataList NTEXT, EntityCount INT, DateCreated DATE, DateDownloaded DATE,");
                sb.AppendLine("PartId varchar(7)");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON Events(LicenseNumber)");
                ExecuteNonQuery("CREATE INDEX ixCaseNumber ON Events(CaseNumber)");
                ExecuteNonQuery("CREATE INDEX ixDateCreated ON Events(DateCreated)");
                
                sb = null;
            }

            //EntityDB
            if (!ExistTable("EntityDB"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE EntityDB(dbID INT NOT NULL PRIMARY KEY,");
                sb.AppendLine("DateCreated DATETIME, DateChanged DATETIME, EntityType varchar(200), EntityTypeName varchar(50), Entity TEXT, StatusID INT,");
                sb.AppendLine("LicenseNumber varchar(50), EventRowID INT, CaseNumber varchar(250), IsDocInStorage BIT DEFAULT(0), DocEmptyStatus INT DEFAULT(0),");
                sb.AppendLine("DocUrl varchar(200),ProcessID bigint, SourceCaseSequenceNum varchar(25),TargetCaseSequenceNum varchar(25),MotionTypeID INT DEFAULT(0),");
                sb.AppendLine("EntityFile varchar(200),ReportId INT,IsDocReleased BIT DEFAULT(0),IsEntityUpdated BIT DEFAULT(0),EntityIDUpdated INT,OrderID varchar(15)");
                sb.AppendLine(")");
                ExecuteNonQuery(sb.ToString());
                
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON EntityDB(LicenseNumber)");
                ExecuteNonQuery("CREATE INDEX ixCaseNumber ON EntityDB(CaseNumber)");
                ExecuteNonQuery("CREATE INDEX ixEventRowID ON EntityDB(EventRowID)");
                ExecuteNonQuery("CREATE INDEX ixProcessID ON EntityDB(ProcessID)");
                ExecuteNonQuery("CREATE INDEX ixSourceCaseSequenceNum ON EntityDB(SourceCaseSequenceNum)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_IsDocInStorage ON EntityDB(IsDocInStorage)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_DocEmptyStatus ON EntityDB(DocEmptyStatus)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_IsDocInStorage_IsDocReleased ON EntityDB(IsDocInStorage,IsDocReleased)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_IsDocInStorage_DocEmptyStatus ON EntityDB(IsDocInStorage,DocEmptyStatus)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_ixOrderID ON EntityDB(OrderID)");
                ExecuteNonQuery("CREATE INDEX IX_EntityDB_CaseNumber_LicenseNumber_OrderID ON EntityDB(CaseNumber,LicenseNumber,OrderID)");

                sb = null;
            }

            //EntityDocs
            if (!ExistTable("EntityDocs"))
            {
                sb = new StringBuilder();
                // EntityDocs, by contrast, generates dbID itself, so inserts leave that column
                // out.
                sb.AppendLine("CREATE TABLE EntityDocs(dbID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
                sb.AppendLine("DateCreated DATETIME, DocUrl varchar(200),  DocSize FLOAT,");
                sb.AppendLine(" EventRowID INT, EntityDbID INT, DocumentID varchar(200) ");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixEventRowID ON EntityDocs(EventRowID)");
                ExecuteNonQuery("CREATE INDEX ixEntityDbID ON EntityDocs(EntityDbID)");
                sb = null;
            }

            //EntityItems
            if (!ExistTable("EntityItems"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE EntityItems(dbID INT IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("DateCreated DATETIME, EntityDbID INT, ItemType varchar(200), Item TEXT,");
                sb.AppendLine("LicenseNumber varchar(50), CaseNumber varchar(250), EventRowID INT,");
                sb.AppendLine("ProcessID bigint, SourceCaseSequenceNum varchar(25),DateDownloaded DATE,BankClearingPaymentId bigint, MasavOrdinal INT,");
                sb.AppendLine("ReceiptSum varchar(10), OrdinalNumber INT, BankNum INT, BankBranch INT, BankAccount varchar(50)");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON EntityItems(LicenseNumber)");
                ExecuteNonQuery("CREATE INDEX ixCaseNumber ON EntityItems(CaseNumber)");
                ExecuteNonQuery("CREATE INDEX ixEventRowID ON EntityItems(EventRowID)");
                ExecuteNonQuery("CREATE INDEX ixEntityDbID ON EntityItems(EntityDbID)");
                ExecuteNonQuery("CREATE INDEX ixProcessID ON EntityItems(ProcessID)");
                ExecuteNonQuery("CREATE INDEX ixSourceCaseSequenceNum ON EntityItems(SourceCaseSequenceNum)");

                sb = null;
            }

            //dbo.[ItemsCase]
            if (!ExistTable("ItemsCase"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE ItemsCase(dbID INT IDENTITY(1,1) PRIMARY KEY, CaseNumber varchar(50), EntityIdLast INT,");
                sb.AppendLine("DateCreated DATETIME, UnitId INT, CaseTypeId INT,");
                sb.AppendLine("CaseOpenDate DATETIME, CaseCloseDate DATETIME, CaseStatusId INT, CaseStatusChangeDate DATETIME, CaseCloseReasonId INT,");
                sb.AppendLine("LegalEntityNumber varchar(25), CreditorName1 varchar(200), DebitorName1 varchar(200),");
                sb.AppendLine("TelveraCaseId int DEFAULT(0), TelveraCaseIdDateCreated DateTime, LicenseNumber varchar(50), IsNew INT DEFAULT(0),");
                sb.AppendLine("CaseReasonDesc varchar(100),CaseUnitedNum varchar(50), IsUnited INT DEFAULT(0),");
                sb.AppendLine("InactivityStatus varchar(150), InactivityCloseDate DateTime ,");
                sb.AppendLine("IsUpdate INT DEFAULT(0) ");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixEntityIdLast ON ItemsCase(EntityIdLast)");
                ExecuteNonQuery("CREATE INDEX ixLegalEntityNumber ON ItemsCase(LegalEntityNumber)");
                ExecuteNonQuery("CREATE INDEX ixCaseStatusId ON ItemsCase(CaseStatusId)");
                ExecuteNonQuery("CREATE INDEX ixCaseNumber ON ItemsCase(CaseNumber)");
                ExecuteNonQuery("CREATE INDEX ixTelveraCaseId ON ItemsCase(TelveraCaseId)");
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON ItemsCase(LicenseNumber)");
                ExecuteNonQuery("CREATE INDEX ixIsNew ON ItemsCase(IsNew)");
                ExecuteNonQuery("CREATE INDEX ixIsUnited ON ItemsCase(IsUnited)");
                ExecuteNonQuery("CREATE INDEX ixCaseUnitedNum ON ItemsCase(CaseUnitedNum)");

                sb = null;
            }

            //dbo.[ItemsCaseParty]
            if (!ExistTable("ItemsCaseParty"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE ItemsCaseParty(dbID INT IDENTITY(1,1) PRIMARY KEY, CaseNumber varchar(50), EntityIdLast INT,");
                sb.AppendLine("DateCreated DATETIME, IsCreditor INT DEFAULT(0), ActivityStatusId INT,");
                sb.AppendLine("FirstName varchar(150), LastName varchar(150),");
                sb.AppendLine("Address varchar(50), City varchar(100), ZipCode varchar(15), CityId INT,");
                sb.AppendLine("OrdinalNumber INT, LawyerLegalEntityNumber varchar(25),");
                sb.AppendLine("AuthenticationTypeId INT, LegalEntityNumber varchar(25),");
                sb.AppendLine("WarningDate DATETIME, TransmissionStatusId INT, IsLimitedDebtor BIT, ParticipationPercent FLOAT,");
                sb.AppendLine("IsDebtorAbilityInvestigationExecuted varchar(10), IsExecutionProceedingDelay BIT,");
                sb.AppendLine("TelveraPartyId int DEFAULT(0), LicenseNumber varchar(50) ,EmailAddress varchar(100)");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixEntityIdLast ON ItemsCaseParty(EntityIdLast)");
                ExecuteNonQuery("CREATE INDEX ixLawyerLegalEntityNumber ON ItemsCaseParty(LawyerLegalEntityNumber)");
                ExecuteNonQuery("CREATE INDEX ixActivityStatusId ON ItemsCaseParty(ActivityStatusId)");
                ExecuteNonQuery("CREATE INDEX ixCaseNumber ON ItemsCaseParty(CaseNumber)");
                ExecuteNonQuery("CREATE INDEX ixTelveraPartyId ON ItemsCaseParty(TelveraPartyId)");
                ExecuteNonQuery("CREATE INDEX ixWarningDate ON ItemsCaseParty(WarningDate)");
                ExecuteNonQuery("CREATE INDEX ixLicenseNumber ON ItemsCaseParty(LicenseNumber)");
                sb = null;
            }

            //dbo.[MotionOut]
            if (!ExistTable("MotionOut"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE MotionOut(dbID INT IDENTITY(1,1) PRIMARY KEY, Body varchar(max), LicenseNumber varchar(25),");
                sb.AppendLine("DateCreated DATETIME, DateMotionItemCreated DATETIME, DateFileOutCreated DATETIME,");
                sb.AppendLine("DateWriteResponseMotion DATETIME,DateReceiveWriteMotion DATETIME, IsSendToHozlap INT DEFAULT(0), CaseHozlap varchar(50),");
                sb.AppendLine("ProcessNumber varchar(25), MotionTypeID int default(0),MotionID bigint default(0),HozlapInternalID varchar(100), ErrorMessage varchar(max),");
                sb.AppendLine("ResponseFlagType INT DEFAULT(0), SystemID INT,FileID INT,IsAbort INT DEFAULT(0),");
                sb.AppendLine("ResponseFileName varchar(250),IsAfterFix bit DEFAULT(0),");
                sb.AppendLine("ModuleVersion INT DEFAULT(0)");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX IX_MotionOut_SystemID ON MotionOut (SystemID)");
                ExecuteNonQuery("CREATE INDEX IX_MotionOut_LicenseNumber ON MotionOut (LicenseNumber)");
                sb = null;
            }

            //dbo.[FileOut]
            if (!ExistTable("FileOut"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE FileOut(dbID INT IDENTITY(1,1) PRIMARY KEY, NumeratorYearIter INT, Year INT,");
                sb.AppendLine("Numerator INT, FileName varchar(500), NumberOfEvents INT,");
                sb.AppendLine("DateCreator DATETIME, Interface varchar(250),IsUpdateMotion INT DEFAULT(0),IsSendToSafe INT DEFAULT(0)");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                sb = null;
            }

            //dbo.[OpenCaseOut]
            if (!ExistTable("OpenCaseOut"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE OpenCaseOut(dbID INT IDENTITY(1,1) PRIMARY KEY, Body varchar(max), LicenseNumber varchar(25),");
                sb.AppendLine("DateCreated DATETIME, DateOpenCaseCreated DATETIME, DateFileOutCreated DATETIME,");
                sb.AppendLine("DateWriteResponseOpenCase DATETIME,DateReceiveWriteOpenCase DATETIME, IsSendToHozlap INT DEFAULT(0), SourceCaseNumber varchar(50),");
                sb.AppendLine("CaseNumber varchar(50), CaseTypeID varchar(10), ErrorMessage varchar(max),");
                sb.AppendLine("ResponseFlagType INT DEFAULT(0),FileID INT,Description varchar(100),");
                sb.AppendLine("IgnoreDuplicateInDay BIT DEFAULT(0),FileOutNumerator varchar(15)");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                sb = null;
            }

            //dbo.[MotionOutResponseFiles]
            if (!ExistTable("MotionOutResponseFiles"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE MotionOutResponseFiles(dbID INT IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("FileName varchar(250),DateCreated DATETIME,FileNumerator varchar(15)");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                ExecuteNonQuery("CREATE INDEX ixFileName ON MotionOutResponseFiles(FileName)");
                sb = null;
            }            
            //EventReset
            if (!ExistTable("EventReset"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE EventReset(dbID INT IDENTITY(1,1) PRIMARY KEY,");
                sb.AppendLine("LicenseNumber varchar(50),DateCreated DATETIME,DateFinish DATETIME");
                sb.AppendLine(@"");
                sb.AppendLine(")");

                ExecuteNonQuery(sb.ToString());
                sb = null;
            }

            //SpecialOverride
            if (!ExistTable("SpecialOverride"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE SpecialOverride(ID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,");
                sb.AppendLine("LicenseNumber varchar(50), IsMasavSkipDuplicateCheck INT DEFAULT(0),");
                sb.AppendLine(@")");
                ExecuteNonQuery(sb.ToString());
                sb = null;
            }

            //DebtFundCalc
            if (!ExistTable("DebtFundCalc"))
            {
                sb = new StringBuilder();
                sb.AppendLine("CREATE TABLE DebtFundCalc(ID INT NOT NULL PRIMARY KEY,");
                sb.AppendLine("LicenseNumber varchar(50), CaseNumber varchar(50), CaseDebtFundNumber INT, DebtFundBalance varchar(10), CalculationDate DATETIME");
                sb.AppendLine(@")");
                ExecuteNonQuery(sb.ToString());
                sb = null;
            }
        }
        
        
        /// <summary>
        /// Drops any database that already has this name before creating it, so calling this on an
        /// existing database discards all its data. SQL Server refuses the drop while other
        /// sessions are using that database. The name goes into the statement unquoted, so it must
        /// be a plain identifier or already bracketed.
        /// </summary>
        public void CreateDatabase(string dbName)
        {
            if (ExistDatabase(dbName))
            {            
                ExecuteNonQuery(string.Format("DROP Database {0}", dbName));
            }            
            
            // The database collation becomes the default for every character column created in it
            // later, including all tables made by CreateTables.
            ExecuteNonQuery(string.Format("CREATE Database {0} COLLATE SQL_Latin1_General_CP1255_CI_AS", dbName));
        }
        
        public bool ExistTable(string tblName)
        {
            try
            {
                // Quotes in the name are doubled so it stays inside the string literal. The lookup
                // is always under the dbo schema, and OBJECT_ID matches any schema-scoped object,
                // so a view of that name also counts.
                string scalarSQL = string.Format(@"SELECT OBJECT_ID('dbo.{0}')", (tblName ?? string.Empty).Replace("'", "''"));
                // A missing object makes OBJECT_ID return NULL, which ExecuteScalar turns into an
                // empty string. The table counts as existing only when Helper.nzInt of the result
                // is non-zero.
                return (Helper.nzInt(ExecuteScalar(scalarSQL)) == 0 ? false : true);
            }
            catch(Exception ex)
            {
                // Any failure, for example a broken connection, is reported as the table not
                // existing.
                return false;
            }
        }

        public bool ExistDatabase(string dbName)
        {
            // Matches the name either bare or in square brackets, so both "Db1" and "[Db1]" find a
            // database named Db1. When no row comes back, ExecuteScalar gives an empty string,
            // which yields false.
            string scalarSQL = string.Format(@"SELECT name FROM master.dbo.sysdatabases WHERE ('[' + name + ']' = '{0}' OR name = '{0}' )", (dbName ?? string.Empty).Replace("'", "''"));
            if(!string.IsNullOrEmpty(ExecuteScalar(scalarSQL)))
                return true;            
            return false;
        }
        

        #region Methods

        /// <summary>
        /// Puts a new SqlConnection in the shared field and opens it. A failure is rethrown as a
        /// plain Exception whose message starts with "OpenConnection::" and does not carry the
        /// original as its inner exception.
        /// </summary>
        public void OpenConnection(string connectionString)
        {
            try
            {
                SQLconnect = new SqlConnection(connectionString);
                SQLconnect.Open();
            }
            catch (Exception ex)
            {
                throw new Exception("OpenConnection::" + ex.Message);
            }
        }

        /// <summary>
        /// Once it has run, the field is null, so later calls do nothing and GetConnectionState,
        /// GetConnectionString and the execute methods throw NullReferenceException.
        /// </summary>
        public void CloseConnection()
        {
            if (SQLconnect != null)
            {
                SQLconnect.Close();
                SQLconnect.Dispose();
                SQLconnect = null;
            }
        }

        public string GetConnectionState()
        {
            return SQLconnect.State.ToString();
        }

        public string GetConnectionString()
        {
            return SQLconnect.ConnectionString;
        }

        /// <summary>
        /// Unlike ExecuteNonQuery and ExecuteScalar, this does not reopen a closed connection. The
        /// command is disposed at once, but the returned reader stays usable. The caller must close
        /// the reader before running another command on this connection, since SqlClient allows one
        /// open reader per connection unless multiple active result sets are enabled. A timeout of
        /// zero or less keeps the command's default.
        /// </summary>
        public SqlDataReader ExecuteReader(string SQL, int commandTimeout = 0)
        {
            SqlCommand CMD = new SqlCommand(SQL, SQLconnect);
            if (commandTimeout > 0)
                CMD.CommandTimeout = commandTimeout;
            SqlDataReader SQLDREBAL = CMD.ExecuteReader(CommandBehavior.Default);

            CMD.Dispose();
            CMD = null;
            return SQLDREBAL;

        }

        /// <summary>As ExecuteReader(string), for a command that carries its values as parameters.</summary>
        public SqlDataReader ExecuteReader(SqlCommand command)
        {
            // Binds the caller's command to the shared connection and disposes it on return, so
            // the caller must not reuse that command object.
            command.Connection = SQLconnect;
            using (command)
            {
                return command.ExecuteReader(CommandBehavior.Default);
            }
        }

        /// <summary>
        /// Executes inside a shared transaction; finish it with BulkCommit or BulkRollback
        /// </summary>
        /// <param name="SQL"></param>
        public void BulkExecute(string SQL)
        {
            // The transaction is opened lazily on the first call, which fails if the connection is
            // not open, and later calls join it. Statements stay uncommitted, and invisible to
            // other sessions at default isolation, until BulkCommit.
            if(BulkTransaction == null)
                BulkTransaction = SQLconnect.BeginTransaction();

            SqlCommand CMD = new SqlCommand(SQL, SQLconnect, BulkTransaction);

            // A failing statement throws here and leaves the transaction pending, so the caller
            // decides between BulkRollback and BulkCommit for the statements that succeeded before
            // it.
            CMD.ExecuteNonQuery();
            CMD.Dispose();
        }

        /// <summary>
        /// Does nothing when no BulkExecute call has happened since the last commit or rollback
        /// (e.g. Persist of an empty reference table).
        /// </summary>
        public void BulkCommit()
        {
            if (BulkTransaction == null) return;
            BulkTransaction.Commit();
            BulkTransaction.Dispose();
            // Clearing the field makes the next BulkExecute begin a fresh transaction and lets the
            // plain execute methods run again.
            BulkTransaction = null;
        }

        /// <summary>
        /// Undoes every statement run by BulkExecute since the transaction began. Any exception,
        /// including the NullReferenceException when no transaction is pending, is swallowed.
        /// </summary>
        public void BulkRollback()
        {
            try
            {
                BulkTransaction.Rollback();
                BulkTransaction.Dispose();
                BulkTransaction = null;
            }
            catch (Exception ex)
            {
               
            }
        }

        public void ExecuteNonQuery(string SQL)
        {
            // Only the Closed state triggers a reopen. A Broken connection is passed on as it is
            // and fails when the command executes.
            if (SQLconnect.State == ConnectionState.Closed)
                SQLconnect.Open();

            SqlCommand CMD = new SqlCommand(SQL, SQLconnect);
            CMD.ExecuteNonQuery();
            CMD.Dispose();
        }

        /// <summary>
        /// Returns the first column of the first row as text; e.g. SELECT COUNT(*) over five rows
        /// gives "5". No rows gives an empty string, and a database NULL gives one too, because
        /// DBNull's text form is empty. A timeout of zero or less keeps the SqlCommand default.
        /// </summary>
        public string ExecuteScalar(string SQL, int commandTimeout = 0)
        {
            if (SQLconnect.State == ConnectionState.Closed)
                SQLconnect.Open();
            SqlCommand CMD = new SqlCommand(SQL, SQLconnect);

            if (commandTimeout > 0)
                CMD.CommandTimeout = commandTimeout;
            string result = ""; 
            object value = CMD.ExecuteScalar();
            if (value != null)
                result = value.ToString();
            CMD.Dispose();
            CMD = null;
            return result;
        }

        /// <summary>
        /// Same binding and disposal as the command form of ExecuteReader, for statements that
        /// return no rows. Values travel as the command's parameters rather than as text in the
        /// statement.
        /// </summary>
        public void ExecuteCommand(SqlCommand command)
        {
            command.Connection = SQLconnect;
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }

        public DataTable ExecuteDataTable(string SQL)
        {
            // SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards;
            // an already open connection stays open.
            using (SqlDataAdapter adt = new SqlDataAdapter(SQL, SQLconnect))
            {
                DataSet dst = new DataSet();
                adt.Fill(dst, "onetable");
                // Only the first result set is returned, under the name onetable. Any further
                // result sets land in extra tables of the DataSet, which is not returned.
                return dst.Tables["onetable"];
            }
        }

        public void DropTable(string tableName)
        {
            // Errors are passed to Helper.ErrLog and not rethrown, so a failed drop looks the same
            // to the caller as a success. The existence check prefixes dbo., so a name that
            // already carries a schema is looked up as dbo.<name>, is not found, and is not
            // dropped.
            try
            {
                if(ExistTable(tableName))
                    ExecuteNonQuery("DROP TABLE " + tableName);
            }
            catch(Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        public void CreateTable(string tableName, string fields)
        {
            try
            {
                // The name and column text are inserted as given; e.g. "T" with "id INT, Name
                // varchar(50)" runs CREATE TABLE T (id INT, Name varchar(50)). Any failure,
                // including a table that already exists, is logged and swallowed.
                string SQL = string.Format("CREATE TABLE {0} ({1})",tableName, fields);
                ExecuteNonQuery(SQL);
            }
            catch(Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }
        #endregion

        public void Dispose()
        {
            // Only closes the connection. A BulkExecute transaction still pending is not
            // committed, and closing the connection rolls its work back on the server.
            CloseConnection();
        }
    }

}
