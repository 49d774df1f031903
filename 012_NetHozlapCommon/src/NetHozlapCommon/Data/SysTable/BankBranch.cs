using System;
using System.Data;
using System.Collections.Generic;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Same loader/row split as Bank. BankBranchId and BranchName are the row fields, and db is set
    /// only when the instance is built with connectDB true.
    /// </summary>
    public class BankBranch : IDisposable
    {
        DataAccess db;

        /// <summary>
        ///  קוד סניף
        /// </summary>
        public Int32 BankBranchId { get; set; }

        /// <summary>
        ///  שם סניף
        /// </summary>
        public String BranchName { get; set; }
        
        /// <summary>
        /// Construct. Does not connect to DB
        /// </summary>
        public BankBranch()

        {
        }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="connectDB">conenct to DB</param>
        public BankBranch(Boolean connectDB)
        {
            if (connectDB)
                InitDataAccess();

        }

        /// <summary>
        /// Get sys data about " BankBranch " list from system table dt_BankBranch
        /// </summary>
        /// <returns> list of sys data about " BankBranch "  </returns>
        public List<BankBranch> GetBankBranchList(Int32 bankID)
        {
            List<BankBranch> list = new List<BankBranch>();

            // bankID is formatted straight into the SQL text, so for bankID 12 the clause reads
            // WHERE BankId=12. The selected column names must match the names ReaderToObject
            // reads.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT BankBranchId,BranchName "
            + "FROM dt_BankBranch "
            + "WHERE BankId={0} "
            + "ORDER BY BankBranchId",bankID), 0);
            // A bank with no branches gives an empty list, not null.
            while (dr.Read())
            {
                list.Add(ReaderToObject(dr));
            }
            dr.Dispose(); dr = null;

            return list;
        }

        private BankBranch ReaderToObject(IDataReader dr)
        {
            BankBranch BankBranch = new BankBranch(false);
            BankBranch.BankBranchId = Helper.nzInt(dr["BankBranchId"]);
            BankBranch.BranchName = Helper.nzStr(dr["BranchName"]);

            return BankBranch;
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
                // Clearing db makes repeated Dispose calls harmless.
                db = null;
            }
        }
    }
}
