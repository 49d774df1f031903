using System;
using System.Data;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Same shape as CaseCourtNewType, differing only in reading rt_CaseCourtOldType. Keep changes
    /// to the two in step.
    /// </summary>
    public class CaseCourtOldType : IDisposable
    {
        DataAccess db;
        /// <summary>
        ///  ערך
        /// </summary>
        public Int32 RowKey { get; set; }

        /// <summary>
        ///  סוג תיק בתי משפט
        /// </summary>
        public String VALUE { get; set; }


        /// <summary>
        /// Construct. Does not connect to DB
        /// </summary>
        public CaseCourtOldType()
        {
        }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="connectDB">conenct to DB</param>
        public CaseCourtOldType(Boolean connectDB)
        {
            if (connectDB)
                InitDataAccess();

        }

        /// <summary>
        /// Get sys data about " CaseCourtOldType " list from system table rt_CaseCourtOldType
        /// </summary>
        /// <returns> list of sys data about " CaseCourtOldType "  </returns>
        public List<CaseCourtOldType> GetCaseCourtOldTypeList()
        {
            List<CaseCourtOldType> list = new List<CaseCourtOldType>();

            // The table must expose RowKey and VALUE by those names. db is null unless connectDB
            // was true, and an empty table yields an empty list.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM rt_CaseCourtOldType ORDER BY RowKey"), 0);
            while (dr.Read())
            {
                list.Add(ReaderToObject(dr));
            }
            dr.Dispose(); dr = null;

            return list;
        }

        private CaseCourtOldType ReaderToObject(IDataReader dr)
        {
            // Passing false keeps row objects from holding a DataAccess.
            CaseCourtOldType CaseCourtOldType = new CaseCourtOldType(false);
            CaseCourtOldType.RowKey = Helper.nzInt(dr["RowKey"]);
            CaseCourtOldType.VALUE = Helper.nzStr(dr["VALUE"]);

            return CaseCourtOldType;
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
                // Nulling db makes a second Dispose a no-op.
                db = null;
            }
        }
    }
}
