/*
 * Reads the rt_City lookup table through a DataAccess connection that the instance owns. The bool
 * constructor opens the connection, GetCityList and GetCityByID query it, and Dispose releases it.
 * ReaderToObject turns each reader row into a City that holds only RowKey and VALUE and has no
 * connection of its own.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using System.Data;


namespace NetHozlapCommon.Data.SysTable
{
    public class City : IDisposable
    {
        /// <summary>
        /// Set only by InitDataAccess and cleared by Dispose, so both query methods need an
        /// instance built with connectDB true.
        /// </summary>
        private DataAccess db;

        public int RowKey { get; set; }
        public string VALUE { get; set; }

        public City() { }

        public City(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        /// <summary>
        /// Get list of City table
        /// </summary>
        public List<City> GetCityList()
        {
            try
            {
                List<City> cs = new List<City>();

                IDataReader dr = db.ExecuteReader(
                    string.Format("SELECT * FROM rt_City" +
                                  " ORDER BY RowKey"), 0);

                while (dr.Read())
                {
                    cs.Add(ReaderToObject(dr));
                }

                dr.Dispose();
                dr = null;

                return cs;
            }
            catch (Exception)
            {
                // Any exception in the query or the read loop ends up here, so the caller gets an
                // empty list and cannot tell a failure from an empty table.
                return new List<City>();
            }

        }

        /// <summary>
        /// Get city by code
        /// </summary>
        /// <param name="cityID"></param>
        /// <returns></returns>
        public string GetCityByID(string cityID)
        {
            try
            {
                int id;
                // Non-numeric input is returned unchanged: "abc" gives "abc", while "7" queries
                // the row whose RowKey is 7.
                if (!int.TryParse(cityID, out id))
                {
                    return cityID;
                }

                return Helper.nzStr(db.ExecuteScalar("SELECT [VALUE] FROM rt_City WHERE RowKey=" + id, 0));
            }
            catch (Exception)
            {
                // On any failure the caller gets the original string back, the same result as for
                // non-numeric input.
                return cityID.ToString();
            }
        }


        private City ReaderToObject(IDataReader dr)
        {
            return new City()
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
