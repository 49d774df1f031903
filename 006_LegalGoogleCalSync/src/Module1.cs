/*
 * Runs one sync action picked by the command line, as a console program. Main takes a named mutex
 * so that only one copy runs at a time. It then matches the whole command string to one or more
 * wrapper methods. Each wrapper builds its worker, runs it and prints any exception instead of
 * rethrowing it. The timer sync asks a web API for the current user's timer and expense records,
 * deserializes them into lists of TimerItem and TimerClientExpenses, and passes each record to
 * TelveraJumpr for insertion, timers first. TimerClientExpenses and Users only hold values carried
 * by that data.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Microsoft.VisualBasic;
namespace LegalGoogleCalSync
{
    /// <summary>
    /// Holds the values of one expense record. SyncLegalTask gets a list of these inside the
    /// deserialized TimerRetrieve and passes each one unchanged to AddLegalTimerExpence. Newtonsoft
    /// fills the properties by matching JSON field names to property names, ignoring case.
    /// </summary>
    public class TimerClientExpenses
    {
        private int m_ID;

        private string m_CaseNum;

        private string m_Description;

        private double m_Amount;

        private System.DateTime m_DateCreated;

        private int m_IDFromJayData;

        private string m_DeviceGuid;

        /// <summary>
        /// Nullable, so a JSON null deserializes to null instead of DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> m_DateLegalDownload;

        private Users m_Creator;
        public TimerClientExpenses()
        {
        }

        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                this.m_ID = value;
            }
        }

        public string CaseNum
        {
            get
            {
                return m_CaseNum;
            }

            set
            {
                this.m_CaseNum = value;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }

            set
            {
                this.m_Description = value;
            }
        }

        public double Amount
        {
            get
            {
                return m_Amount;
            }

            set
            {
                this.m_Amount = value;
            }
        }

        public System.DateTime DateCreated
        {
            get
            {
                return m_DateCreated;
            }

            set
            {
                this.m_DateCreated = value;
            }
        }

        public int IDFromJayData
        {
            get
            {
                return m_IDFromJayData;
            }

            set
            {
                this.m_IDFromJayData = value;
            }
        }

        public string DeviceGuid
        {
            get
            {
                return m_DeviceGuid;
            }

            set
            {
                this.m_DeviceGuid = value;
            }
        }

        public Nullable<DateTime> DateLegalDownload
        {
            get
            {
                return m_DateLegalDownload;
            }

            set
            {
                this.m_DateLegalDownload = value;
            }
        }

        public virtual Users Creator
        {
            get
            {
                return m_Creator;
            }

            set
            {
                this.m_Creator = value;
            }
        }
    }

    /// <summary>
    /// Holds the values of one user and is reached through TimerClientExpenses.Creator. It has no
    /// behavior beyond storing what it is given.
    /// </summary>
    public class Users
    {
        private int m_ID;

        private string m_FirstName;

        private string m_LastName;

        private string m_UserName;

        private string m_UserGuid;

        private string m_StationID;

        private string m_OfficeID;

        private string m_PKey;
        public Users()
        {
        }

        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                this.m_ID = value;
            }
        }

        public string FirstName
        {
            get
            {
                return m_FirstName;
            }

            set
            {
                this.m_FirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return m_LastName;
            }

            set
            {
                this.m_LastName = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }

            set
            {
                this.m_UserName = value;
            }
        }

        public string UserGuid
        {
            get
            {
                return m_UserGuid;
            }

            set
            {
                this.m_UserGuid = value;
            }
        }

        public string StationID
        {
            get
            {
                return m_StationID;
            }

            set
            {
                this.m_StationID = value;
            }
        }

        public string OfficeID
        {
            get
            {
                return m_OfficeID;
            }

            set
            {
                this.m_OfficeID = value;
            }
        }

        public string PKey
        {
            get
            {
                return m_PKey;
            }

            set
            {
                this.m_PKey = value;
            }
        }
    }
}

namespace LegalGoogleCalSync
{
    /// <summary>
    /// The sync rules
    /// on a daily sync, legaltimer items will only be fetched if legal timers are enabled for the current user
    /// onlyNewTimers fetches only the new items
    /// </summary>
    public class LegalTimerSync
    {
        /// <summary>
        /// Read from the app settings when the instance is created. HttpGet puts the method path
        /// directly after it, so the value needs a trailing slash for "api/..." to become a path.
        /// If the key is missing, string.Format treats the null as empty and the URL becomes
        /// relative.
        /// </summary>
        private string WebApiDomain = System.Configuration.ConfigurationManager.AppSettings["WebApiDomain"];

        /// <summary>
        /// One instance serves both the readiness checks and every insert in a sync run.
        /// </summary>
        private TelveraJumpr tj = new TelveraJumpr();
        /// <summary>
        /// Decides whether to run, then fetches and inserts. A daily run needs legal timers enabled
        /// for the user. A non-daily run that fetches only new items needs
        /// IsLegalTimerSyncTimeReady. A non-daily full fetch, such as LEGALTIMERSYNCFULL calling
        /// (false, false), skips both checks. Exceptions from building the request or from the
        /// inserts propagate to the caller.
        /// </summary>
        public void SyncLegalTask(bool isDailySync = true, bool onlyNewTimers = true)
        {
            //it's a daily task
            if (isDailySync)
            {
                if (!tj.IsLegalTimerEnabledForCurrentUser())
                    return;
            }

            else if (onlyNewTimers && !tj.IsLegalTimerSyncTimeReady())
                return;

            // The GUID goes to the web API, and the user name goes to every insert.
            string userGuid = tj.GetUserGuid(),
                   userName = tj.GetUserCurrent();

            // Null means the request failed, the server reported an error, or the JSON could not
            // be parsed. In each of these cases nothing is inserted.
            TimerRetrieve retrieval = GetTimers(userGuid, onlyNewTimers);

            if (retrieval != null)
            {
                // Timers are inserted before expenses. If a timer insert throws, the remaining
                // timers and all expenses are skipped.
                InsertTimersToLegal(userName, retrieval.Timers);

                InsertExpensesToLegal(userName, retrieval.ClientExpenses);
            }
        }

        private void InsertTimersToLegal(string userName, List<TimerItem> items)
        {
            // A list missing from the JSON deserializes to null, which is treated as an empty
            // list.
            if (items == null) return;

            foreach (var timer in items)
            {
                tj.AddLegalTimerItem(userName, timer);
            }
        }

        private void InsertExpensesToLegal(string userName, List<TimerClientExpenses> items)
        {
            // Uses the same null handling as InsertTimersToLegal.
            if (items == null) return;

            foreach (var item in items)
            {
                tj.AddLegalTimerExpence(userName, item);
            }
        }

        private TimerRetrieve GetTimers(string userGuid, bool onlyNewTimers)
        {
            // A new dictionary is needed on each call because HttpGet adds the legalcode key to
            // it, and Dictionary.Add throws on a duplicate key.
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("userGuid", userGuid);
            // Sent as the lowercase text true or false.
            data.Add("isNew", onlyNewTimers ? "true" : "false");

            // The check below requires more than four characters, so Substring(0, 5) stays in
            // range. It compares in lowercase, so both the "ERROR" returned by HttpGet and any
            // server body starting with "error" lead to null.
            string jsonMessage = HttpGet("api/legaltimer/ListTimerByUsers", data);

            //some error returned from server - ignoring
            if (jsonMessage.Length > 4 && jsonMessage.Substring(0, 5).ToLower() == "error")
                return null;

            // Only supplies the type TimerRetrieve to DeserializeAnonymousType; its null value is
            // never read.
            TimerRetrieve retrieved = null;
            try
            {
                var retrieval = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(jsonMessage, retrieved);

                return retrieval;
            }
            catch
            {
                // Malformed JSON is swallowed and reported as null, the same as a server error.
                return null;
            }
        }

        /// <summary>
        /// Builds a GET URL from the domain, the method path and the parameters. It returns the
        /// response body on HTTP 200 and the text "ERROR" on any other status or exception. It
        /// changes the caller's dictionary by adding the legalcode pair.
        /// </summary>
        private string HttpGet(string methodUrl, Dictionary<string, string> @params)
        {
            @params.Add("legalcode", "YOUR_LEGAL_CODE");

            List<string> paramStrings = new List<string>();

            foreach (var item in @params)
            {
                // Keys and values are joined as given, without URL encoding. For example, userGuid
                // g and onlyNewTimers true give the pairs userGuid=g and isNew=true, which are
                // joined by & together with the legalcode pair.
                paramStrings.Add(item.Key + "=" + item.Value);
            }

            string paramString = string.Join("&", paramStrings.ToArray());

            string reqUrl = string.Format("{0}{1}?{2}", WebApiDomain, methodUrl, paramString);

            //do http request 
            System.Net.HttpWebRequest httpWebRequest;
            // This runs before the try, so a malformed URL throws out of HttpGet to the caller
            // instead of returning "ERROR".
            httpWebRequest = (System.Net.HttpWebRequest)WebRequest.Create(reqUrl);
            httpWebRequest.Method = "GET";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.Accept = "application/json, text/javascript, */*";
            try
            {
                // GetResponse throws WebException for error statuses such as 404 or 500, so those
                // reach the catch. The else branch only sees other non-200 codes, such as 204.
                var httpResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                if (httpResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream());
                    string responseBodyContent = streamReader.ReadToEnd();
                    streamReader.Close();
                    streamReader.Dispose();
                    return responseBodyContent;
                }
                else
                {
                    return "ERROR";
                }
            }
            catch (Exception ex)
            {
                return "ERROR";
            }
        }
    }
}

