using System;
using System.Data;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Row and loader in one type, as with Bank. Only an instance built with connectDB true holds a
    /// DataAccess, and only that instance can load the list.
    /// </summary>
    public class CaseCourtNewType : IDisposable
    {
        DataAccess db;
        /// <summary>
        ///  ערך
        /// </summary>
        public Int32 RowKey { get; set; }

        /// <summary>
        ///  סוג תיק בתי המשפט
        /// </summary>
        public String VALUE { get; set; }


        /// <summary>
        /// Construct. Does not connect to DB
        /// </summary>
        public CaseCourtNewType()
        {
        }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="connectDB">conenct to DB</param>
        public CaseCourtNewType(Boolean connectDB)
        {
            if (connectDB)
                InitDataAccess();

        }

        /// <summary>
        /// Get sys data about " CaseCourtNewType " list from system table rt_CaseCourtNewType
        /// </summary>
        /// <returns> list of sys data about " CaseCourtNewType "  </returns>
        public List<CaseCourtNewType> GetCaseCourtNewTypeList()
        {
            List<CaseCourtNewType> list = new List<CaseCourtNewType>();

            // rt_CaseCourtNewType must have columns named RowKey and VALUE, because ReaderToObject
            // looks them up by name. Ordering by RowKey returns the list in code order.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM rt_CaseCourtNewType ORDER BY RowKey"), 0);
            while (dr.Read())
            {
                list.Add(ReaderToObject(dr));
            }
            dr.Dispose(); dr = null;

            return list;
        }

        private CaseCourtNewType ReaderToObject(IDataReader dr)
        {
            // Passing false keeps each row object from creating its own DataAccess.
            CaseCourtNewType CaseCourtNewType = new CaseCourtNewType(false);
            CaseCourtNewType.RowKey = Helper.nzInt(dr["RowKey"]);
            CaseCourtNewType.VALUE = Helper.nzStr(dr["VALUE"]);

            return CaseCourtNewType;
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
                // Nulling db lets Dispose run again without releasing twice.
                db = null;
            }
        }
    }
}
