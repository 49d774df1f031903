/*
 * Reads the active rows of rt_FinancialInterestType into FinancialInterestType objects through a
 * DataAccess owned by the instance. The connectDB constructor creates the connection,
 * GetFinancialInterestTypeList uses it, and Dispose releases it. ReaderToObject maps each row.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class FinancialInterestType : IDisposable
    {
        private DataAccess db;

        public int RowKey { get; set; }
        public string VALUE { get; set; }

        public FinancialInterestType() { }

        public FinancialInterestType(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        /// <summary>
        /// Get list of FinancialInterestType  table
        /// </summary>
        public List<FinancialInterestType> GetFinancialInterestTypeList()
        {
            List<FinancialInterestType> cs = new List<FinancialInterestType>();

            // Only rows whose IsNotActive equals 0 are returned, ordered by InterestTypeID.
            // Nothing catches an exception here, so failures propagate.
            IDataReader dr =
                db.ExecuteReader(
                    string.Format("SELECT InterestTypeID,InterestTypeDesc FROM rt_FinancialInterestType WHERE IsNotActive = 0 ORDER BY InterestTypeID")
                    , 0);

            while (dr.Read())
            {
                cs.Add(ReaderToObject(dr));
            }

            dr.Dispose();
            dr = null;

            return cs;
        }

        /// <summary>
        /// The table's InterestTypeID and InterestTypeDesc columns are stored in RowKey and VALUE,
        /// the same property names the other lookup classes use.
        /// </summary>
        private FinancialInterestType ReaderToObject(IDataReader dr)
        {
            return new FinancialInterestType(false)
            {
                RowKey = Helper.nzInt(dr["InterestTypeID"]),
                VALUE = Helper.nzStr(dr["InterestTypeDesc"]),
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