namespace LegalGoogleCalSync
{
    /// <summary>
    /// Holds the entry point and one wrapper per sync action. Each wrapper prints a start line,
    /// runs its worker and prints the exception message rather than letting the exception end the
    /// process.
    /// </summary>
    internal static class modMain
    {
        /// <summary>
        /// Kept in a static field so the Mutex stays referenced, and its name stays taken, for the
        /// whole run.
        /// </summary>
        public static Mutex mSingleton;

        [STAThread]
        public static void Main()
        {
            //Get startup options
            string cmdOption = Interaction.Command();

            // A second copy returns here before running any action, whatever option it was given.
            if (!IsFirstInstance())
                return;

            System.Threading.Thread.Sleep(250);

            // The whole command string is matched without regard to case. An empty command line,
            // an unknown word, or any extra arguments match no case, and the program does nothing.
            switch (cmdOption.ToUpper())
            {
                case "TEST":
                    Console.WriteLine("Press key to exit...");
                    Console.ReadKey();
                    break;

                case "NETSYNCTOLEGAL":
                    NetSyncSyncToLegal();
                    break;

                case "NETSYNCTESTLOGIN":
                    NetSyncSyncTestLogin();
                    break;

                case "NETSYNCCASESEND":
                    NetSyncCaseSend();
                    break;

                // Runs every action in order with daily-sync rules. Each wrapper catches its own
                // exceptions, so one failing step does not stop the steps after it.
                case "NETSYNCCASESENDANDSYNC":
                    NetSyncCaseSend();
                    NetSyncSyncToLegal();
                    LegalTimerSyncToLegal(true, true);
                    LegalSenderSyncToLegal(true, true);
                    LegalSmsAutoSender();
                    DaySpanTrasnferToServerLocal();
                    break;

                // Non-daily and new items only, so it does work only when
                // IsLegalTimerSyncTimeReady allows it.
                case "LEGALTIMERSYNC":
                    LegalTimerSyncToLegal(false, true);
                    break;

                // Non-daily full fetch: it sends isNew=false and makes no readiness check.
                case "LEGALTIMERSYNCFULL":
                    LegalTimerSyncToLegal(false, false);
                    break;

                case "LEGALSENDERSYNC":
                    LegalSenderSyncToLegal(false, true);
                    break;

                case "LEGALSENDERSYNCFULL":
                    LegalSenderSyncToLegal(false, false);
                    break;

                case "DAYSPANLOCAL":
                    DaySpanTrasnferToServerLocal();
                    break;

                case "SMSAUTOSEND":
                    LegalSmsAutoSender();
                    break;

                // Runs only the case send, then waits for a key so the console output stays
                // visible.
                case "DEBUG":
                    NetSyncCaseSend();
                    Console.WriteLine("done...");
                    Console.ReadKey();
                    break;
            }
        }

