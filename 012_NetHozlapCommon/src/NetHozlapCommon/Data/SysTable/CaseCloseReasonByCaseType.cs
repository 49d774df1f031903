/*
 * Loads the active case-close reasons allowed for one case type and turns each row into an
 * instance of this same class, with RowKey holding the reason ID and VALUE its description. Only
 * an instance built with connectDB true gets a DataAccess. Instances from the parameterless
 * constructor hold none, which suits the result rows made by ReaderToObject. Dispose releases the
 * DataAccess and can be called more than once.
 */
using NetHozlapCommon.Shared;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// סיבת סגירה לפי סוג תיק
    /// </summary>
    public class CaseCloseReasonByCaseType : IDisposable
    {
        /// <summary>
        /// מחלקת גישה לדאטה בייס
        /// </summary>
        private DataAccess db;

        /// <summary>
        /// מספר סיבת סגירת תיק
        /// </summary>
        public int RowKey { get; set; }

        /// <summary>
        /// טקסט סיבת סגירת תיק
        /// </summary>
        public string VALUE { get; set; }

        /// <summary>
        /// בנאי
        /// </summary>
        public CaseCloseReasonByCaseType()
        {
        }

        public CaseCloseReasonByCaseType(bool connectDB)
        {
            if (connectDB)
            {
                this.InitDataAccess();
            }
        }

        /// <summary>
        /// מביא את כל סיבות סגירת תיק
        /// </summary>
        public List<CaseCloseReasonByCaseType> GetCaseCloseReasonByCaseType(int caseTypeID)
        {
            try
            {
                List<CaseCloseReasonByCaseType> list = new List<CaseCloseReasonByCaseType>();


                // The join keeps only reasons linked to caseTypeID through the mapping table,
                // whose VALUE column holds the case type and RowKey the reason ID, and it returns
                // rt_CaseCloseReason columns only. For example, caseTypeID 5 produces VALUE=5 in
                // the filter.
                DbDataReader dr = this.db.ExecuteReader(string.Format(@"SELECT rt_CaseCloseReason.*
                                          FROM rt_CaseCloseReasonByCaseType
                                          INNER JOIN rt_CaseCloseReason on rt_CaseCloseReason.CaseCloseReasonID = rt_CaseCloseReasonByCaseType.RowKey
                                          WHERE rt_CaseCloseReasonByCaseType.VALUE={0} AND rt_CaseCloseReason.IsActive=1", caseTypeID), 0);
                while (dr.Read())
                {
                    list.Add(ReaderToObject(dr));
                }

                dr.Dispose();
                dr = null;

                return list;
            }
            catch (Exception ex)
            {
                // Any failure returns an empty list, so an error looks the same as a case type
                // with no reasons. This includes a null db on an instance built without a
                // connection.
                return new List<CaseCloseReasonByCaseType>();
            }
        }

        /// <summary>
        /// ממיר רידר ואובייקט
        /// </summary>
        /// <param name="dr">רידר</param>
        /// <returns>אובייקט</returns>
        private CaseCloseReasonByCaseType ReaderToObject(IDataReader dr)
        {
            // The columns read here come from rt_CaseCloseReason, so its ID and description are
            // mapped into RowKey and VALUE.
            return new CaseCloseReasonByCaseType
            {
                RowKey = Helper.nzInt(dr["CaseCloseReasonID"]),
                VALUE = Helper.nzStr(dr["CaseCloseReasonDesc"]),
            };
        }

        /// <summary>
        /// אתחול גישה לדאטה בייס
        /// </summary>
        private void InitDataAccess()
        {
            // The guard stops a second call from replacing a DataAccess that already exists.
            if (this.db != null)
            {
                return;
            }

            this.db = new DataAccess();
        }

        /// <summary>
        /// פינוי זכרון
        /// </summary>
        public void Dispose()
        {
            if (this.db == null)
            {
                return;
            }

            this.db.Dispose();
            // Clearing the field makes a repeated Dispose return early at the null check above.
            this.db = null;
        }
    }
}
