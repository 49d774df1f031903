/*
 * Reads court cases from an OLE DB database, normalizes their court numbers and collects them in
 * Cases for upload, marking each one in tblBankNetSyncCases so later reads skip it. FillCaseList
 * drives the flow: SetConstr tests and stores a connection string, GetSQL builds the query from
 * Filter, and ExecuteReader opens Dc and returns a reader over it. Each row becomes a
 * CourtCaseItem that goes through CourtNumLogic.ValidateAndFixNum, and then
 * MarkCaseAsSelectedForUpload runs its insert on the same open Dc. Dc is shared state: Connect
 * replaces it and Disconnect releases it, and the insert needs it still open, so Disconnect comes
 * only after the read loop ends. CourtCases can be written and read back as XML or as JSON, and
 * CourtCaseItem compares by the values of all its public properties.
 */
namespace LegalGoogleCalSync
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Stubs.OleDb;
    using System.Text;
    using System.Web;
    using System.Xml;
    using JSON = Newtonsoft.Json;

    using System.IO;
    using System.Xml.Serialization;
     
    /// <summary>
    /// Holds the case list built by FillCaseList; it is replaced with a new list on each fill (null
    /// when the fill fails before any case) and stays as it was when no connection string is set.
    /// </summary>
    public class NetSyncTelvera
    {
        public NetSyncTelvera.CourtCases Cases;

        /// <summary>
        /// Filter read by GetSQL. A non-empty UserName limits the query to cases where that name is
        /// CaseOwner or CaseOwnerMaster, and OnlyOpenCases adds the status condition. The defaults
        /// are an empty name and open cases only.
        /// </summary>
        public class CaseFilter
        {
            private string _UserName;
            private bool _OnlyOpenCases;

            public CaseFilter()
            {
                this.UserName = "";
                this.OnlyOpenCases = true;
            }

            public System.String UserName
            {
                get { return this._UserName; }
                set { this._UserName = value; }
            }

            public bool OnlyOpenCases
            {
                get { return this._OnlyOpenCases; }
                set { this._OnlyOpenCases = value; }
            }
        }

        /// <summary>
        /// One case row as built by FillCaseList. CourtProcName is not read from the database;
        /// ValidateAndFixNum fills it from the court number, or sets it to BAD_NUM. All strings
        /// start empty rather than null.
        /// </summary>
        public class CourtCaseItem
        {
            private System.Int32 _CaseID;
            private System.String _CourtCaseNum;
            private System.String _CourtProcName;
            private System.String _CourtNum;
            private System.Boolean _IsDrivingCase;
            private System.String _CaseNum;
            private System.String _CaseSubject;
            private System.String _CaseCustomer;

            public CourtCaseItem()
            {
                this.CaseID = 0;
                this.CourtCaseNum = "";
                this.CourtProcName = "";
                this.CourtNum = "";
                this.IsDrivingCase = false;
                this.CaseNum = "";
                this.CaseSubject = "";
                this.CaseCustomer = "";
            }

            public System.Int32 CaseID
            {
                get { return this._CaseID; }
                set
                {
                    this._CaseID = value;
                }
            }

            public System.String CourtCaseNum
            {
                get { return this._CourtCaseNum; }
                set
                {
                    this._CourtCaseNum = value;
                }
            }

            public System.String CourtProcName
            {
                get { return this._CourtProcName; }
                set
                {
                    this._CourtProcName = value;
                }
            }

            public System.String CourtNum
            {
                get { return this._CourtNum; }
                set
                {
                    this._CourtNum = value;
                }
            }

            public System.Boolean IsDrivingCase
            {
                get { return this._IsDrivingCase; }
                set
                {
                    this._IsDrivingCase = value;
                }
            }

            public System.String CaseNum
            {
                get { return this._CaseNum; }
                set
                {
                    this._CaseNum = value;
                }
            }

            public System.String CaseSubject
            {
                get { return this._CaseSubject; }
                set
                {
                    this._CaseSubject = value;
                }
            }

            public System.String CaseCustomer
            {
                get { return this._CaseCustomer; }
                set
                {
                    this._CaseCustomer = value;
                }
            }

            /// <summary>
            /// Compares A and B property by property through reflection with object.Equals, so two
            /// distinct objects with the same ID, numbers, texts and driving flag are equal. ret
            /// turns true on the first difference and the loop stops there. A must not be null,
            /// since GetType is called on it, and a null B makes GetValue throw.
            /// </summary>
            public static bool operator ==(CourtCaseItem A, CourtCaseItem B)
            {
                bool ret = false;

                foreach (System.Reflection.PropertyInfo propT in (A.GetType()).GetProperties())
                {
                    if (propT.CanRead)
                    {
                        if (!object.Equals(propT.GetValue(A, null), propT.GetValue(B, null)))
                        {
                            ret = true;
                            break;
                        }
                    }
                }

                return (ret == false);
            }

            /// <summary>
            /// Runs the same loop as == and returns the opposite result: true as soon as one
            /// readable property differs.
            /// </summary>
            public static bool operator !=(CourtCaseItem A, CourtCaseItem B)
            {
                bool ret = false;

                foreach (System.Reflection.PropertyInfo propT in A.GetType().GetProperties())
                {
                    if (propT.CanRead)
                    {
                        if (!object.Equals(propT.GetValue(A, null), propT.GetValue(B, null)))
                        {
                            ret = true;
                            break;
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Items holds the cases, and UserDatesSending travels with them in both the XML and the
        /// JSON form. Dispose is a plain method, not IDisposable, and leaves Items null, so any
        /// later use of Items throws.
        /// </summary>
        public class CourtCases
        {


            public List<CourtCaseItem> Items;
            public System.String UserDatesSending;

            public CourtCases()
            {
                UserDatesSending = "";
                Items = new List<CourtCaseItem>();
            }

            public void Dispose()
            {
                this.Items.Clear();
                this.Items = null;
            }

            //This method will  
            //write the cases list into a Xml File. 
            public static String Serialize(NetSyncTelvera.CourtCases Cases, String fileName)
            {
                // XmlSerializer writes the public fields Items and UserDatesSending.
                // StreamWriter(fileName) creates the file or overwrites an existing one. The
                // return value is always an empty string.
                System.Xml.Serialization.XmlSerializer ObjXmlSerializer
                    = new System.Xml.Serialization.XmlSerializer(Cases.GetType());
                System.IO.StreamWriter ObjStreamWriter = new StreamWriter(fileName);
                ObjXmlSerializer.Serialize(ObjStreamWriter, Cases);
                ObjStreamWriter.Close();
                ObjStreamWriter.Dispose();
                ObjStreamWriter = null;
                return "";
            }

            //This method will read the Serialized Data(Xml) from a Given Xml File and
            // Create an object out of it.
            public static NetSyncTelvera.CourtCases Deserialize(
                       System.String fileName)
            {
                NetSyncTelvera.CourtCases ObjCases;
                System.Xml.Serialization.XmlSerializer ObjXmlSerializer
                    = new System.Xml.Serialization.XmlSerializer(typeof(NetSyncTelvera.CourtCases));
                System.IO.StreamReader ObjStreamReader = new System.IO.StreamReader(fileName);
                System.Xml.XmlReaderSettings ObjReaderSettings = new System.Xml.XmlReaderSettings();
                // With DTDs prohibited and no resolver, a file that holds a DOCTYPE fails with an
                // XmlException, and no external resource is fetched while reading.
                ObjReaderSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                ObjReaderSettings.XmlResolver = null;
                using (System.Xml.XmlReader ObjXmlReader = System.Xml.XmlReader.Create(ObjStreamReader, ObjReaderSettings))
                {
                    ObjCases = (NetSyncTelvera.CourtCases)
                                       ObjXmlSerializer.Deserialize(ObjXmlReader);
                }
                ObjStreamReader.Close();
                ObjStreamReader.Dispose();
                ObjStreamReader = null;
                return ObjCases;
            }

            public override string ToString()
            {
                string ret = "";

                // Compact JSON of the public fields, the form that ConstructFromString reads back.
                ret = JSON.JsonConvert.SerializeObject(this, JSON.Formatting.None);

                return ret;
            }

            public void ConstructFromString(string str)
            {
                NetSyncTelvera.CourtCases ObjCases = new CourtCases();
                // The whole list and UserDatesSending are replaced by the parsed ones, not merged
                // with what this object held.
                ObjCases = JSON.JsonConvert.DeserializeObject<NetSyncTelvera.CourtCases>(str);
                this.Items = ObjCases.Items;
                this.UserDatesSending = ObjCases.UserDatesSending;
                ObjCases = null;
            }
        }

        /// <summary>
        /// Parses court numbers in two shapes, each with an optional procedure prefix: new ones
        /// with two dashes (number-two digits-year) and old ones with one slash (number/year). The
        /// Num methods return the digit part with a four-digit year cut to two digits, and the Proc
        /// methods return the prefix.
        /// </summary>
        public class CourtNumLogic
        {
            #region "  STATICFUNCTIONS  "
            public static void ValidateAndFixNum(
                ref CourtCaseItem CourtCase)
            {
                // The raw values are saved before cleaning. If the number fits neither shape,
                // CourtCaseNum is set back to this uncleaned text at the end, so the cleaning is
                // undone and only CourtProcName changes.
                String tempNum = CourtCase.CourtCaseNum;
                String tempProcName = CourtCase.CourtProcName;
                // Backslashes become slashes, and spaces, dots and both kinds of quote are
                // removed. Example: "CA 12\2021" becomes "CA12/2021", which then parses as old.
                CourtCase.CourtCaseNum = CourtCase.CourtCaseNum.Replace("\\", "/");
                CourtCase.CourtCaseNum = CourtCase.CourtCaseNum.Replace(" ", "");
                CourtCase.CourtCaseNum = CourtCase.CourtCaseNum.Replace(".", "");
                CourtCase.CourtCaseNum = CourtCase.CourtCaseNum.Replace("'", "");
                CourtCase.CourtCaseNum = CourtCase.CourtCaseNum.Replace("\"", "");

                NetSyncTelvera.CourtNumLogic ObjCNL = new NetSyncTelvera.CourtNumLogic();

                // The format check and the parsing both use the cleaned number, so a backslash
                // counts as a slash.
                if (ObjCNL.IsNewCourtNum(CourtCase.CourtCaseNum))
                {
                    // The two-dash shape is checked first, so a number with two dashes and one
                    // slash is parsed as new. Example: "CA1234-06-2021" gives "1234-06-21" and
                    // "CA".
                    tempNum = ObjCNL.GetNewNum(CourtCase.CourtCaseNum);
                    tempProcName = ObjCNL.GetNewProc(CourtCase.CourtCaseNum);
                }
                else if (ObjCNL.IsOldCourtNum(CourtCase.CourtCaseNum))
                {
                    // Example: "CA123/2021" gives "123/21" and "CA".
                    tempNum = ObjCNL.GetOldNum(CourtCase.CourtCaseNum);
                    tempProcName = ObjCNL.GetOldProc(CourtCase.CourtCaseNum);
                }
                else
                {
                    // tempNum still holds the raw number from before the cleaning.
                    tempProcName = "BAD_NUM";
                }

                CourtCase.CourtCaseNum = tempNum;
                CourtCase.CourtProcName = tempProcName;
            }
            #endregion


            public String GetNewNum(String FullNum)
            {
                System.Text.RegularExpressions.Regex NumVal;
                System.Text.RegularExpressions.Match RegMatch;
                List<String> arrNumVal;
                String result = "";

                // Matches the leftmost run of digits, a dash, exactly two digits, a dash, and two
                // to four digits. The year part is greedy, so "1234-06-20215" matches only up to
                // "1234-06-2021".
                NumVal = new System.Text.RegularExpressions.Regex(
                       "[0-9]+?-[0-9]{2}-[0-9]{2,4}",
                       System.Text.RegularExpressions.RegexOptions.CultureInvariant
                       | System.Text.RegularExpressions.RegexOptions.Compiled
                       | System.Text.RegularExpressions.RegexOptions.IgnoreCase
                       | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

                RegMatch = NumVal.Match(FullNum);

                // With no match the input comes back unchanged.
                if (RegMatch.Value.Length == 0)
                    return FullNum;

                result = RegMatch.Value;
                arrNumVal = new List<String>(result.Split(new char[] { '-' }, System.StringSplitOptions.None));
                if (arrNumVal.Count != 3)
                    return FullNum;
                if ((arrNumVal[1].Length != 2) && (arrNumVal[1].Length != 4))
                    return FullNum;
                // A four-digit year keeps its last two digits ("2021" becomes "21"); a two- or
                // three-digit year stays as it is.
                if (arrNumVal[2].Length == 4)
                    arrNumVal[2] = arrNumVal[2].Substring(2, 2);
                result = String.Join("-", arrNumVal.ToArray());

                return result;
            }

            public String GetNewProc(String FullNum)
            {
                System.Text.RegularExpressions.Regex ProcVal;
                System.Text.RegularExpressions.Match RegMatch;

                // PROC is lazy, so it takes the shortest run of word characters after which the
                // digits and dashes still match: for "CA1234-06-21" it is "CA". \w also matches
                // digits, so for "A11234-06-21" PROC is "A".
                ProcVal = new System.Text.RegularExpressions.Regex(
                        "(?<PROC>\\w+?)[0-9]+?-[0-9]{2}-[0-9]{2,4}",
                        System.Text.RegularExpressions.RegexOptions.CultureInvariant
                        | System.Text.RegularExpressions.RegexOptions.Compiled
                        | System.Text.RegularExpressions.RegexOptions.IgnoreCase
                        | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

                if (FullNum.Length == 0)
                    return "";

                // A number that starts with a digit, as IsNumeric judges it, has no prefix, so an
                // empty string is returned without matching.
                if (Microsoft.VisualBasic.Information.IsNumeric(FullNum.Substring(0, 1)))
                    return "";

                RegMatch = ProcVal.Match(FullNum);

                if (RegMatch == null)
                    return "";

                // When the pattern does not match, the PROC group is empty and "" is returned.
                return RegMatch.Groups["PROC"].Value;
            }

            public String GetOldNum(String FullNum)
            {
                System.Text.RegularExpressions.Regex NumVal;
                System.Text.RegularExpressions.Match RegMatch;
                List<String> arrNumVal;
                String result = "";

                // Matches the leftmost run of digits, a slash and two to four digits. With no
                // match Value is empty, the split gives one part and the input is returned
                // unchanged.
                NumVal = new System.Text.RegularExpressions.Regex(
                       "[0-9]+?/[0-9]{2,4}",
                       System.Text.RegularExpressions.RegexOptions.CultureInvariant
                       | System.Text.RegularExpressions.RegexOptions.Compiled
                       | System.Text.RegularExpressions.RegexOptions.IgnoreCase
                       | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

                RegMatch = NumVal.Match(FullNum);
                result = RegMatch.Value;

                arrNumVal = new List<String>(result.Split(new char[] { '/' }, System.StringSplitOptions.None));
                if (arrNumVal.Count != 2)
                    return FullNum;
                // A three-digit year such as "123/202" fails this check, and the input is returned
                // as it is.
                if ((arrNumVal[1].Length != 2) && (arrNumVal[1].Length != 4))
                    return FullNum;
                // Four digits are cut to the last two: "123/2021" becomes "123/21".
                if (arrNumVal[1].Length == 4)
                    arrNumVal[1] = arrNumVal[1].Substring(2, 2);
                result = String.Join("/", arrNumVal.ToArray());

                return result;
            }

            public String GetOldProc(String FullNum)
            {
                System.Text.RegularExpressions.Regex ProcVal;
                System.Text.RegularExpressions.Match RegMatch;

                // Same lazy prefix rule as GetNewProc, but with the slash shape: "CA123/2021"
                // gives "CA", and a number that starts with a digit or does not match gives "".
                ProcVal = new System.Text.RegularExpressions.Regex(
                        "(?<PROC>\\w+?)(?<NUM>[0-9]+?/[0-9]{2,4})",
                        System.Text.RegularExpressions.RegexOptions.CultureInvariant
                        | System.Text.RegularExpressions.RegexOptions.Compiled
                        | System.Text.RegularExpressions.RegexOptions.IgnoreCase
                        | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

                if (FullNum.Length == 0)
                    return "";

                if (Microsoft.VisualBasic.Information.IsNumeric(FullNum.Substring(0, 1)))
                    return "";
                RegMatch = ProcVal.Match(FullNum);

                if (RegMatch == null)
                    return "";

                return RegMatch.Groups["PROC"].Value;
            }

            public Boolean IsNewCourtNum(String FullNum)
            {
                // Only the number of dashes decides. "a-b-c" passes here, GetNewNum then returns
                // it unchanged because the digit pattern fails, and GetNewProc returns "", so it
                // does not get BAD_NUM.
                int ctr = Helper.CountCharacter(FullNum, '-');

                if (ctr == 2)
                    return true;

                return false;
            }

            public Boolean IsOldCourtNum(String FullNum)
            {
                // Counted after cleaning, so a backslash counts too. "12/3/2021" has two slashes
                // and gets BAD_NUM unless it also has exactly two dashes.
                int ctr = Helper.CountCharacter(FullNum, '/');

                if (ctr == 1)
                    return true;

                return false;
            }
        }


        ////////////////////////////////////    CONNECT TO NETSYNC DB  START    /////////////////////////////////////////////
        ////////////////////////////////////    CONNECT TO NETSYNC DB  START    /////////////////////////////////////////////
        ////////////////////////////////////    CONNECT TO NETSYNC DB  START    /////////////////////////////////////////////

        private Stubs.OleDb.OleDbConnection Dc;
        /// <summary>
        /// Stays empty until SetConstr stores a string that passed ConnectionTest; a later failed
        /// SetConstr keeps the previous value.
        /// </summary>
        private string ConStr = "";

        /// <summary>
        /// Private and set only in the constructor with the CaseFilter defaults, so GetSQL always
        /// leaves out the owner condition and always adds the open-status condition.
        /// </summary>
        private NetSyncTelvera.CaseFilter Filter;

        private TelveraJumpr tj;
        /// <summary>
        /// Row count of the last ExecuteReaderByTable result.
        /// </summary>
        private int DbRowCount = 0;
        public NetSyncTelvera(TelveraJumpr telveraJumper)
        {
            // Only stores the object whose GetTelveraDriver supplies the connection string; no
            // connection is opened here.
            tj = telveraJumper;

            this.Filter = new CaseFilter();
            this.Filter.UserName = String.Empty;
            this.Filter.OnlyOpenCases = true;
        }

        public void InitDB()
        {
            // The bool from SetConstr is dropped. A failure shows later as
            // ConnnectionStringIsEmpty returning true, or as an older string still in use.
            this.SetConstr();
        }

        /// <summary>
        /// Loads matching cases, normalizes each one and adds it to Cases. It also inserts each
        /// case ID into tblBankNetSyncCases, so a later query skips it. An exception before any case
        /// is added sets Cases to null, which the caller reports as an error; after that the cases
        /// already added, which stay marked in the database, are kept to be sent.
        /// </summary>
        public void FillCaseList()
        {
            // Runs on every fill, so a driver string that has just become valid is picked up. If
            // the test fails, the last good ConStr is used.
            this.SetConstr();

            if (this.ConnnectionStringIsEmpty() == false)
            {
                try
                {
                    long recordIndex = 1;
                    // Cases is replaced before anything can throw, so the catch below always finds
                    // a non-null object.
                    this.Cases = new CourtCases();

                    String strQuery = this.GetSQL();
                    // ExecuteReader returns null when it fails, and then the Read call throws into
                    // the catch below.
                    System.Data.IDataReader dr = this.ExecuteReader(strQuery);


                    while (dr.Read())
                    {
                        NetSyncTelvera.CourtCaseItem aItem = new CourtCaseItem
                        {
                            CaseID = Helper.nzInt(dr["CaseID"]),
                            CourtCaseNum = Helper.nzStr(dr["CivilCaseNum"]),
                            CourtNum = Helper.nzStr(dr["NetKey"]),
                            CaseNum = Helper.nzStr(dr["CaseNum"]),
                            CaseSubject = Helper.nzStr(dr["CaseSubject"]),
                            CaseCustomer = Helper.nzStr(dr["CaseCustName"])
                        };

                        // Texts are cut to 50 or 150 characters before the number is normalized,
                        // so ValidateAndFixNum sees at most the first 50 characters of the court
                        // number.
                        if (aItem.CourtCaseNum.Length > 0)
                        {
                            aItem.CourtCaseNum = aItem.CourtCaseNum.Substring(0, Math.Min(50, aItem.CourtCaseNum.Length));
                        }

                        if (aItem.CourtNum.Length > 0)
                        {
                            aItem.CourtNum = aItem.CourtNum.Substring(0, Math.Min(50, aItem.CourtNum.Length));
                        }

                        if (aItem.CaseNum.Length > 0)
                        {
                            aItem.CaseNum = aItem.CaseNum.Substring(0, Math.Min(50, aItem.CaseNum.Length));
                        }

                        if (aItem.CaseSubject.Length > 0)
                        {
                            aItem.CaseSubject = aItem.CaseSubject.Substring(0, Math.Min(150, aItem.CaseSubject.Length));
                        }

                        if (aItem.CaseCustomer.Length > 0)
                        {
                            aItem.CaseCustomer = aItem.CaseCustomer.Substring(0, Math.Min(150, aItem.CaseCustomer.Length));
                        }

                        int SueKind = Helper.nzInt(dr["SueKind"]);
                        if (SueKind == 34) //IF IT'S DRIVING CASE
                        {
                            aItem.IsDrivingCase = true;
                        }

                        // Sets CourtProcName and may rewrite CourtCaseNum; CourtProcName is never
                        // read from the row.
                        NetSyncTelvera.CourtNumLogic.ValidateAndFixNum(ref aItem);
                        this.Cases.Items.Add(aItem);

                        // The insert runs on Dc while the reader from ExecuteReader is still open
                        // on it. The item was added to Cases first, so if the insert throws, the
                        // catch keeps that unmarked item and the remaining rows are not read.
                        MarkCaseAsSelectedForUpload(Helper.nzInt(dr["CaseID"]));

                        recordIndex++;
                    } // while (dr.Read())

                    dr.Dispose();
                    dr = null;
                }
                catch (Exception)
                {
                    if (this.Cases.Items.Count == 0) { this.Cases = null; }
                }

                // This runs after both success and a caught exception, so the connection is
                // released either way. It is skipped only when no connection string is set.
                Disconnect();
            }
        }


        private Boolean SetConstr()
        {
            System.String strDbConStr_T;

            try
            {
                strDbConStr_T = this.tj.GetTelveraDriver();

                // ConnectionTest opens and closes a separate connection; ConStr changes only when
                // that succeeds.
                if (!this.ConnectionTest(strDbConStr_T))
                {
                    return false;
                }

                this.ConStr = strDbConStr_T;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void MarkCaseAsSelectedForUpload(int telveraCaseID)
        {
            StringBuilder sb = new StringBuilder();
            // The ID is an int, so only digits and an optional minus sign go into the SQL text. Dc
            // must be open here, which holds only between ExecuteReader and Disconnect.
            sb.AppendLine("INSERT INTO tblBankNetSyncCases(NetSyncCaseID) VALUES(" + telveraCaseID.ToString() + ")");
            string insertSql = sb.ToString();
            OleDbCommand myCmd = new OleDbCommand(insertSql, Dc);
            myCmd.ExecuteNonQuery();
            myCmd.Dispose();
        }

        private string GetSQL()
        {
            StringBuilder sb = new StringBuilder();
            // The LEFT JOIN keeps cases whose CourtName has no match in tblBankCourt; NetKey is
            // null for those rows.
            sb.AppendLine("SELECT tblCase.*, NetKey FROM tblCase LEFT JOIN tblBankCourt ON tblCase.CourtName = tblBankCourt.NetName");
            // Rows with an empty CivilCaseNum are never fetched, and cases already inserted by
            // MarkCaseAsSelectedForUpload are skipped.
            sb.AppendLine("WHERE LEN(CivilCaseNum)>0 AND tblCase.CaseID NOT IN(SELECT NetSyncCaseID FROM tblBankNetSyncCases)");
            if (!string.IsNullOrEmpty(this.Filter.UserName))
            {
                // Doubling each single quote keeps the name inside one SQL string literal: a'b
                // becomes a''b.
                string UserName = this.Filter.UserName.Replace("'", "''");
                sb.AppendLine(string.Format("AND (CaseOwner='{0}' OR CaseOwnerMaster='{1}')", UserName, UserName));
            }
            if (this.Filter.OnlyOpenCases)
            {
                // CaseStatus IS NULL is needed because the inequality alone is not true for NULL,
                // which would drop cases that have no status.
                sb.AppendLine("AND (CaseStatus IS NULL OR CaseStatus<>'סגור')");
            }
            return sb.ToString();
        }


        private Boolean ConnectionTest(String ConnectinoString)
        {
            try
            {
                this.Dc = new Stubs.OleDb.OleDbConnection(ConnectinoString);
                this.Dc.Open();
                this.Dc.Close();
                // On success Dc is left null. If Open throws, Dc keeps the unopened connection
                // until the next Connect or Disconnect disposes of it.
                this.Dc = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Connect()
        {
            // Releases any previous connection first, so Dc holds at most one connection.
            this.Disconnect();
            this.Dc = new Stubs.OleDb.OleDbConnection(this.ConStr);
            this.Dc.Open();
        }

        private void Disconnect()
        {
            if (this.Dc != null)
            {
                // Close is called only for a connection that is not already closed. Dispose runs
                // either way, and Dc becomes null, so a second call does nothing.
                if (this.Dc.State != System.Data.ConnectionState.Closed)
                    this.Dc.Close();

                this.Dc.Dispose();
                this.Dc = null;
            }
        }

        private Object ExistItemInCasesList(NetSyncTelvera.CourtCases CasesList, NetSyncTelvera.CourtCaseItem Item)
        {
            // Uses the overloaded ==, so it finds an item with equal property values, not only the
            // same object. The bool result is returned boxed as Object.
            foreach (NetSyncTelvera.CourtCaseItem x in CasesList.Items)
            {
                if (x == Item)
                    return true;
            }

            return false;
        }

        internal Boolean ConnnectionStringIsEmpty()
        {
            // ConStr is set only after a successful ConnectionTest, so true means no driver string
            // has passed the test yet.
            if (this.ConStr.Length == 0)
                return true;

            return false;
        }

        internal System.Data.IDataReader ExecuteReader(String sqlstr)
        {
            try
            {
                // The returned reader reads through Dc, which stays open, so the caller must
                // finish reading before calling Disconnect. Any exception, including one from
                // Connect, is written to the console and null is returned.
                this.Connect();
                Stubs.OleDb.OleDbCommand myCmd = new Stubs.OleDb.OleDbCommand(sqlstr, this.Dc);
                Stubs.OleDb.OleDbDataReader myReader = myCmd.ExecuteReader();
                myCmd.Dispose();
                return myReader;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }

        internal System.Data.IDataReader ExecuteReaderByTable(String sqlstr)
        {
            // Loads the whole result into a DataSet and returns a reader over the first table held
            // in memory, so reading does not use the connection, although Connect leaves Dc open.
            // Unlike ExecuteReader, this method does not catch exceptions.
            this.Connect();
            Stubs.OleDb.OleDbDataAdapter myAdapter = new Stubs.OleDb.OleDbDataAdapter(sqlstr, this.Dc);
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            myAdapter.Fill(myDataSet);
            this.DbRowCount = myDataSet.Tables[0].Rows.Count;
            System.Data.IDataReader myReader = myDataSet.Tables[0].CreateDataReader();
            myDataSet.Dispose();
            myAdapter.Dispose();
            myDataSet = null;
            myAdapter = null;
            return myReader;
        }

        ////////////////////////////////////    CONNECT TO NETSYNC DB  END    /////////////////////////////////////////////
        ////////////////////////////////////    CONNECT TO NETSYNC DB  END    /////////////////////////////////////////////
        ////////////////////////////////////    CONNECT TO NETSYNC DB  END    /////////////////////////////////////////////

    }



}
