using System;
using System.Data;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Each instance is either a row (RowKey, VALUE) or a loader that holds a DataAccess. Dispose
    /// releases only the loader's DataAccess.
    /// </summary>
    public class Bank : IDisposable
    {
        DataAccess db;
        /// <summary>
        ///  - קוד בנק
        /// </summary>
        public Int32 RowKey { get; set; }

        /// <summary>
        ///  - שם בנק
        /// </summary>
        public String VALUE { get; set; }


        /// <summary>
        /// Construct. Does not connect to DB
        /// </summary>
        public Bank()
        {
        }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="connectDB">conenct to DB</param>
        public Bank(Boolean connectDB)
        {
            if (connectDB)
                InitDataAccess();

        }

        /// <summary>
        /// Get sys data about " Bank " list from system table dt_Bank
        /// </summary>
        /// <returns> list of sys data about " Bank "  </returns>
        public List<Bank> GetBankList()
        {
            List<Bank> list = new List<Bank>();

            // The instance must be built with connectDB true, or db is null here. SELECT * is
            // used, but only RowKey and VALUE are read, by name.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM dt_Bank ORDER BY RowKey"),0);
            while (dr.Read())
            {
                list.Add(ReaderToObject(dr));
            }
            dr.Dispose(); dr = null;

            return list;
        }

        private Bank ReaderToObject(IDataReader dr)
        {
            // Passing false means building the list opens no extra DataAccess per row.
            Bank Bank = new Bank(false);
            Bank.RowKey = Helper.nzInt(dr["RowKey"]);
            Bank.VALUE = Helper.nzStr(dr["VALUE"]);

            return Bank;
        }
        private void InitDataAccess()
        {
            if (db == null)
            {
                db = new DataAccess();
            }
        }
         public void Dispose()
        {
            if (db != null)
            {
                db.Dispose();
                // Clearing db makes a second Dispose call do nothing.
                db = null;
            }
        }
    }
}
