/*
 * Console entry point that reads one command word from the first argument, takes a system-wide
 * named mutex so that a second running copy exits at once, and then hands off to one static
 * routine per command. Each routine creates a GCalSync, calls a single operation on it and
 * disposes it. Exceptions are caught and reported as one console line instead of being propagated.
 * A command word that matches no case falls through the switch, and the program ends without
 * output. TEST, DEBUG and DELETE always wait for a key press, and LINK waits only after an error.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Google.Apis.Json;
using System;
using System.Threading;
using System.Globalization;
using System.Xml.Serialization;
using System.Linq;

namespace GooglaCalSyncV3
{
    class Program
    {
        /*
     Only allow one instance of this application
      */
        public static Mutex mSingleton;


        /// <summary>
        /// A null or empty argument array ends the program before the mutex is requested, so a run
        /// with no arguments never holds the instance lock.
        /// </summary>
        static void Main(string[] args)
        {
            string opt = string.Empty;
            if (args == null)
            {
                return;
            }
            else if (args.Length == 0)
            {
                return;
            }
            opt = args[0];

            // The instance check comes after the arguments are validated but before any work, so a
            // second copy only prints a message and returns.
            if (!Program.IsFirstInstance())
            {
                return;
            }

            // The argument is upper-cased, so matching ignores case: for example "sync2" selects
            // Sync2Way.
            switch (opt.ToUpper())
            {
                case "SYNC":
                    Sync();
                    break;
                case "SYNC_TO_LEGAL":
                    SyncToLegal();
                    break;
                case "SYNC2":
                    Sync2Way();
                    break;
                case "LINK":
                    LinkCalendars();
                    break;
                case "DELETE":
                    ResetCalendar();
                    break;
                case "TEST":
                    TestAPI();
                    Console.WriteLine("Press key to exit...");
                    Console.ReadKey();
                    break;
                case "PRINTCRED":
                    PrintCred();
                    break;
                // DEBUG runs the same one-way sync as SYNC and then waits for a key so the console
                // output stays visible.
                case "DEBUG":
                    Sync();
                    Console.WriteLine("Finished...Press any key to close...");
                    Console.ReadKey();
                    break;
            }
        }

        /// <summary>
        /// Tries to get a lock if another instance already locked, to allow only one instance of the application
        /// </summary>
        /// <returns>aquired lock</returns>
        public static bool IsFirstInstance()
        {
            bool createdNew = false;
            // Passing true for initiallyOwned means the process that creates the mutex also owns
            // it; createdNew comes back false when a mutex with this name already exists on the
            // machine.
            Program.mSingleton = new Mutex(true, "GoogleCalSyncV3", out createdNew);
            if (createdNew == false)
            {
                // An instance of our process is already running.
                Console.WriteLine("Already running, exiting");
                return false;
            }


            return true;

        }


        /// <summary>
        /// For testing
        /// </summary>
        static void Test()
        {
            GCalSync gsync = new GCalSync();
            gsync.SyncCalendars(GCalSync.GCalSyncOption.OneWay_ToGoogle);
            gsync.Dispose();
        }



        /// <summary>
        /// Recovers all events from all calendars
        /// </summary>
        static void RestoreAllCalendarEventsToFile()
        {
            GCalSync gsync = new GCalSync();
            gsync.RecoverAllEventsFromAllCalendars();
            gsync.Dispose();
        }

        /// <summary>
        /// Does one way sync , from TELVERA LEGAL --> GOOGLE
        /// </summary>
        public static void Sync()
        {
            // On any exception only its message is printed, and "Sync Finished" is written on both
            // paths because it follows the try/catch.
            try
            {
                GCalSync gsync = new GCalSync();
                gsync.SyncCalendars(GCalSync.GCalSyncOption.OneWay_ToGoogle);
                gsync.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR , Exiting Application::" + ex.Message);
            }
            Console.WriteLine("Sync Finished");
        }



        /// <summary>
        /// Does one way sync , from GOOGLE --> TELVERA LEGAL
        /// </summary>
        public static void SyncToLegal()
        {
            try
            {
                GCalSync gsync = new GCalSync();
                // Same pattern as Sync; only the OneWay_ToLegal option differs.
                gsync.SyncCalendars(GCalSync.GCalSyncOption.OneWay_ToLegal);
                gsync.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR , Exiting Application::" + ex.Message);
            }
            Console.WriteLine("Sync Finished");
        }




        /// <summary>
        /// Does two way sync between GOOGLE and TELVERA LEGAL
        /// </summary>
        public static void Sync2Way()
        {
            try
            {
                GCalSync gsync = new GCalSync();
                // The TwoWay option is the only difference from Sync apart from the closing text.
                gsync.SyncCalendars(GCalSync.GCalSyncOption.TwoWay);
                gsync.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR , Exiting Application::" + ex.Message);
            }
            Console.WriteLine("Sync2 Finished");
        }


        /// <summary>
        /// Links a GOOGLE calendar with a LEGAL user to be used in the sync
        /// </summary>
        public static void LinkCalendars()
        {
            try
            {
                GCalSync gsync = new GCalSync();
                gsync.LinkGoogleCalendarWithLegalUser();
                gsync.Dispose();
            }
            catch (Exception ex)
            {
                // Unlike the sync commands, this one pauses for a key only on failure and prints
                // no completion line on success.
                Console.WriteLine("\nERROR , Exiting Application::" + ex.Message);
                Console.WriteLine("press any key to exit...");
                Console.ReadKey();
            }
        }


        /// <summary>
        /// Resets the calendar in GOOGLE
        /// </summary>
        public static void ResetCalendar()
        {

            try
            {
                GCalSync gsync = new GCalSync();
                gsync.DeleteSyncCalendarInGoogle();
                gsync.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR , Exiting Application::" + ex.Message);
            }
            // The pause follows the try/catch, so it happens after both success and failure.
            Console.WriteLine("Reset Google-LEGAL Calendar Finished...press any key to exit...");
            Console.ReadKey();
        }


        public static void TestAPI()
        {
            try
            {
                Console.WriteLine("TEST Started...");
                GCalSync gsync = new GCalSync();
                // The boolean result picks between the OK and FAIL lines; if an exception is
                // thrown, neither line is printed, only the error and then "TEST Finished".
                bool tmp = gsync.TestAPI();
                gsync.Dispose();
                if (tmp)
                {
                    Console.WriteLine("TEST OK");
                }
                else
                {
                    Console.WriteLine("TEST FAIL");
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR , Exiting Application::" + ex.Message);
            }
            Console.WriteLine("TEST Finished");
        }

        public static void PrintCred()
        {
        }

    }
}
