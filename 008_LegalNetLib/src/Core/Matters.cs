/*
 * Produces comma-separated lists of case IDs: the newest cases, the cases the current user acted
 * on last, the user's favourites, and a free-text search. Each list method returns "0" instead of
 * an empty string when nothing is found. The static methods open their own connection, while the
 * search uses the DataAccess passed to the constructor, which stays with the caller.
 */
using System.Collections.Generic;
using LegalNetLib.Data;
using LegalNetLib.Shared;
using System.Data;
using System.Linq;

namespace LegalNetLib.Core
{
    public class Matters
    {

        DataAccess dbInstance;

        public Matters(DataAccess _db)
        {
            dbInstance = _db;
        }

        /// <summary>
        /// Reads one case number with a short-lived connection.
        /// </summary>
        public static string GetCaseNum(int caseID)
        {
            using (DataAccess db = new DataAccess())
            {
                return Helper.nzStr(db.ExecuteScalar(string.Format("SELECT CaseNum FROM tblCase WHERE CaseID={0}", caseID)));
            }
        }

        /// <summary>
        /// Returns the ten cases opened last by CaseOpenDate, skipping case numbers '0' and '00'.
        /// </summary>
        public static string GetCaseNewlyAddedCaseIdList()
        {
            List<string> caseIdList = new List<string>();
            using (DataAccess db = new DataAccess())
            {
                IDataReader cmd = db.ExecuteReader("SELECT TOP 10 CaseID FROM tblCase WHERE CaseNum NOT IN('0','00') ORDER BY CaseOpenDate DESC");
                while (cmd.Read())
                {
                    caseIdList.Add(Helper.nzStr(cmd[0]));
                }
                cmd.Dispose();
                if (caseIdList.Count == 0) { return "0"; }
                return string.Join(",", caseIdList);
            }
        }

        /// <summary>
        /// Returns twelve cases ranked by their latest act date among acts entered by the current
        /// user, excluding case IDs 1 and 2. A case with acts on two dates ranks by the later date.
        /// </summary>
        public static string GetCaseRecentCaseIdList()
        {
            string CurrentUserName = RegData.CurrentUserName;
            
            List<string> caseIdList = new List<string>();
            using (DataAccess db = new DataAccess())
            {
                IDataReader cmd = db.ExecuteReader(string.Format(@"
                    SELECT TOP 12 tblCaseAct.CaseID, Max(tblCaseAct.ActDate) AS MaxOfActDate 
                    From tblCaseAct 
                    WHERE CaseID NOT IN(1,2) AND tblCaseAct.InputUser=N'{0}'
                    GROUP BY tblCaseAct.CaseID 
                    ORDER BY Max(tblCaseAct.ActDate) DESC
                ", CurrentUserName.Replace("'", "''")));
                while (cmd.Read())
                {
                    caseIdList.Add(Helper.nzStr(cmd[0]));
                }
                cmd.Dispose();
                if (caseIdList.Count == 0) { return "0"; }
                return string.Join(",", caseIdList);
            }
        }

        /// <summary>
        /// Returns every favourite case of the current user, in the order the database returns
        /// them.
        /// </summary>
        public static string GetCaseFavoritesCaseIdList()
        {
            List<string> caseIdList = new List<string>();
            using (DataAccess db = new DataAccess())
            {
                IDataReader cmd = db.ExecuteReader(string.Format("SELECT CaseID FROM tblCaseFavorites WHERE UserName=N'{0}'", RegData.CurrentUserName.Replace("'", "''")));
                while (cmd.Read())
                {
                    caseIdList.Add(Helper.nzStr(cmd[0]));
                }
                cmd.Dispose();
                if (caseIdList.Count == 0) { return "0"; }
                return string.Join(",", caseIdList);
            }
        }

        /// <summary>
        /// Searches Matters table matching query criteria against CaseNum, InsureNum, 
        /// CivilCaseNum, CaseSubject, CaseCustName AND CaseNotes.
        /// </summary>
        public string GetCaseSearchCaseIdList(string q, bool matchExact = false, bool parentMattersOnly = false)
        {
            // Results of both queries below are appended here with no de-duplication, so a case
            // can appear twice.
            List<string> caseIdList = new List<string>();

            // Every space-separated token must match (AND), and within a token any of six columns
            // may match (OR). For q "lease 12" the WHERE clause is (…lease…) AND (…12…). Two
            // spaces in a row give an empty token.
            List<string> tokensWithSpaceAsSeparator = new List<string>(q.Split(' '));
            List<string> whereClusterANDList = new List<string>();
            foreach (string token in tokensWithSpaceAsSeparator)
            {
                List<string> whereClusterORList = new List<string>();

                // Case, insurance and civil case numbers are always compared exactly; only the
                // three text columns switch between exact and substring match.
                whereClusterORList.Add(string.Format("CaseNum = N'{0}'", token.Replace("'", "''")));
                whereClusterORList.Add(string.Format("InsureNum = N'{0}'", token.Replace("'", "''")));
                whereClusterORList.Add(string.Format("CivilCaseNum = N'{0}'", token.Replace("'", "''")));
                if (matchExact)
                {
                    whereClusterORList.Add(string.Format("CaseCustName = N'{0}'", token.Replace("'", "''")));
                    whereClusterORList.Add(string.Format("CaseSubject = N'{0}'", token.Replace("'", "''")));
                    whereClusterORList.Add(string.Format("CaseNotes = N'{0}'", token.Replace("'", "''")));
                }
                else
                {
                    whereClusterORList.Add(string.Format("CaseCustName LIKE N'%{0}%'", token.Replace("'", "''")));
                    whereClusterORList.Add(string.Format("CaseSubject LIKE N'%{0}%'", token.Replace("'", "''")));
                    whereClusterORList.Add(string.Format("CaseNotes LIKE N'%{0}%'", token.Replace("'", "''")));
                }
                string whereCluster = string.Format("({0})", string.Join(" OR ", whereClusterORList));
                whereClusterANDList.Add(whereCluster);
            }

            string whereExpression = string.Join(" AND ", whereClusterANDList);
            IDataReader cmd = dbInstance.ExecuteReader(string.Format("SELECT CaseID FROM tblCase WHERE {0}", whereExpression));
            while (cmd.Read())
            {
                caseIdList.Add(Helper.nzStr(cmd[0]));
            }
            cmd.Dispose();
            // Second pass: up to six cases whose number starts with the whole query string, spaces
            // included.
            cmd = dbInstance.ExecuteReader(string.Format("SELECT TOP 6 CaseID FROM tblCase WHERE CaseNum LIKE N'{0}%'", q.Replace("'", "''")));
            while (cmd.Read())
            {
                caseIdList.Add(Helper.nzStr(cmd[0]));
            }
            cmd.Dispose();
            if (caseIdList.Count == 0) { return "0"; }
            return string.Join(",", caseIdList);
        }

    }
}
