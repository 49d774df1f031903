/*
 * Looks up an organization unit's name in dt_OrganizationUnit through a DataAccess owned by the
 * instance, and also carries a static map from unit keys to office names. The connectDB
 * constructor creates the connection that GetUnitName needs, and Dispose releases it. The static
 * Units map works without any connection.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class OrganizationUnit : IDisposable
    {
        private DataAccess db;

        public int RowKey { get; set; }
        public string VALUE { get; set; }
        private string licenseNumber = string.Empty;

        public OrganizationUnit() { }

        public OrganizationUnit(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        #region  BLL

        /// <summary>
        /// Get unit office name
        /// </summary>
        public string GetUnitName(int unitId)
        {
            // A scratch instance collects the VALUE column. It is built without a connection, so
            // it needs no disposing.
            OrganizationUnit _organizationUnit = new OrganizationUnit(false);

            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT VALUE FROM dt_OrganizationUnit"
                                              + @" WHERE RowKey ={0} ", unitId), 0);

            // If several rows match, the last one read wins. If none match, VALUE is never set and
            // the method returns null.
            while (dr.Read())
            {
                _organizationUnit.VALUE = Helper.nzStr(dr["VALUE"]);
            }

            dr.Dispose(); dr = null;
            return _organizationUnit.VALUE;
        }

        #endregion

        private void InitDataAccess()
        {
            if (db != null)
            {
                return;
            }

            db = new DataAccess();
        }

        public void Dispose()
        {
            if (db == null)
            {
                return;
            }

            db.Dispose();
            db = null;
        }

        #region Rearrangement to enum

        /// <summary>
        /// The keys are not contiguous: 4, 19 and 27 to 33 are among the missing keys, so a lookup
        /// should use TryGetValue or ContainsKey instead of assuming a continuous range.
        /// </summary>
        public static Dictionary<int, string> Units =
            new Dictionary<int, string> {
                 {1, "לשכת תל אביב"},
            {2, "לשכת חיפה"},
            {3, "לשכת ירושלים"},
            { 5, "לשכת טבריה"},
            {6, "לשכת צפת"},
            { 7, "לשכת קרית שמונה"},
            {8, "לשכת עכו"},
            {9, "לשכת עפולה"},
            {10, "לשכת נצרת"},
            {11, "לשכת בית שאן"},
            {12, "לשכת חדרה"},
            {13, "לשכת קריות"},
            {14, "לשכת באר שבע"},
            {15, "לשכת קרית גת"},
            {16, "לשכת נתניה"},
            {17, "לשכת כפר סבא"},
            {18, "לשכת ראשון לציון"},
            {20, "לשכת פתח תקוה"},
            {21, "לשכת רחובות"},
            {22, "לשכת אשקלון"},
            {23, "לשכת אילת"},
            {24, "לשכת דימונה"},
            {25, "לשכת אשדוד"},
            {26, "לשכת הרצליה"},
            {34, "לשכת רמלה"},
            {81, "לשכת מסלול מזונות תל-אביב"},
            {82, "לשכת מסלול מזונות חיפה"},
            {83, "לשכת מסלול מזונות ירושלים"},
            { 84, "לשכת מסלול מזונות באר שבע"},
            { 85, "לשכת מסלול מזונות מחוז "},
            { 86, "לשכת מסלול מזונות ראשון לציון"},
            { 96, "לשכת מסלול מקוצר"}
        };

        #endregion

    }
}
