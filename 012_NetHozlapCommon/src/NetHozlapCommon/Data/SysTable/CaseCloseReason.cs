using System;
using System.Collections.Generic;

using NetHozlapCommon.Shared;
using System.Data.Common;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// סיבת סגירה
    /// </summary>
    public class CaseCloseReason : IDisposable
    {
        /// <summary>
        /// מחלקת גישה לדאטה בייס
        /// </summary>
        private DataAccess db;

        /// <summary>
        /// מזהה סיבת סגירת תיק
        /// </summary>
        public int CaseCloseReasonID { get; set; }

        /// <summary>
        /// תאור סיבת סגירת תיק
        /// </summary>
        public string CaseCloseReasonDesc { get; set; }

        /// <summary>
        /// בנאי
        /// </summary>
        public CaseCloseReason()
        {
        }

        /// <summary>
        /// Only connectDB true creates the DataAccess. With the parameterless constructor db stays
        /// null, and GetCaseCloseReason then returns an empty list.
        /// </summary>
        public CaseCloseReason(bool connectDB)
        {
            if (connectDB)
            {
                this.InitDataAccess();
            }
        }

        /// <summary>
        /// מביא את כל סיבות סגירת תיק
        /// </summary>
        public List<CaseCloseReason> GetCaseCloseReason()
        {
            try
            {
                List<CaseCloseReason> list = new List<CaseCloseReason>();

                // Inactive reasons are filtered out in SQL. ReaderToObject reads the columns by
                // name, so renaming them in the table breaks every read.
                DbDataReader dr = this.db.ExecuteReader(@"SELECT *
                                          FROM rt_CaseCloseReason
                                          WHERE IsActive=1", 0);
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
                // A connection or read failure returns an empty list, which looks the same as a
                // table with no active rows.
                return new List<CaseCloseReason>();
            }
        }

        /// <summary>
        /// ממיר רידר ואובייקט
        /// </summary>
        /// <param name="dr">רידר</param>
        /// <returns>אובייקט (סיבת סגירת תיק)</returns>
        private CaseCloseReason ReaderToObject(IDataReader dr)
        {
            // Items built here carry no connection; they only hold the ID and description.
            return new CaseCloseReason
            {
                CaseCloseReasonID = Helper.nzInt(dr["CaseCloseReasonID"]),
                CaseCloseReasonDesc = Helper.nzStr(dr["CaseCloseReasonDesc"]),
            };
        }

        /// <summary>
        /// אתחול גישה לדאטה בייס
        /// </summary>
        private void InitDataAccess()
        {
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
            // Repeated calls, or calls on an instance that was never connected, do nothing.
            if (this.db == null)
            {
                return;
            }

            this.db.Dispose();
            this.db = null;
        }
    }
}
