/*
 * Allocates numbers for outgoing files and records each file as a row in the FileOut table. A
 * caller first asks GetNextNumerator for a one-entry dictionary that maps an iteration number to a
 * numerator within a year. It then passes that dictionary to InsertNewFileOut, which inserts the
 * row and looks up its dbID. Numerators climb to 100000 inside an iteration and then roll into the
 * next iteration, starting again at 1. Every query goes through the db connection, so the object
 * must be built with connectDB true and disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.DbModel;

namespace NetHozlapCommon.Data.MotionTable
{
    /// <summary>
    /// Serves both as the row model, through its properties, and as the data-access object that
    /// reads and writes FileOut rows.
    /// </summary>
    public class FileOut : IDisposable
    {
        #region data access
        /// <summary>
        /// Stays null unless the constructor received true; every query method dereferences it, and
        /// Dispose releases it and resets it to null.
        /// </summary>
        private DataAccess db = null;
        #endregion

        #region properties
        public int dbID { get; set; }
        /// <summary>
        /// Together with Year, the pair (NumeratorYearIter, Numerator) numbers a file: Numerator
        /// counts within one iteration of a year.
        /// </summary>
        public int NumeratorYearIter { get; set; }
        public int Year { get; set; }
        public int Numerator { get; set; }
        public string FileName { get; set; }
        public int NumberOfEvents { get; set; }
        public DateTime DateCreator { get; set; }
        public string Interface { get; set; }
        /// <summary>
        /// InsertToDb writes neither flag; OpenCaseOut.UpdateFileID sets IsUpdateMotion to 1 in the
        /// database.
        /// </summary>
        public int IsUpdateMotion { get; set; }
        public int IsSendToSafe { get; set; }
        #endregion

        #region constructors
        public FileOut()
        {
        }

        /// <summary>
        /// Open DataAccess
        /// </summary>
        /// <param name="connectDB"></param>
        public FileOut(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
        }
        #endregion

        #region select query
        /// <summary>
        /// Returns a single entry whose key is the iteration and whose value is the next numerator.
        /// For example, if the latest iteration is 2 and its top numerator is 99999, it returns {2:
        /// 100000}; if that top numerator is 100000, it returns {3: 1}.
        /// </summary>
        public Dictionary<int, int> GetNextNumerator(int year)
        {
            Dictionary<int, int> yearMax = GetMaxNumeratorAndMaxNumeratorYearIter(year);
            Dictionary<int, int> di = new Dictionary<int, int>();
            if (yearMax.First().Value < 100000)
            {
                // A zero iteration key is replaced with 1, so {0: 5} from the max query yields {1:
                // 6}.
                di.Add(yearMax.First().Key == 0 ? 1 : yearMax.First().Key, yearMax.First().Value + 1);
            }
            else
            {
                di.Add(yearMax.First().Key + 1, 1);
            }
            return di;
        }

        /// <summary>
        /// Runs two queries: one for the highest iteration recorded for the year, then one for the
        /// highest numerator within that iteration and year. It pairs the two as one dictionary
        /// entry. An aggregate MAX without GROUP BY returns exactly one row even when the year has
        /// no rows, with a NULL value in that case, so GetNextNumerator has one entry to read.
        /// </summary>
        public Dictionary<int, int> GetMaxNumeratorAndMaxNumeratorYearIter(int year)
        {
            Dictionary<int, int> di = new Dictionary<int, int>();
            int numeratorYearIter = 0;

            IDataReader dr = db.ExecuteReader($@"SELECT NumeratorYearIter=MAX(NumeratorYearIter) FROM {FileOutModel._DBTABLE} WHERE {FileOutModel._F_Year}={year}");
            while (dr.Read())
            {
                numeratorYearIter = Helper.nzInt(dr["NumeratorYearIter"]);
            }
            dr.Dispose();
            dr = null;
            dr = db.ExecuteReader($@"SELECT Numerator=MAX(Numerator) FROM {FileOutModel._DBTABLE} WHERE {FileOutModel._F_NumeratorYearIter}={numeratorYearIter} AND {FileOutModel._F_Year}={year}");
            while (dr.Read())
            {
                di.Add(numeratorYearIter, Helper.nzInt(dr["Numerator"]));
            }
            dr.Dispose();
            dr = null;

            return di;
        }
        public int Read(IDataReader dr)
        {
            FileOut fo = new FileOut(false);
            fo.NumeratorYearIter = Helper.nzInt(dr["NumeratorYearIter"]);
            return fo.NumberOfEvents;
        }
        #endregion

        #region insert query
        /// <summary>
        /// insert the data to the DB And retrun the id of the insert row
        /// </summary>
        /// <param name="di"></param>
        /// <param name="year"></param>
        /// <param name="fileName"></param>
        /// <param name="eventsNumber"></param>
        /// <param name="interfaceCurrent"></param>
        /// <returns></returns>
        public int InsertNewFileOut(Dictionary<int, int> di, int year,string fileName, int eventsNumber, string interfaceCurrent)
        {
            // The values travel in a connectionless FileOut instance; the insert and the ID lookup
            // both run on this object's own connection.
            using (FileOut motionOut = new FileOut(false))
            {
                motionOut.NumeratorYearIter = di.First().Key;
                motionOut.FileName = fileName;
                motionOut.Interface = interfaceCurrent;
                motionOut.NumberOfEvents = eventsNumber;
                motionOut.Numerator = di.First().Value;
                motionOut.Year = year;
                motionOut.DateCreator = DateTime.Now;
                InsertToDb(motionOut);
                // The insert does not return the new row's dbID, so the row is found again by its
                // numerator and iteration.
                return GetFileID(motionOut.Numerator, motionOut.NumeratorYearIter);
            }
        }
        
        /// <summary>
        /// Matches on numerator and iteration only; the year is not part of the filter. Rows come
        /// back in dbID order and the loop keeps the last, so the highest matching dbID wins, and 0
        /// is returned when nothing matches.
        /// </summary>
        private int GetFileID(int numerator, int numeratorYearIter)
        {
            IDataReader dr = db.ExecuteReader($@"SELECT dbID FROM {FileOutModel._DBTABLE} WHERE {FileOutModel._F_Numerator}={numerator} AND {FileOutModel._F_NumeratorYearIter}={numeratorYearIter} ORDER BY {FileOutModel._F_dbID}");
            int id = 0;
            while (dr.Read())
            {
                id = Helper.nzInt(dr[FileOutModel._F_dbID]);
            }
            dr.Dispose();
            dr = null;
            return id;
        }

        /// <summary>
        /// Writes seven columns; dbID, IsUpdateMotion and IsSendToSafe are not included. The date
        /// is passed as DateTime.ToString() text, which follows the current culture.
        /// </summary>
        private void InsertToDb(FileOut model)
        {
            string sql = new InsertCommand(FileOutModel._DBTABLE)
            {
                Items =
                {
                    new InsertItem {Field = FileOutModel._F_NumeratorYearIter, Value = model.NumeratorYearIter.ToString(), DataType= InsertItem.enmDataTypes.dtNumeric},
                    new InsertItem {Field = FileOutModel._F_Year, Value = model.Year.ToString(), DataType= InsertItem.enmDataTypes.dtNumeric},
                    new InsertItem {Field = FileOutModel._F_Numerator, Value = model.Numerator.ToString(), DataType= InsertItem.enmDataTypes.dtNumeric },
                    new InsertItem {Field = FileOutModel._F_FileName, Value = model.FileName ,DataType= InsertItem.enmDataTypes.dtText},
                    new InsertItem {Field = FileOutModel._F_NumberOfEvents, Value = model.NumberOfEvents.ToString(),DataType= InsertItem.enmDataTypes.dtNumeric},
                    new InsertItem {Field = FileOutModel._F_DateCreator, Value = model.DateCreator.ToString(), DataType= InsertItem.enmDataTypes.dtDateTime},
                    new InsertItem {Field = FileOutModel._F_Interface, Value = model.Interface, DataType= InsertItem.enmDataTypes.dtText}
                }
            }.ToString();

            db.ExecuteNonQuery(sql);
        }
        #endregion

        #region dispose section 
        /// <summary>
        /// Creates the connection only once; a later call keeps the existing one.
        /// </summary>
        private void InitDataAccess()
        {
            if (db != null)
            {
                return;
            }

            db = new DataAccess();
        }

        /// <summary>
        /// Close connection
        /// </summary>
        public void Dispose()
        {
            if (db == null)
            {
                return;
            }

            db.Dispose();
            db = null;
        }
        #endregion
    }
}
