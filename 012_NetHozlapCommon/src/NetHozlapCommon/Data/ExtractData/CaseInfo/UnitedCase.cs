/*
 * Resolves union cases through ItemsCase for one license. One method finds the united case number
 * for an individual case, and the other lists the individual cases under a united number. Both
 * catch every exception and return an empty result instead.
 */
using System;
using NetHozlapCommon.Shared;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class UnitedCase
    {
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string GetUnitedCase(string hozlapCaseNum, string licId)
        {
            try
            {
                using (DataAccess db = new DataAccess())
                {
                    // ExecuteScalar returns the value from the first matching row. If several rows
                    // match the case, the others are ignored.
                    return db.ExecuteScalar(string.Format(@"SELECT CaseUnitedNum FROM ItemsCase WHERE CaseNumber='{0}' AND LicenseNumber='{1}'", EscapeSql(hozlapCaseNum), EscapeSql(licId)), DataAccess.HOZLAPI_CTR);
                }
            }
            catch (Exception)
            {
                // Failure also yields an empty string, the same value a caller might read as "no
                // union".
                return string.Empty;
            }

        }
        public List<string> GetIndividualCasesByUnitedNum(string unitedCase, string licId)
        {
            try
            {
                using (DataAccess db = new DataAccess())
                {
                    // Reads one CaseNumber per matching row. The reader is closed before the
                    // DataAccess is disposed.
                    var reader = db.ExecuteReader(@"SELECT CaseNumber FROM ItemsCase WHERE CaseUnitedNum='" + EscapeSql(unitedCase) + "' AND LicenseNumber='" + EscapeSql(licId) + "'", DataAccess.HOZLAPI_CTR);
                    List<string> individualCases = new List<string>();
                    while (reader.Read())
                    {
                        individualCases.Add(Helper.nzStr(reader["CaseNumber"]));
                    }
                    reader.Close();
                    reader = null;
                    return individualCases;
                }
            }
            catch (Exception)
            {

                return new List<string>();
            }

        }


    }
}
