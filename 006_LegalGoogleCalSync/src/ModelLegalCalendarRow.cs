/*
 * Holds one calendar entry and can fill itself from a single text row whose fields are split on
 * the "!@!" delimiter by the Visual Basic Strings.Split. The full-row constructor maps fields by
 * position, indexes 0 to 19: numbers, flags and the change stamp go through Helper, and separate
 * date and time fields are joined and parsed into ActStartTime and ActEndTime. The two-argument
 * constructor reads only ID and ActGUID. The parameterless constructor leaves every property at
 * its default, to be set one by one.
 */
using Microsoft.VisualBasic;

using System;

namespace LegalGoogleCalSync
{
    public class ModelLegalCalendarRow
    {

        private int _ID;
        private int _ActID;
        private string _CaseNum;
        private string _CaseCustName;
        private string _Lsender;
        private int _ActKindID;
        private string _ActKindTeur;
        private string _ActTeur;
        private DateTime _ActStartTime;
        private DateTime _ActEndTime;
        private bool _Bpostponed;
        private bool _ActAlarm;
        private string _ActAlarmTime;
        private string _ActAlarmDate;
        private DateTime _ActChange;
        private string _ActInvite;
        private string _ActGUID;
        private bool _IsDeletedInLegal;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int ActID
        {
            get { return _ActID; }
            set { _ActID = value; }
        }


        public string CaseNum
        {
            get { return _CaseNum; }
            set { _CaseNum = value; }
        }


        public string CaseCustName
        {
            get { return _CaseCustName; }
            set { _CaseCustName = value; }
        }


        public string Lsender
        {
            get { return _Lsender; }
            set { _Lsender = value; }

        }


        public  int ActKindID
        {
            get { return _ActKindID; }
            set { _ActKindID = value; }
        }


        public string ActKindTeur
        {
            get { return _ActKindTeur; }
            set { _ActKindTeur = value; }
        }


        public string ActTeur
        {
            get { return _ActTeur; }
            set { _ActTeur = value; }
        }


        public DateTime ActStartTime
        {
            get { return _ActStartTime; }
            set { _ActStartTime = value; }
        }


        public DateTime ActEndTime
        {
            get { return _ActEndTime; }
            set { _ActEndTime = value; }
        }

        public bool Bpostponed
        {
            get { return _Bpostponed; }
            set { _Bpostponed = value; }
        }

        public bool ActAlarm
        {
            get { return _ActAlarm; }
            set { _ActAlarm = value; }
        }


        public string ActAlarmTime
        {
            get { return _ActAlarmTime; }
            set { _ActAlarmTime = value; }
        }


        public string ActAlarmDate
        {
            get { return _ActAlarmDate; }
            set { _ActAlarmDate = value; }
        }


        public DateTime ActChange
        {
            get { return _ActChange; }
            set { _ActChange = value; }
        }

        public string ActInvite
        {
            get { return _ActInvite; }
            set { _ActInvite = value; }
        }

        public string ActGUID
        {
            get { return _ActGUID; }
            set { _ActGUID = value; }
        }

        public bool IsDeletedInLegal
        {
            get { return _IsDeletedInLegal; }
            set { _IsDeletedInLegal = value; }
        }

        public ModelLegalCalendarRow() { }

        /// <summary>
        /// Reads only the first two fields, ID at index 0 and ActGUID at index 1, and leaves every
        /// other property at its default. The input must split into at least two parts, or the
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public ModelLegalCalendarRow(string rowItemString, bool IsBINRow)
        {
            //ID	ActGUID
            string[] ItemArray = Strings.Split(rowItemString, "!@!");
            ID = Helper.nzInt(ItemArray[0]);
            ActGUID = ItemArray[1];

        }        
        /// <summary>
        /// Index 19 is read, so the input must split into at least twenty parts, or an
        /// IndexOutOfRangeException is thrown. Any parts past index 19 are ignored.
        /// </summary>
        public ModelLegalCalendarRow(string rowItemString)
        {
            //ID	ActID	CaseNum	CaseCustName	Lsender	ActKindID	ActKindTeur	ActTeur	ActStartDate	ActStartTime	ActEndDate	ActEndTime	Bpostponed	ActAlarm	ActAlarmTime	ActAlarmDate	ActChange	ActInvite	ActGUID	IsDeletedInLegal 
            string[] ItemArray = Strings.Split(rowItemString, "!@!");

            ID = Helper.nzInt(ItemArray[0]);
            ActID = Helper.nzInt(ItemArray[1]);


            CaseNum = ItemArray[2];
            CaseCustName = ItemArray[3];

            Lsender = ItemArray[4];
            ActKindID =Helper.nzInt( ItemArray[5]);
            ActKindTeur = ItemArray[6];
            ActTeur = ItemArray[7];
            // Indexes 8 to 11 are skipped here because the start and end dates and times come in
            // as four separate text fields, which are combined further down.
            Bpostponed = Helper.nzBool(ItemArray[12]);
            ActAlarm = Helper.nzBool(ItemArray[13]);
            ActAlarmTime = ItemArray[14];
            ActAlarmDate = ItemArray[15];
            // Unlike start and end, the change stamp comes as one field, so it needs no joining.
            ActChange =Helper.nzDate(ItemArray[16]);
            
            ActInvite = ItemArray[17];
            ActGUID = ItemArray[18];
            IsDeletedInLegal = Helper.nzBool(ItemArray[19]);


            string ActStartDate, ActStartTime, ActEndDate, ActEndTime;
            ActStartDate = ItemArray[8];
            ActStartTime = ItemArray[9];
            ActEndDate = ItemArray[10];
            ActEndTime = ItemArray[11];

            // Date text and time text are joined with one space so that DateTime.TryParse, which
            // uses the current culture, gets a single date-time string. If both fields are empty,
            // the string is a lone space, which does not parse.
            string strActStartDateTime = ActStartDate + " " + ActStartTime;
            DateTime actStartTime = this.ActStartTime;
            
            // TryParse always writes its out argument, so when parsing fails actStartTime becomes
            // DateTime.MinValue instead of keeping the value loaded just above. A bad string
            // raises no error.
            DateTime.TryParse(strActStartDateTime, out actStartTime);
            this.ActStartTime = actStartTime;
            
            string strActEndDateTime = ActEndDate + " " + ActEndTime;
            // The same local is used again for the end value. It is built and parsed the same way
            // and also ends up as DateTime.MinValue on failure.
            actStartTime = this.ActEndTime;

            DateTime.TryParse(strActEndDateTime, out actStartTime);
            this.ActEndTime = actStartTime;



        }


    }
}
