/*
 * Looks up the minimum and maximum zip code stored for a city in rt_CityZipCodeRange and tests
 * whether a zip code falls inside that range. An instance built with connectDB true owns the
 * DataAccess that GetCityZipCode uses. ExistZipCodeInCityRange calls GetCityZipCode on the same
 * instance, so it needs that connection as well, and Dispose releases it.
 */
using System;
using NetHozlapCommon.Shared;
using System.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class CityZipCodeRange : IDisposable
    {
        private DataAccess db;

        public int ZipCodeRangeMin { get; set; }
        public int ZipCodeRangeMax { get; set; }

        public CityZipCodeRange() { }

        public CityZipCodeRange(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }

        /// <summary>
        /// Get list of CityZipCodeRange table
        /// </summary>
        public CityZipCodeRange GetCityZipCode(int cityID)
        {
            try
            {
                CityZipCodeRange cs = new CityZipCodeRange(false);

                IDataReader dr =
                    db.ExecuteReader(string.Format("SELECT ZipCodeRangeMin,ZipCodeRangeMax FROM rt_CityZipCodeRange WHERE CityID={0}", cityID), 0);

                // If several rows match, each one overwrites the last and the final row read wins;
                // if no row matches, both bounds stay at 0.
                while (dr.Read())
                {
                    cs = ReaderToObject(dr);
                }

                dr.Dispose();
                dr = null;

                return cs;
            }
            catch (Exception)
            {
                // A failure also gives bounds of 0 and 0.
                return new CityZipCodeRange();
            }

        }

        public bool ExistZipCodeInCityRange(int cityID, int zipCode)
        {
            CityZipCodeRange cs = new CityZipCodeRange(false);

            cs = GetCityZipCode(cityID);

            // Both bounds are inclusive: for a range of 100 to 199, zip codes 100 and 199 pass and
            // 200 fails. With no stored range both bounds are 0, so only zip code 0 passes.
            if ((zipCode >= cs.ZipCodeRangeMin) && (zipCode <= cs.ZipCodeRangeMax))
            {
                return true;
            }

            return false;
        }


        private CityZipCodeRange ReaderToObject(IDataReader dr)
        {
            return new CityZipCodeRange(false)
                   {
                       ZipCodeRangeMin = Helper.nzInt(dr["ZipCodeRangeMin"]),
                       ZipCodeRangeMax = Helper.nzInt(dr["ZipCodeRangeMax"]),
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