        public static bool IsFirstInstance()
        {
            // Try to Create it
            bool IsCreated = false;
            // With initiallyOwned set to true, IsCreated comes back false when another process
            // already has a mutex of this name, which is how a running copy is detected.
            mSingleton = new Mutex(true, "LegalGoogleCalSyncApp", out IsCreated);

            // Do we have it?
            if (IsCreated == false)
            {
                Console.WriteLine("Already running, exiting");
                return false;
            }

            return true;
        }

        public static void LegalSmsAutoSender()
        {
        }

        /// <summary>
        /// The default arguments give the daily, new-only rules used by the combined command.
        /// </summary>
        public static void LegalTimerSyncToLegal(bool isDailySync = true, bool fetchNewOnly = true)
        {
            try
            {
                Console.WriteLine("Legal-Timer Items Sync to local server...");

                LegalTimerSync lts = new LegalTimerSync();

                lts.SyncLegalTask(isDailySync, fetchNewOnly);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }
        }

        public static void LegalSenderSyncToLegal(bool isDailySync = true, bool fetchNewOnly = true)
        {
            try
            {
                Console.WriteLine("Legal-Sender Items Sync to local server...");

                LegalSenderSync lss = new LegalSenderSync();

                lss.SyncLegalTask(isDailySync, fetchNewOnly);
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }
        }

