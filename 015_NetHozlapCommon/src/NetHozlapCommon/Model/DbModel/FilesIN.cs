/*
 * Holds one row about an incoming file: its name, license number, data and creation dates, and
 * event count.
 */
using System;

namespace NetHozlapCommon.Model.DbModel
{
    public class FilesIN
    {
        public int RowID { get; set; }
        public DateTime DateInData { get; set; }
        public string LicenseNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public int NumberOfEvents { get; set; }
        public string FileName { get; set; }
    }
}
