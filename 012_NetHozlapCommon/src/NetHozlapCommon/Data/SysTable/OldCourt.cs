/*
 * Loads every row of rt_OldCourt, ordered by RowKey, into OldCourt objects that hold only RowKey
 * and VALUE. The instance's DataAccess is created when the constructor gets connectDB true and is
 * released by Dispose, and GetOldCourtList needs it to be set.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class OldCourt : IDisposable
    {
        private DataAccess db;

        public int RowKey { get; set; }
        public string VALUE { get; set; }

        public OldCourt() { }

        public OldCourt(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        /// <summary>
        /// Get list of OldCourt table
        /// </summary>
        public List<OldCourt> GetOldCourtList()
        {
            List<OldCourt> cs = new List<OldCourt>();

            // A failure in the query or during reading propagates, since nothing catches it here.
            IDataReader dr = db.ExecuteReader(
                string.Format("SELECT * FROM rt_OldCourt" +
                              " ORDER BY RowKey"), 0);

            while (dr.Read())
            {
                cs.Add(ReaderToObject(dr));
            }

            dr.Dispose();
            dr = null;

            return cs;
        }

        /// <summary>
        /// Each row object is built with connectDB false, so it carries no connection and its
        /// Dispose returns at once.
        /// </summary>
        private OldCourt ReaderToObject(IDataReader dr)
        {
            return new OldCourt(false)
                   {
                       RowKey = Helper.nzInt(dr["RowKey"]),
                       VALUE = Helper.nzStr(dr["VALUE"]),
                   };
        }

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
    }
}
