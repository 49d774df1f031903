/*
 * Holds the data shapes for syncing calendar entries between the legal system and Google Calendar.
 * The main one is a calendar row built by splitting a "!@!"-delimited string into fixed field
 * positions. A task set item pairs a sync operation with a source row and a target row, both of
 * the same row type. Firm details and ACL entries are plain string holders.
 */
using System; 
using System.Linq;
using Google.Apis.Calendar.v3;
using Data = Google.Apis.Calendar.v3.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Calendar.v3.Data;
using System.Threading.Tasks;
using static GooglaCalSyncV3.TelveraRepository;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace GooglaCalSyncV3
{
    public class FirmDetails
    {
        public string FirmName { get; set; }
        public string FirmPhoneNumber { get; set; }
        public string TelveraUserName { get; set; }
    }

    /// <summary>
    /// Both ItemSource and ItemTarget use ModelLegalCalendarRow, so a Google-side item is compared
    /// as the same row shape as the legal-side one.
    /// </summary>
    public class ModelTaskSetItem
    {
        /// <summary>
        /// Task opertaion (GCalSyncTaskOperaion)
        /// </summary>        
        public GCalSyncTaskOperaion TaskOperator { get; set; }
        /// <summary>
        /// Task object from Legal. also represent the change that was required
        /// </summary>        
        public ModelLegalCalendarRow ItemSource { get; set; }
        /// <summary>
        /// Task object from google
        /// </summary>        
        public ModelLegalCalendarRow ItemTarget { get; set; }
    }
    public class ModelGoogleACL
    {
        public string Key1 { get; set; }
        public string Key2 { get; set; }
        public string CalendarName { get; set; }
    }    
    public class ModelLegalCalendarRow
    {

        public int ID { get; set; }
        public int ActID { get; set; }
        public string CaseNum { get; set; }
        public string CaseCustName { get; set; }
        public string Lsender { get; set; }
        public int ActKindID { get; set; }
        public string ActKindTeur { get; set; }
        public string ActTeur { get; set; }
        public string ActTeurVirtual
        {
            // Title is built from ActTeur with each double space collapsed to one; when Bpostponed
            // is true the title is prefixed with the Hebrew "cancelled" marker, as GetTitleText
            // does. ActTeur must be non-null here.
            get { if (!Bpostponed) return ActTeur.Replace("  ", " ");
                return "*בוטל* " + ActTeur.Replace("  ", " "); }
        }
        public DateTime ActStartTime { get; set; }
        public DateTime ActEndTime { get; set; }
        public bool Bpostponed { get; set; }
        public bool ActAlarm { get; set; }
        public string ActAlarmTime { get; set; }
        public string ActAlarmDate { get; set; }
        public DateTime ActChange { get; set; }
        public string ActInvite { get; set; }
        public string ActGUID { get; set; }
        public bool IsDeletedInLegal { get; set; }

        public ModelLegalCalendarRow() { }

        /// <summary>
        /// Create a ModelLegalCalendarRow object from string
        /// </summary>
        /// <param name="rowItemString"></param>
        /// <param name="IsBINRow"></param> just for overloading
        public ModelLegalCalendarRow(string rowItemString, bool IsBINRow)
        {   
            // StringSplitOptions.None keeps empty fields, so each value stays at its fixed index
            // even when blank.
            string[] splitted = rowItemString.Split(new string[] { "!@!" }, StringSplitOptions.None);

            ID = Helper.nzInt(splitted[0]);
            ActGUID = splitted[1];
        }
        /// <summary>
        /// Create a ModelLegalCalendarRow object from string
        /// </summary>
        /// <param name="rowItemString"></param>
        public ModelLegalCalendarRow(string rowItemString)
        {
            // Same splitting as the two-argument constructor, so empty fields keep their
            // positions. The string needs at least 20 fields (indexes 0 to 19), or an index throws
            // IndexOutOfRangeException; any extra fields are ignored.
            string[] splitted = rowItemString.Split(new string[] { "!@!" }, StringSplitOptions.None);
                        
            ID = Helper.nzInt(splitted[0]);
            ActID = Helper.nzInt(splitted[1]);
            CaseNum = splitted[2];
            CaseCustName = splitted[3];
            Lsender = splitted[4];
            ActKindID = Helper.nzInt(splitted[5]);
            ActKindTeur = splitted[6];
            ActTeur = splitted[7];
            // Fields 8 to 11 are skipped here because they hold the start and end date and time,
            // which are parsed together below.
            Bpostponed = Helper.nzBool(splitted[12]);
            ActAlarm = Helper.nzBool(splitted[13]);
            ActAlarmTime = splitted[14];
            ActAlarmDate = splitted[15];
            ActChange = Helper.nzDate(splitted[16]);
            ActInvite = splitted[17];
            ActGUID = splitted[18];
            IsDeletedInLegal = Helper.nzBool(splitted[19]);

            string strActStartDate = splitted[8];
            string strActStartTime = splitted[9];
            string strActEndDate = splitted[10];
            string strActEndTime = splitted[11];            

            DateTime nActStartTime, nActEndTime;

            // A failed TryParse sets its out value to DateTime.MinValue, which the checks below
            // use to detect failure. Parsing follows the current culture.
            DateTime.TryParse(strActStartDate + " " + strActStartTime, out nActStartTime);
            DateTime.TryParse(strActEndDate + " " + strActEndTime, out nActEndTime);
            // If the date plus time fails, for example with a time field of "25:99", parsing is
            // retried with "00:00", so the row starts at midnight of that date. If the date itself
            // is bad, the value stays MinValue.
            if (nActStartTime == DateTime.MinValue)
                DateTime.TryParse(strActStartDate + " " + "00:00", out nActStartTime);
            if (nActEndTime == DateTime.MinValue)
                DateTime.TryParse(strActEndDate + " " + "00:00", out nActEndTime);                

            // Values are assigned even when they are still MinValue, so a row with unparseable
            // dates is kept rather than rejected.
            ActStartTime = nActStartTime;
            ActEndTime = nActEndTime;
        }
    }

}
