using System;
using System.Collections.Generic;

namespace GooglaCalSyncV3
{
    public class TelveraRepository :IDisposable
    {
        /// <summary>
        /// Numeric values identify each sync direction and action; keep them unchanged if they are
        /// stored or compared as numbers.
        /// </summary>
        public enum GCalSyncTaskOperaion
        {
            NoAction = 0,
            InsertToLegal = 1,
            UpdateToLegal = 2,
            DeleteInLegal = 3,
            InsertToGcal = 4,
            UpdateToGcal = 5,
            DeleteInGCal=6
        };
        public bool IsError;
        public ModelGoogleACL GcalAcl=null;
        public ModelGoogleACL NetSyncAcl = null;


        // Delimiters of the Legal calendar strings.

        const string NEW_LINE = "!$!";
        /// <summary>
        /// Separates columns inside one row; rows themselves are split on NEW_LINE here.
        /// </summary>
        const string NEW_COLM = "!@!";
        
        
        dynamic oj;
        public TelveraRepository()
        {
            InitTelveraJumper();
        }

        ~TelveraRepository()
        {
            oj = null;
        }

        /// <summary>
        /// Creates a repository, reads the settings directory through oj and disposes it; it throws
        /// if the COM object could not be created, since oj is then null.
        /// </summary>
        public static void Test()
        {
            var ms = new TelveraRepository();
            string dirTofesFiles = ms.oj.bSettings.DirTofesFiles();
            ms.Dispose();
        }





        public FirmDetails GetFirmDetails()
        {
            var res = new FirmDetails();
            res.TelveraUserName=oj.bSettings.CurrentUser();
            res.FirmName= oj.bSettings.FirmNameCurrent();
            res.FirmPhoneNumber=oj.bSettings.FirmPhone();
            return res;
           
        }








        /// <summary>
        /// get deleted in legal items !!!!
        /// used only for -lcal in legal, to mark eventIDs in trace as deleted in legal
        /// doesnt update LegalDeleted or LegalActDate !!
        /// only update LegalDeleted for SelectEventByActGUID
        /// </summary>
        /// <returns></returns>
        public List<ModelLegalCalendarRow> GetLegalCalendarBINList()
        {
            string listGoogle = oj.bGoogle.GetLegalCalendarDeletedItems;
            // A null or empty deleted items string gives an empty list instead of one row built
            // from an empty string.
            if (string.IsNullOrEmpty(listGoogle))
            {
                return new List<ModelLegalCalendarRow>();
            }
            var listConverted = ConvertLegalCalendarBINToList(listGoogle);
            return listConverted;
        }





        /// <summary>
        /// get legal list in a list format and not a string !!
        /// before that oj.bGoogle.PrepareLegalCalendarForSync(); make sure we have right info
        /// before that oj.bGoogle.Init();making sure oj is instantiated
        /// </summary>
        /// <returns></returns>
        public List<ModelLegalCalendarRow> GetLegalCalendarList()
        {
            // Init and PrepareLegalCalendarForSync run before GetLegalCalendar is read, so the
            // string reflects the prepared state.
            oj.bGoogle.Init();
            oj.bGoogle.PrepareLegalCalendarForSync();
            string listGoogle = oj.bGoogle.GetLegalCalendar;
            // A null or empty calendar string gives an empty list instead of one row built from an
            // empty string.
            if (string.IsNullOrEmpty(listGoogle))
            {
                return new List<ModelLegalCalendarRow>();
            }
            var listConverted =  ConvertLegalCalendarToList(listGoogle);
            return listConverted;
        }

