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
    public class DebtorCloseReason : IDisposable
    {
        /// <summary>
        /// מחלקת גישה לדאטה בייס
        /// </summary>
        private DataAccess db;

        /// <summary>
        /// מזהה סיבת סגירת חייב
        /// </summary>
        public int DebtorCloseReasonID { get; set; }

        /// <summary>
        /// תאור סיבת סגירת חייב
        /// </summary>
        public string DebtorCloseReasonDesc { get; set; }

        /// <summary>
        /// בנאי
        /// </summary>
        public DebtorCloseReason()
        {
        }

        /// <summary>
        /// The DataAccess is created only when connectDB is true. Without it, GetDebtorCloseReason
        /// fails inside its try block and returns an empty list.
        /// </summary>
        public DebtorCloseReason(bool connectDB)
        {
            if (connectDB)
            {
                this.InitDataAccess();
            }
        }

        /// <summary>
        /// מביא את כל סיבות סגירת חייב
        /// </summary>
        public List<DebtorCloseReason> GetDebtorCloseReason()
        {
            try
            {
                List<DebtorCloseReason> list = new List<DebtorCloseReason>();

                // Only rows with IsActive=1 are returned. The columns are read by name in
                // ReaderToObject.
                DbDataReader dr = this.db.ExecuteReader(@"SELECT *
                                          FROM rt_DebtorCloseReason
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
                // Any exception, from opening the query to reading a column, produces an empty
                // list. An empty result therefore does not prove the table has no active rows.
                return new List<DebtorCloseReason>();
            }
        }

        /// <summary>
        /// ממיר רידר ואובייקט
        /// </summary>
        /// <param name="dr">רידר</param>
        /// <returns>אובייקט (סיבת סגירת חייב)</returns>
        private DebtorCloseReason ReaderToObject(IDataReader dr)
        {
            // The returned items have no connection and serve as plain data.
            return new DebtorCloseReason
            {
                DebtorCloseReasonID = Helper.nzInt(dr["DebtorCloseReasonID"]),
                DebtorCloseReasonDesc = Helper.nzStr(dr["DebtorCloseReasonDesc"]),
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
            // Calling this more than once, or on an instance built without a connection, has no
            // effect.
            if (this.db == null)
            {
                return;
            }

            this.db.Dispose();
            this.db = null;
        }
    }
}