        public static void DaySpanTrasnferToServerLocal()
        {
            try
            {
                Console.WriteLine("DaySpan Transfer to local server...");

                TelveraJumpr tj = new TelveraJumpr();

                tj.DaySpanTransferToServerLocal();

                tj.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }
        }

        public static void NetSyncCaseSend()
        {
            try
            {
                Console.WriteLine("NetSync Case Sync Started...");

                NetSyncClientSync ncs = new NetSyncClientSync();

                // The result is not checked, and Dispose is skipped if SendTelveraCaseNumbers
                // throws, because it is not inside a finally block.
                bool dumCaseSend = ncs.SendTelveraCaseNumbers();

                ncs.Dispose();

                Console.WriteLine("NetSync Case Sync finished.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }
        }

        public static void NetSyncSyncTestLogin()
        {
            try
            {
                Console.WriteLine("NetSync Login Started...");

                NetSyncClientSync ncs = new NetSyncClientSync();

                bool isSucceed = ncs.TestLogin();

                ncs.Dispose();

                Console.WriteLine("NetSync Login finished.");

                // TestLogin's result decides this. On failure the program waits for a key, so the
                // output stays on screen before the process exits.
                if (!isSucceed)
                {
                    Console.WriteLine("press any key to close...");
                    Console.ReadKey();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }
        }

        public static void NetSyncSyncToLegal()
        {
            try
            {
                Console.WriteLine("NetSync Operations Started...");

                NetSyncClientSync ncs = new NetSyncClientSync();

                ncs.SyncOneWayToLegal();

                ncs.Dispose();

                Console.WriteLine("NetSync Operations finished.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
            }

        }

        public static void TestAPI()
        {
            NetSyncClientSync ncs = new NetSyncClientSync();

            ncs.TestCalendarPreviewTable();

            ncs = null;
        }
    }
}
