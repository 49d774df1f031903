/*
 * Loads the lookup list of seizable property types from rt_SeizurePropertyType into objects. The
 * constructor always opens a DataAccess, so every instance holds one until Dispose is called. That
 * includes each row object ReaderToObject builds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;


namespace NetHozlapCommon.Data.ItemsTable
{
    /// <summary>
    /// מכיל את כל הפריטים לטבלת סוגי נכס הניתן לתפיסה
    /// </summary>
    
    public class SeizurePropertyType:IDisposable

    {
        /// <summary>
        /// Created by the constructor through InitDataAccess and released by Dispose.
        /// </summary>
        private DataAccess db;

        public int PropertyTypeID { get; set; }
        public string PropertyTypeDesc { get; set; }
        public int IsByNetwork { get; set; }
        
        private string licenseNumber = string.Empty;

        public SeizurePropertyType()
        {
            InitDataAccess();
        }

        /// <summary>
        /// מחזיר את הרשימה
        /// </summary>
        public List<SeizurePropertyType> GetList()
        {
            List<SeizurePropertyType> q = new List<SeizurePropertyType>();
            // string.Format has no arguments here and returns the query unchanged; with no filter
            // or ORDER BY, the list follows whatever row order the database returns.
            IDataReader dr = db.ExecuteReader(string.Format(@"SELECT * FROM rt_SeizurePropertyType"));
            while (dr.Read())
            {
                q.Add(ReaderToObject(dr));
            }
            dr.Dispose();
            dr = null;
            return q;
        }

        /// <summary>
        /// הפיכת ה-dr לפריט
        /// </summary>
        private static SeizurePropertyType ReaderToObject(IDataReader dr)
        {
            // The parameterless constructor runs here too, so each row object opens its own
            // DataAccess.
            SeizurePropertyType q = new SeizurePropertyType();
            q.PropertyTypeID = Helper.nzInt(dr["PropertyTypeID"]);
            q.PropertyTypeDesc = Helper.nzStr(dr["PropertyTypeDesc"]);
            q.IsByNetwork = Helper.nzInt(dr["IsByNetwork"]);
            return q;
        }

        private void InitDataAccess()
        {
            if (this.db == null)
            {
                this.db = new DataAccess();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// A second call finds db null and returns.
        /// </summary>
        public void Dispose()
        {
            if (this.db == null)
                return;
            this.db.Dispose();
            this.db = null;
        }

        #endregion
    }
}
