/*
 * Describes kinds of seizable property in two separate ways: a fixed in-memory list of 29 entries
 * with IDs 1 to 29, and a database read that returns only rows flagged IsByNetwork = 1, sorted by
 * description. Instances serve both as plain data rows and, when built with true, as owners of a
 * DataAccess connection that GetList reads through and Dispose releases. The expected sequence is
 * new SeizurePropertyType(true), then GetList, then Dispose. GetList never consults the static
 * list, so changing one does not change the other.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.Data.SysTable
{
    public class SeizurePropertyType : IDisposable
    {
        /// <summary>
        /// Stays null unless the constructor received true, and GetList dereferences it without a
        /// check, so it must be set first.
        /// </summary>
        private DataAccess db;
        string licenseNumber = string.Empty;

        /// <summary>
        /// Built once per process and shared by every caller. Each entry comes from the
        /// parameterless constructor, so none of them holds a connection. IsByNetwork is 1 for most
        /// entries; only IDs 7, 8, 9 and 20 carry 0.
        /// </summary>
        public static List<SeizurePropertyType> seizurePropertyType = new List<SeizurePropertyType>()
        {
            new SeizurePropertyType() {PropertyTypeID = 1	,PropertyTypeDesc ="חשבון עו\"ש" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 2	,PropertyTypeDesc ="שיקים שטרות" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 3	,PropertyTypeDesc ="פיקדונות בשקלים"  , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 4	,PropertyTypeDesc ="פיקדונות במט\"ח" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 5	,PropertyTypeDesc ="כלל הנכסים\t" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 6	,PropertyTypeDesc ="תכניות חסכון\t" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 7	,PropertyTypeDesc ="אחר\t" , IsByNetwork =0},
            new SeizurePropertyType() {PropertyTypeID = 8	,PropertyTypeDesc ="כספת"  , IsByNetwork =0},
            new SeizurePropertyType() {PropertyTypeID = 9	,PropertyTypeDesc ="יהלומים" , IsByNetwork =0},
            new SeizurePropertyType() {PropertyTypeID = 10	,PropertyTypeDesc ="קופת גמל" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 11	,PropertyTypeDesc ="חשבון הפקדות עובד\t" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 12	,PropertyTypeDesc ="משכורת" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 13	,PropertyTypeDesc ="בטוח כללי (אלמנטרי)" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 14	,PropertyTypeDesc ="בטוח חיים - ריסק" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 15	,PropertyTypeDesc ="בטוח חיים - מנהלים" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 16	,PropertyTypeDesc ="בטוח חיים - פרט" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 17	,PropertyTypeDesc ="סוכן / ספק\t" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 18	,PropertyTypeDesc ="עובדים\t" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 19	,PropertyTypeDesc ="כספים וזכויות לקבלת כספים" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 20	,PropertyTypeDesc ="שכר דירה" , IsByNetwork =0},
            new SeizurePropertyType() {PropertyTypeID = 21	,PropertyTypeDesc ="קצבה/גמלה" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 22	,PropertyTypeDesc ="נדל\"ן" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 23	,PropertyTypeDesc ="קצבה/גמלה" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 24	,PropertyTypeDesc ="ביטוח לאומי" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 25	,PropertyTypeDesc ="בטוח בריאות" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 26	,PropertyTypeDesc ="בטוח אחר" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 27	,PropertyTypeDesc ="תביעות בטוח חיים/קופ\"ג" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 28	,PropertyTypeDesc ="תביעות פנסיה" , IsByNetwork =1},
            new SeizurePropertyType() {PropertyTypeID = 29	,PropertyTypeDesc ="ניירות ערך" , IsByNetwork =1}

        }
        ;

        public int PropertyTypeID { get; set; }
        public string PropertyTypeDesc { get; set; }
        public int IsByNetwork { get; set; }

        /// <summary>
        /// Leaves db null, for plain data rows such as the static list entries.
        /// </summary>
        public SeizurePropertyType()
        {}

        /// <summary>
        /// Passing false gives the same result as the parameterless constructor. Passing true opens
        /// the connection that GetList reads through.
        /// </summary>
        public SeizurePropertyType(bool connectDB)
        {
            if (connectDB)
            InitDataAccess();
        }

        
        public List<SeizurePropertyType> GetList()
        {          
            List<SeizurePropertyType> list = new List<SeizurePropertyType>();
            // The filtering and sorting happen in SQL, so the result holds only IsByNetwork = 1
            // rows in description order. It can differ from the static list in both content and
            // order.
            IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM rt_SeizurePropertyType WHERE IsByNetwork=1 ORDER BY PropertyTypeDesc"), 0);
                while (dr.Read())
                {
                    list.Add(ReaderToObject(dr));
                }
                // The reader is disposed once the loop ends, but the connection in db stays open
                // for further calls until Dispose runs.
                dr.Dispose();
                dr = null;
            return list;
        }
        /// <summary>
        /// Maps the current reader row by column name. It passes false so that a row object never
        /// opens a connection of its own.
        /// </summary>
        static SeizurePropertyType ReaderToObject(IDataReader dr)
        {
            return new SeizurePropertyType(false)
            {
                PropertyTypeID = Helper.nzInt(dr["PropertyTypeID"]),
                PropertyTypeDesc = Helper.nzStr(dr["PropertyTypeDesc"]),
                IsByNetwork = Helper.nzInt(dr["IsByNetwork"])
            };
        }

        void InitDataAccess()
        {
            // This guard stops a second call from replacing a connection that is already open.
            if (db != null) return;
            db = new DataAccess();
        }
        public void Dispose()
        {
            // The early return makes a repeated Dispose call, or one on an instance that never
            // connected, a no-op.
            if (db == null) return;
            db.Dispose();
            db = null;
        }
    }
}
