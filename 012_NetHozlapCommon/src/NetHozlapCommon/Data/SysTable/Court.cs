/*
 * Loads every row of rt_Court, ordered by RowKey, into a list of Court objects that each hold only
 * RowKey and VALUE. The connectDB constructor creates the DataAccess connection and Dispose
 * releases it, so GetCourtList needs an instance built with connectDB true.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class Court : IDisposable
    {
        private DataAccess db;

        public int RowKey { get; set; }
        public string VALUE { get; set; }

        public Court() { }

        public Court(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        /// <summary>
        /// Get list of Court table
        /// </summary>
        public List<Court> GetCourtList()
        {
            List<Court> cs = new List<Court>();

            // Unlike the City list, this method has no catch, so a failure in the query or the
            // read propagates to the caller.
            IDataReader dr = db.ExecuteReader(
                string.Format("SELECT * FROM rt_Court" +
                              " ORDER BY RowKey"), 0);

            while (dr.Read())
            {
                cs.Add(ReaderToObject(dr));
            }

            dr.Dispose();
            dr = null;

            return cs;
        }

        private Court ReaderToObject(IDataReader dr)
        {
            // Rows are built with connectDB false, so they hold no connection and their Dispose
            // returns at once.
            return new Court(false)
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
