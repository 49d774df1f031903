/*
 * Loads pairings of information source and entity type by joining the link table to the source
 * table for its name and to the entity type table for its text, keeping only active sources. The
 * loading instance must be built with connectDB true; each returned row object holds no
 * connection, and Dispose releases the loader's DataAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data.SysTable
{
    public class InfoTypeToInfoSource:IDisposable
    {
        /// <summary>
        /// Null unless the constructor was asked to connect; GetInfoTypeToInfoSource needs it set.
        /// </summary>
        private DataAccess db;

        public int InfoSourceID { get; set; }
        public int InfoEntityTypeID { get; set; }

        public string InfoSourseDesc { get; set; }
        public string EntityType { get; set; }

        public InfoTypeToInfoSource() { }

        public InfoTypeToInfoSource(bool connectDB)
        {
            if (connectDB)
                InitDataAccess();

        }

        public List<InfoTypeToInfoSource> GetInfoTypeToInfoSource()
        {
            List<InfoTypeToInfoSource> list = new List<InfoTypeToInfoSource>();
            // TOP 1000 caps the list at a thousand rows, and with no ORDER BY which rows fall past
            // the cap is not fixed.
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT TOP 1000 tkeyvalue.InfoSourceID, tkeyvalue.InfoEntityType, tkey.InformationSourceName, tvalue.VALUE
                                                                          FROM rt_InfoTypeToInfoSource tkeyvalue
                                                                          INNER JOIN rt_InformationSource tkey ON tkeyvalue.InfoSourceID=tkey.InformationSourceID
                                                                          INNER JOIN rt_InfoEntityType tvalue ON tkeyvalue.InfoEntityType=tvalue.RowKey
																						  where tkey.IsActive=1"), 0);
            while (dr.Read())            
                list.Add(ReaderToObject(dr));                        
            dr.Dispose();
            dr = null;
            return list;
        }

        private InfoTypeToInfoSource ReaderToObject(IDataReader dr)
        {
            // Passing false keeps each row object from opening its own DataAccess.
            return new InfoTypeToInfoSource(false)
            {
                InfoSourceID = Helper.nzInt(dr["InfoSourceID"]),
                InfoEntityTypeID = Helper.nzInt(dr["InfoEntityType"]),
                InfoSourseDesc = Helper.nzStr(dr["InformationSourceName"]),
                EntityType = Helper.nzStr(dr["VALUE"]),
            };
        }


        private void InitDataAccess()
        {
            // Returning early keeps a second call from replacing an existing DataAccess.
            if (db != null)
                return;

            db = new DataAccess();
        }
        public void Dispose()
        {
            if (db == null)
                return;

            db.Dispose();
            db = null;

        }
    }
}