        /// <summary>
        /// split the Legal calendar string into a list of rows.
        /// </summary>
        /// <param name="LegalCal"></param>
        /// <returns></returns>
        List<ModelLegalCalendarRow> ConvertLegalCalendarToList(string LegalCal)
        {
            var listConverted = new List<ModelLegalCalendarRow>();
            // Empty pieces (a trailing delimiter or "a!$!!$!b") are dropped; each remaining piece
            // is passed to ModelLegalCalendarRow as is.
            var lines = LegalCal.Split(new[] { NEW_LINE }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                ModelLegalCalendarRow temp = new ModelLegalCalendarRow(line);
                listConverted.Add(temp);
            }
            return listConverted;
        }







        /// <summary>
        /// split the Legal deleted items string into a list of rows.
        /// </summary>
        /// <param name="LegalCal"></param>
        /// <returns></returns>
        List<ModelLegalCalendarRow> ConvertLegalCalendarBINToList(string LegalCal)
        {
            var listConverted = new List<ModelLegalCalendarRow>();
            var lines = LegalCal.Split(new[] { NEW_LINE }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                // The second argument marks each row as coming from the deleted items list rather
                // than the live calendar.
                ModelLegalCalendarRow temp = new ModelLegalCalendarRow(line, true);
                listConverted.Add(temp);
            }
            return listConverted;
        }



        /// <summary>
        /// update trace after successfuly insert in google
        /// </summary>
        /// <param name="ActGUID"></param>
        /// <param name="id"></param>
        public void UpdateTraceInsertInGoogle(string ActGUID, int id)
        {
            // The wrapper takes ActGUID first but passes id first to the underlying call.
            oj.bGoogle.UpdateTraceInsertInGoogle(id, ActGUID);
        }

        public void UpdateTraceDeleteInGoogle(int id)
        {
            oj.bGoogle.UpdateTraceDeleteInGoogle(id);
        }

        public void UpdateTraceLastSyncDateInGoogle(int id)
        {
            oj.bGoogle.UpdateTraceLastSyncDateInGoogle(id);
        }


        /// <summary>
        /// if its an empty dot event - return false
        /// preventing creating a second google event when inserting item into legal first time
        /// causing google event duplications !!
        /// </summary>
        /// <param name="ActGUID"></param>
        /// <returns></returns>
        public bool ExistEventIdInTrace(string ActGUID)
        {
            // An empty ActGUID never reaches the lookup and counts as not traced.
            if (string.IsNullOrEmpty(ActGUID))
            {
                return false;
            }
            return oj.bGoogle.ExistEventIdInTrace(ActGUID);
        }

        /// <summary>
        /// if its an empty dot event - return false
        /// preventing creating a second google event when inserting item into legal first time
        /// causing google event duplications !!
        /// </summary>
        /// <param name="ActGUID"></param>
        /// <returns></returns>
        public bool ExistEventIdInTraceDeletedInLegal(string ActGUID)
        {
            // An empty ActGUID never reaches the lookup and counts as not deleted in Legal.
            if (string.IsNullOrEmpty(ActGUID))
            {
                return false;
            }
            return oj.bGoogle.ExistEventIdInTraceDeletedInLegal(ActGUID);
        }

        public void SetCalendarLastSyncTime(DateTime dateLastSyncSuccess)
        {
            // Minutes are the finest unit kept, so 14:37:59 is stored as 14:37 and read back as
            // 14:37:00.
            oj.bGoogle.SetCalendarLastSyncTime(dateLastSyncSuccess.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture));
        }

        public DateTime GetCalendarLastSyncTime()
        {
            string result = oj.bGoogle.GetCalendarLastSyncTime();
            DateTime convertedDate;
            // The format must match the one written by SetCalendarLastSyncTime exactly; parsing
            // uses the invariant culture so the slashes and digits do not depend on the machine's
            // regional settings.
            if (DateTime.TryParseExact(result, "dd/MM/yyyy HH:mm",System.Globalization.DateTimeFormatInfo.InvariantInfo,System.Globalization.DateTimeStyles.None, out convertedDate))
            {
                return convertedDate;
            }
            // An empty or unparseable stored value falls back to 1 January 1950, so a first sync
            // treats every entry as newer than the last sync.
            return new DateTime(1950, 1, 1);
        }

        /// <summary>
        /// insert the legal item to google calendar
        /// </summary>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="subject"></param>
        /// <param name="ActGUID"></param>
        /// <param name="calendarName"></param>
        public void InsertLegalItem(DateTime dateStart, DateTime dateEnd, String subject, String ActGUID, String calendarName)
        {
            oj.bGoogle.InsertLegalItem(dateStart, dateEnd, subject, ActGUID, calendarName);
        }

        /// <summary>
        /// update the Legal item dates.
        /// </summary>
        /// <param name="ActID"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        public void UpdateLegalItem(int ActID, DateTime dateStart, DateTime dateEnd)
        {
            oj.bGoogle.UpdateLegalItem(ActID,dateStart,dateEnd);
        }

        /// <summary>
        /// remove item from legal google calendar
        /// </summary>
        /// <param name="ActGUID"></param>
        public void RemoveLegalItem(string ActGUID)
        {
            oj.bGoogle.RemoveLegalItem(ActGUID);
        }

        public void UpdateDateLastSyncInTrace(DateTime dateOfSync)
        {
            oj.bGoogle.UpdateDateLastSyncInTrace(dateOfSync);
        }

        /// <summary>
        /// tableOfCalItems is the string of the net sync calendar items
        /// </summary>
        /// <param name="tableOfCalItems"></param>
        public void UpdateNetSyncCalItems(string tableOfCalItems)
        {
            oj.bNetSync.UpdateNetSyncCalItems(tableOfCalItems);
        }



        public string GCalendarGetUserGmailAddress() // Email
        {
             // Any failure reading the stored address is swallowed and returned as an empty
             // string.
             try
            {
                return oj.bSettings.RegDBGet("GCalendarEmailName", false, "",true);

             }
             catch (Exception)
            {
                return string.Empty;
             }
        }

        public string GCalendarGetToken() // token save
        {
            // Any failure reading the token is swallowed and returned as an empty string, which
            // callers cannot tell apart from no stored token.
            try
            {
               return oj.bSettings.GCalendarGetToken("REGISTRY_SECRET_PLACEHOLDER");
                
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public void GCalendarSetToken(string value) // token save
        {
            // Failures while saving the token are swallowed, so the caller is not told whether the
            // value was stored.
            try
            {
                oj.bSettings.GCalendarSetToken(value);
            }
            catch (Exception)
            {
            }
        }




        void InitTelveraJumper()
        {
            IsError = false;
            // The COM object is created by its ProgID; when the desktop program is not registered
            // the creation fails and the repository is left with IsError set and oj null, so callers
            // must check IsError before using any other member.
            object tt; try { tt = Microsoft.VisualBasic.Interaction.CreateObject("MasTelveraJumper.TelveraJumper"); } catch (Exception) { tt = null; }
            if (tt == null) // no legal ?
            {
                IsError = true;
                oj = null;
                return;
            }
            oj = tt;
            // Init returning false is treated the same as a missing registration: oj is dropped so
            // no half-initialised object is used.
            bool result = oj.Init(true);
            if (!result) // no legal ?
            {
                IsError = true;
                oj = null;
                return;
            }

            // The keys and calendar name are read only after a successful Init; on either failure
            // path GcalAcl stays null.
            GcalAcl = new ModelGoogleACL(); // Google Calendar ACL
            GcalAcl.Key1 = oj.bSettings.GCalendarGetKey1("REGISTRY_SECRET_PLACEHOLDER");
            GcalAcl.Key2 = oj.bSettings.GCalendarGetKey2("REGISTRY_SECRET_PLACEHOLDER");
            GcalAcl.CalendarName = oj.bSettings.GCalendarGetName();
        }


        /// <summary>
        /// Dispose only drops the reference to the COM object; the finalizer does the same.
        /// </summary>
        public void Dispose()
        {
            oj = null;
        }
    }







}
