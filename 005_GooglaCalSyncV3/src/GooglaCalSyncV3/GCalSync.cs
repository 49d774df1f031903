/*
 * Synchronizes a Google calendar with calendar rows held in the repository `tj`, using the Google
 * Calendar v3 API. Each public entry point first builds an authorized CalendarService through
 * SetCalendarService. It then finds or creates the calendar by name and stores its id in
 * GoogleCalendarId, which every later event call targets. SyncCalendars first queues planned
 * operations into TaskSet: TwoWaySync_SendToGcal checks each repository row against Google, and
 * TwoWaySync_SendToLegal checks Google events changed since the last sync. TwoWaySync_Execute then
 * applies the queued tasks in order, skipping those the chosen direction forbids. EndService
 * disposes Service after an operation, so any later Google call must first run SetCalendarService
 * again.
 */
using GooglaCalSyncV3;
using System;
using Google.Apis.Auth.OAuth2;
using System.Threading;
using Google.Apis.Calendar.v3;
using Google.Apis.Services;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Util.Store;
using System.Collections.Generic;
using EventTime = Google.Apis.Calendar.v3.Data.EventDateTime;

namespace GooglaCalSyncV3
{
    /// <summary>
    /// One instance holds one repository and, while an operation runs, one API service; Dispose
    /// releases both.
    /// </summary>
    class GCalSync : IDisposable
    {
        /// <summary>
        /// Set by SetCalendarService and cleared by EndService; every Google request below
        /// dereferences it, so it must be set up before any of them runs.
        /// </summary>
        private CalendarService Service;
        /// <summary>
        /// Id of the calendar that every event read and write targets; an empty value means lookup
        /// or creation failed, and SyncCalendars checks for that before planning any task.
        /// </summary>
        private string GoogleCalendarId = string.Empty;
        /// <summary>
        /// Direction of a sync run: TwoWay plans and applies work both ways, OneWay_ToGoogle only
        /// writes to Google, OneWay_ToLegal only writes to the repository. None passes none of the
        /// checks in SyncCalendars, so no task is queued, yet the run still records a new last-sync
        /// time.
        /// </summary>
        public enum GCalSyncOption
        {
            None,
            OneWay_ToGoogle,
            TwoWay,
            OneWay_ToLegal
        }


        /// <summary>
        /// Copied from the SyncCalendars argument so that TwoWaySync_Execute filters tasks by the
        /// same direction that was used to plan them.
        /// </summary>
        private GCalSyncOption currentSyncOption;
        /// <summary>
        /// Supplies rows, trace records, credentials and sync times; created in the constructor and
        /// disposed in Dispose.
        /// </summary>
        private TelveraRepository tj;
        /// <summary>
        /// Replaced with an empty list at the start of each SyncCalendars run, filled by the
        /// planning methods and read in insertion order by TwoWaySync_Execute.
        /// </summary>
        private List<ModelTaskSetItem> TaskSet;

        /// <summary>
        /// CTOR
        /// </summary>
        public GCalSync()
        {
            // Public operations check the repository's IsError flag before they make any Google
            // request.
            tj = new TelveraRepository();
        }
        /// <summary>
        /// Проверка: подключение и поиск/создание календаря по умолчанию
        /// </summary>
        public static void Test()
        {
            GCalSync sync = new GCalSync();
            // Authorizes and then finds or creates the calendar with the fallback name LEGAL,
            // because the empty default name is replaced by it; the service is not disposed
            // afterwards.
            sync.SetCalendarService();
            sync.SetOrCreateGoogleCalendar();
        }

        /// <summary>
        /// Проверка валидности ключей и соединения с сервером
        /// </summary>
        /// <returns></returns>
        public bool TestAPI()
        {
            // Creates a separate test calendar if it is missing, renames it to a backup name, then
            // checks that the calendar list can still be read.
            string calName = tj.GcalAcl.CalendarName + "_test";
            SetCalendarService();
            // The test calendar name is the configured name plus _test, so this check never
            // touches the calendar used for syncing.
            SetOrCreateGoogleCalendar(calName);
            // DeleteCalendar renames rather than deletes, so each test run leaves one renamed
            // backup calendar in the account.
            DeleteCalendar(calName);
            // The result depends only on this final list request, because the two calendar steps
            // above log their errors and swallow them.
            return TryCalendars();
        }

        /// <summary>
        /// Синхронизация календарей
        /// </summary>
        public void SyncCalendars(GCalSyncOption syncOption = GCalSyncOption.TwoWay)
        {
            // Stored before any other step so that TwoWaySync_Execute sees the same direction as
            // the planning steps.
            currentSyncOption = syncOption;
            if (syncOption == GCalSyncOption.TwoWay)
                Console.WriteLine("Starting TwoWaySync");
            else if (syncOption == GCalSyncOption.OneWay_ToLegal)
                Console.WriteLine("Starting OneWay TO LEGAL");
            else if (syncOption == GCalSyncOption.OneWay_ToGoogle)
                Console.WriteLine("Starting OneWay TO GOOGLE");

            // Stops before authorization when the repository reports a connection error; this path
            // only logs and returns, while LinkGoogleCalendarWithLegalUser throws.
            if (tj.IsError)
            {
                Console.WriteLine("ERROR TelveraJumper: Connection error");
                return;
            }
            // Taken before any work and saved as the new last-sync time. Events written to Google
            // during this run have later update times, so the next run's change query returns them
            // again.
            DateTime dateStart = DateTime.Now;
            // Lower bound for the UpdatedMin filter applied to the Google change query below.
            DateTime lastSync = tj.GetCalendarLastSyncTime();

            SetCalendarService();
            // Sets GoogleCalendarId. If the lookup fails, the id stays empty and the check below
            // ends the run.
            SetOrCreateGoogleCalendar(tj.GcalAcl.CalendarName);
            if (string.IsNullOrEmpty(GoogleCalendarId))
            {
                Console.WriteLine("ERROR Finding or creating google Calendar '" + tj.GcalAcl.CalendarName + "'");
                return;
            }
            /* Все события СВ календаря*/
            try
            {
                TaskSet = new List<ModelTaskSetItem>();

                /* Legal calendar Items */
                Console.WriteLine("Fetching events from LEGAL");
                // The full repository list; TwoWaySync_SendToGcal makes one Google lookup for each
                // of these rows.
                List<ModelLegalCalendarRow> LegalCalendar = tj.GetLegalCalendarList();
                /* BIN Items */
                List<ModelLegalCalendarRow> LegalCalBIN = tj.GetLegalCalendarBINList();
                /* Delete from BIN */

                if (syncOption == GCalSyncOption.TwoWay
                || syncOption == GCalSyncOption.OneWay_ToGoogle)
                    DeleteItemsFromGCal(LegalCalBIN);


                /* События, измененные после даты синхр */
                Console.WriteLine("Fetching changed events from GOOGLE CALENDAR");
                // Returns the Google events updated at or after lastSync, with deleted events
                // excluded.
                List<ModelLegalCalendarRow> gcalChangingItems = GetListOfGoogleCalendarItems(DateTime.Today, lastSync);

                // Google-bound tasks are queued before repository-bound ones, so
                // TwoWaySync_Execute also runs them first.
                if (currentSyncOption == GCalSyncOption.TwoWay
                || currentSyncOption == GCalSyncOption.OneWay_ToGoogle)
                    TwoWaySync_SendToGcal(LegalCalendar);

                if (currentSyncOption == GCalSyncOption.TwoWay
                || currentSyncOption == GCalSyncOption.OneWay_ToLegal)
                    TwoWaySync_SendToLegal(gcalChangingItems);

                // An exception thrown while applying the tasks aborts the remaining ones and skips
                // both sync-time writes below.
                TwoWaySync_Execute();



                // Both timestamps are written only after every task has run, so a failed run is
                // planned again from the old last-sync time.
                tj.UpdateDateLastSyncInTrace(dateStart);
                tj.SetCalendarLastSyncTime(dateStart);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller receives no failure signal.
                Console.WriteLine("ERROR Sync Process: " + ex.Message);
            }
            finally
            {
                // Reached only once the try block has been entered; the two early returns above
                // skip disposal.
                EndService();
            }
        }
        /// <summary>
        /// Привязка календаря ГУГЛ к пользователю Legal
        /// </summary>
        public void LinkGoogleCalendarWithLegalUser()
        {
            Console.WriteLine("Starting Legal-Google Pairing process...");
            // Unlike SyncCalendars, this throws, so a caller pairing a user is told about the
            // failure.
            if (tj.IsError)
            {
                Console.WriteLine("ERROR TelveraJumper: Connection error");
                throw new Exception("TelveraJumper Connection error");
            }

            SetCalendarService();
            // Pairing consists of making sure a calendar with the configured name exists in the
            // authorized account.
            SetOrCreateGoogleCalendar(tj.GcalAcl.CalendarName);
            if (string.IsNullOrEmpty(GoogleCalendarId))
            {
                // The exception carries the calendar name so the caller can report it.
                throw new Exception("ERROR Finding or creating google Calendar '" + tj.GcalAcl.CalendarName + "'");
            }
            // Disposed only on success; both throws above leave Service as it was.
            EndService();
        }
        /// <summary>
        /// Renames the configured calendar through DeleteCalendar. The next SyncCalendars run no
        /// longer finds that name, so it creates a fresh, empty calendar.
        /// </summary>
        public void DeleteSyncCalendarInGoogle()
        {
            Console.WriteLine("Starting Legal-Goole Pairing process...");
            if (tj.IsError)
            {
                Console.WriteLine("ERROR TelveraJumper: Connection error");
                return;
            }

            SetCalendarService();
            DeleteCalendar(tj.GcalAcl.CalendarName);
            EndService();
        }
        /// <summary>
        /// Два направления = гугл
        /// </summary>
        /// <param name="gcalItems"></param>
        private void TwoWaySync_SendToLegal(List<ModelLegalCalendarRow> gcalItems)
        {
            // Plans repository-bound work for the Google events changed since the last sync. An
            // event whose trace shows deletion in the repository is queued as DeleteInGCal, and an
            // event with no trace entry is queued as InsertToLegal. A traced event that was not
            // deleted gets no task.
            int i = 0;
            foreach (ModelLegalCalendarRow gcalItem in gcalItems)
            {
                i++;
                Console.WriteLine(string.Format("_SendToLegal {0}/{1}",
                    i, gcalItems.Count));
                // The trace is looked up by ActGUID, which for a converted Google event holds the
                // Google event id.
                bool isEventIdExists = tj.ExistEventIdInTrace(gcalItem.ActGUID);

                /* Обработка удаленных в Legal событий*/
                if (tj.ExistEventIdInTraceDeletedInLegal(gcalItem.ActGUID))
                {
                    // Deletion takes priority over insertion. ItemSource is the converted Google
                    // row, so RemoveEventFromGCal deletes by that Google id.
                    TaskSet.Add(new ModelTaskSetItem
                    {
                        TaskOperator = TelveraRepository.GCalSyncTaskOperaion.DeleteInGCal,
                        ItemSource = gcalItem,
                        ItemTarget = null
                    });
                }
                else if (!isEventIdExists)
                {
                    // ItemTarget stays null because the insert reads only ItemSource fields.
                    TaskSet.Add(new ModelTaskSetItem
                    {
                        TaskOperator = TelveraRepository.GCalSyncTaskOperaion.InsertToLegal,
                        ItemSource = gcalItem,
                        ItemTarget = null
                    });

                }
            }
        }
        /// <summary>
        /// Два направления = Legal
        /// </summary>
        /// <param name="legalItems"></param>
        private void TwoWaySync_SendToGcal(List<ModelLegalCalendarRow> legalItems)
        {
            // Queues Google-bound work for each repository row: an insert, a DeleteInLegal mark,
            // or an update chosen by comparing change times.
            int i = 0;
            foreach (ModelLegalCalendarRow legalItem in legalItems)
            {
                i++;
                Console.WriteLine(string.Format("PREPARE EVENT _SendToGcal {0}/{1}",
                    i, legalItems.Count));
                // One Get request per row plus a 250 ms pause, so run time grows with the size of
                // the repository list; any error, including not found, yields null.
                Event calItem = FindItemInGCal(legalItem);

                if (calItem == null)
                {
                    // A row with a trace entry but no Google event counts as removed in Google and
                    // is queued as DeleteInLegal; a row with no trace entry has never been sent,
                    // so it is queued as InsertToGcal.
                    if (tj.ExistEventIdInTrace(legalItem.ActGUID))
                    {
                        TaskSet.Add(new ModelTaskSetItem
                        {
                            TaskOperator = TelveraRepository.GCalSyncTaskOperaion.DeleteInLegal,
                            ItemSource = legalItem,
                            ItemTarget = null
                        });
                    }
                    else
                    {
                        TaskSet.Add(new ModelTaskSetItem
                        {
                            TaskOperator = TelveraRepository.GCalSyncTaskOperaion.InsertToGcal,
                            ItemSource = legalItem,
                            ItemTarget = null
                        });
                    }
                }
                else
                {
                    // Converted so that both sides can be compared on the same fields.
                    ModelLegalCalendarRow calendarItem = ConvertGCalEventToModelLegalCalendarRow(calItem);
                    TowWaySync_AddTaskByCompare(legalItem, calendarItem);
                }
            }

        }
        /// <summary>
        /// Сравнивает объект легала и гуглкалендаря
        /// </summary>
        /// <param name="legalItem"></param>
        /// <param name="gcalItem"></param>
        /// <returns></returns>
        private void TowWaySync_AddTaskByCompare(ModelLegalCalendarRow legalItem, ModelLegalCalendarRow gcalItem)
        {
            // Equal change times mean nothing to do. Otherwise the side changed more recently
            // wins. Example: repository change 10:05 and Google change 10:00, with equal start and
            // end times but different titles, queues UpdateToGcal.
            if (legalItem.ActChange == gcalItem.ActChange)
            {
                return;
            }

            // A newer Google event only queues UpdateToLegal when start or end differ, because the
            // repository update writes times only.
            if (legalItem.ActChange > gcalItem.ActChange)
            {
                // The non-short-circuit | evaluates all three comparisons; the Google summary is
                // compared with ActTeurVirtual, not with ActTeur.
                if (gcalItem.ActStartTime != legalItem.ActStartTime | gcalItem.ActEndTime != legalItem.ActEndTime | gcalItem.ActTeur != legalItem.ActTeurVirtual)
                {
                    // ItemTarget is the converted Google row, whose ActGUID lets UpdateItemToGCal
                    // find the event again.
                    TaskSet.Add(new ModelTaskSetItem
                    {
                        TaskOperator = TelveraRepository.GCalSyncTaskOperaion.UpdateToGcal,
                        ItemSource = legalItem,
                        ItemTarget = gcalItem
                    });
                }
            }
            else
            {
                if (gcalItem.ActStartTime != legalItem.ActStartTime | gcalItem.ActEndTime != legalItem.ActEndTime)
                {
                    // The roles are swapped here: ItemSource is the Google row, and ItemTarget is
                    // the repository row whose ActID selects the record to update.
                    TaskSet.Add(new ModelTaskSetItem
                    {
                        TaskOperator = TelveraRepository.GCalSyncTaskOperaion.UpdateToLegal,
                        ItemSource = gcalItem,
                        ItemTarget = legalItem
                    });
                }

            }
        }
        /// <summary>
        /// Applies every queued task in order and prints progress; each case starts with a
        /// direction check.
        /// </summary>
        private void TwoWaySync_Execute()
        {
            int i = 0;
            foreach (ModelTaskSetItem task in TaskSet)
            {
                i++;
                Console.Write(string.Format("\n_Execute {0}/{1} {2}.......",
                    i, TaskSet.Count, task.TaskOperator.ToString()));

                // A forbidden direction triggers continue, which also skips the OK mark for that
                // task.
                switch (task.TaskOperator)
                {
                    case TelveraRepository.GCalSyncTaskOperaion.DeleteInGCal:
                        if (currentSyncOption== GCalSyncOption.OneWay_ToLegal)
                            continue;
                        // Skipped for OneWay_ToLegal; the delete uses ItemSource's ActGUID as the
                        // Google event id.
                        RemoveEventFromGCal(task.ItemSource);
                        break;

                    case TelveraRepository.GCalSyncTaskOperaion.InsertToGcal:
                        if (currentSyncOption == GCalSyncOption.OneWay_ToLegal)
                            continue;
                        InsertItemToGCal(task.ItemSource);
                        break;

                    case TelveraRepository.GCalSyncTaskOperaion.UpdateToGcal:
                        if (currentSyncOption == GCalSyncOption.OneWay_ToLegal)
                            continue;
                        // Copies the repository fields onto the converted Google row. That row
                        // keeps the Google event id in ActGUID, so the same event is overwritten.
                        task.ItemTarget.ActStartTime = task.ItemSource.ActStartTime;
                        task.ItemTarget.ActEndTime = task.ItemSource.ActEndTime;
                        task.ItemTarget.ActTeur = task.ItemSource.ActTeur;
                        task.ItemTarget.ActKindID = task.ItemSource.ActKindID;
                        task.ItemTarget.ActKindTeur = task.ItemSource.ActKindTeur;
                        task.ItemTarget.CaseNum = task.ItemSource.CaseNum;
                        task.ItemTarget.CaseCustName = task.ItemSource.CaseCustName;
                        task.ItemTarget.Lsender = task.ItemSource.Lsender;
                        task.ItemTarget.Bpostponed = task.ItemSource.Bpostponed;

                        // Builds the summary from the copied fields and sends start, end and
                        // summary.
                        UpdateItemToGCal(task.ItemTarget);
                        break;

                    case TelveraRepository.GCalSyncTaskOperaion.DeleteInLegal:
                        if (currentSyncOption == GCalSyncOption.OneWay_ToGoogle)
                            continue;
                        break;
                    case TelveraRepository.GCalSyncTaskOperaion.InsertToLegal:
                        if (currentSyncOption == GCalSyncOption.OneWay_ToGoogle)
                            continue;

                        // Passes the Google event id and the configured calendar name along with
                        // the times and title.
                        tj.InsertLegalItem(task.ItemSource.ActStartTime, task.ItemSource.ActEndTime,
                                    task.ItemSource.ActTeur, task.ItemSource.ActGUID, tj.GcalAcl.CalendarName);
                        break;
                    case TelveraRepository.GCalSyncTaskOperaion.UpdateToLegal:
                        if (currentSyncOption == GCalSyncOption.OneWay_ToGoogle)
                            continue;
                        // ActID comes from the repository row in ItemTarget; only start and end
                        // are written back.
                        tj.UpdateLegalItem(task.ItemTarget.ActID, task.ItemSource.ActStartTime, task.ItemSource.ActEndTime);
                        break;
                    default:
                        break;

                }
                // Printed for every task that was not skipped, whether or not the call it made
                // succeeded.
                Console.Write("OK");
            }
            Console.Write("\n");
        }



        /// <summary>
        /// Преобразование ивента гугла в календарь легала
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private ModelLegalCalendarRow ConvertGCalEventToModelLegalCalendarRow(Google.Apis.Calendar.v3.Data.Event e)
        {
            // Maps a Google event onto the row model: the Google id goes to ActGUID and the update
            // time to ActChange. A missing update time, start or end falls back to DateTime's
            // default 0001-01-01; all-day events carry a Date but no DateTime, so they get that
            // default as well.
            try
            {
                ModelLegalCalendarRow target = new ModelLegalCalendarRow()
                {
                    ActGUID = e.Id,
                    ActChange = e.Updated ?? new DateTime(),
                    ActStartTime = e.Start?.DateTime ?? new DateTime(),
                    ActEndTime = e.End?.DateTime ?? new DateTime(),
                    ActTeur = e.Summary ?? string.Empty,
                };
                return target;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }


        /// <summary>
        /// Проверка соединения: получение списка календарей
        /// </summary>
        private bool TryCalendars()
        {
            try
            {
                // Success means only that the list request completed; a null item list still
                // returns true.
                IList<CalendarListEntry> calendars = Service.CalendarList.List().Execute().Items;
                if (calendars != null)
                {
                    Console.WriteLine("Found Calendars: {0}", calendars.Count);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Сервер + проверка
        /// </summary>
        /// <param name="calendarName"></param>
        private void SetOrCreateGoogleCalendar(string calendarName = "")
        {

            try
            {
                // Empty or null names fall back to LEGAL, as in CreateCalendar.
                if (string.IsNullOrEmpty(calendarName))
                    calendarName = "LEGAL";

                // The id found or created here is reused by every event request in the same
                // operation.
                IList<CalendarListEntry> calendars = Service.CalendarList.List().Execute().Items;

                /* Если есть такой календарь беремего календарь */
                bool isFound = false;
                foreach (CalendarListEntry c in calendars)
                {
                    // Exact, case-sensitive match on the display name; when several calendars
                    // share the name, the first one listed wins.
                    if (c.Summary == calendarName)
                    {
                        GoogleCalendarId = c.Id;
                        isFound = true;
                        break;
                    }
                }

                /* если календаря нет, он создается */
                if (!isFound)
                    GoogleCalendarId = CreateCalendar(calendarName);
            }
            catch (Exception e)
            {
                // Cleared so that callers can detect the failure by the empty id.
                GoogleCalendarId = string.Empty;
                Console.WriteLine("ERROR Create/Set Calendar::" + e.Message);
            }

        }
        /// <summary>
        /// Создание календаря
        /// </summary>
        /// <param name="calendarName"></param>
        /// <returns></returns>
        private string CreateCalendar(string calendarName = "")
        {
            // Gives the same LEGAL fallback as SetOrCreateGoogleCalendar, so both methods agree on
            // the default name.
            if (string.IsNullOrEmpty(calendarName))
                calendarName = "LEGAL";

            Google.Apis.Calendar.v3.Data.Calendar newCal = new Google.Apis.Calendar.v3.Data.Calendar();
            newCal.Summary = calendarName;
            newCal.Description = "Legal Calendar Sync";
            // Description and time zone are fixed values for every calendar created here.
            newCal.TimeZone = "Asia/Jerusalem";

            // Returns the id Google assigns, which the caller stores as GoogleCalendarId.
            return Service.Calendars.Insert(newCal).Execute().Id;
        }
        /// <summary>
        /// Удаление календаря
        /// </summary>
        /// <param name="calendarName"></param>
        private void DeleteCalendar(string calendarName = "LEGAL")
        {
            // Instead of deleting, renames the first calendar that carries the given name.
            Console.WriteLine("Try Delete(RENAME) Calendar " + calendarName);
            try
            {
                CalendarList cL = Service.CalendarList.List().Execute();
                foreach (CalendarListEntry cle in cL.Items)
                {
                    // The new name appends _backup_ and the local time in yyyyMMdd_HHmm:ss format.
                    // Description, location and time zone are copied over, so only the name
                    // changes and the original name becomes free again.
                    if (cle.Summary == calendarName)
                    {
                        /* Для удаления используется мнимое обновление календаря*/
                        Google.Apis.Calendar.v3.Data.Calendar calUpdateInfo = new Google.Apis.Calendar.v3.Data.Calendar()
                        {
                            Summary = cle.Summary + "_backup_" + DateTime.Now.ToString("yyyyMMdd_HHmm:ss"),
                            Description = cle.Description,
                            Kind = cle.Kind,
                            Location = cle.Location,
                            TimeZone = cle.TimeZone

                        };
                        /* Новый календарь */
                        Google.Apis.Calendar.v3.Data.Calendar newCalendar = Service.Calendars.Update(calUpdateInfo, cle.Id).Execute();
                        Console.WriteLine("new calendar name: " + newCalendar.Summary);
                        Console.WriteLine("Delete(RENAME) OK.");
                        return;
                    }
                }
                // Reached when no entry matches; nothing is changed.
                Console.WriteLine("Calendar " + calendarName + " NOT FOUND!");
            }
            catch (Exception ex)
            {
                // Errors are logged only, so callers continue as if the rename had happened.
                Console.WriteLine("ERROR::" + ex.Message);
            }
        }

        /// <summary>
        /// Восстановление всех удаленных событий из всех календарей на сервере
        /// </summary>
        public void RecoverAllEventsFromAllCalendars()
        {
            // Walks every calendar, including hidden and deleted list entries, pages through each
            // one's events with deleted events shown, and writes the cancelled ones to one file
            // per calendar; no request here changes Google data.
            Console.WriteLine("Try recover all events");
            try
            {
                int i = 0;
                SetCalendarService();

                CalendarListResource.ListRequest cListRequest = Service.CalendarList.List();
                cListRequest.ShowDeleted = true;
                cListRequest.ShowHidden = true;
                CalendarList cL = cListRequest.Execute();
                foreach (CalendarListEntry cle in cL.Items)
                {
                    i++;
                    // Overwrites the shared GoogleCalendarId, so after this method it holds the
                    // last listed calendar's id.
                    GoogleCalendarId = cle.Id;
                    List<ModelLegalCalendarRow> calItems = new List<ModelLegalCalendarRow>();
                    string nextPageToken = null;
                    do
                    {
                        Events events = null;

                        try
                        {

                            EventsResource.ListRequest l = Service.Events.List(GoogleCalendarId);

                            // Null on the first page; each later request resumes from the token
                            // the previous page returned.
                            l.PageToken = nextPageToken;
                            l.ShowDeleted = true;
                            l.ShowHiddenInvitations = true;
                            events = l.Execute();
                        }
                        catch (Exception ex)
                        {
                            // A failed request ends the listing of this calendar; the error is
                            // reported and the items read so far are kept.
                            Console.WriteLine("ERROR ListEvents(" + cle.Id + ")::" + ex.Message);
                            // A failed page request ends the listing for this calendar only; the
                            // file is still written with the items collected so far.
                            break;
                        }
                        foreach (Event e in events.Items)
                        {
                            // Deleted events come back with status cancelled because ShowDeleted
                            // is set; the comparison is done in lowercase.
                            if (e.Status.ToLower() == "cancelled")
                            {
                                ModelLegalCalendarRow item = ConvertGCalEventToModelLegalCalendarRow(e);
                                calItems.Add(item);
                            }
                        }
                        nextPageToken = events.NextPageToken;
                    } while (nextPageToken != null);

                    // The file name is the calendar's position, summary and id, e.g.
                    // 3_Work_abc.txt for the third listed calendar.
                    string fName = string.Format("{0}_{1}_{2}.txt",i,  cle.Summary, cle.Id);
                    Shared.SerializeObject(calItems, fName);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR::" + ex.Message);
            }
        }
        /// <summary>
        /// Builds an authorized CalendarService from the client id and secret held in the
        /// repository. Tokens are stored in TelveraDataStore under the user's Gmail address, or
        /// under a fixed fallback key when no address is stored. The call blocks on AuthorizeAsync
        /// through .Result, so it can wait on an interactive browser consent when no stored token
        /// is found.
        /// </summary>
        private void SetCalendarService()
        {
            string userName = tj.GCalendarGetUserGmailAddress();
            if (string.IsNullOrEmpty(userName)) userName = "LALALA";

            ClientSecrets MyClientSecrets = new ClientSecrets();
            MyClientSecrets.ClientId = tj.GcalAcl.Key1;
            MyClientSecrets.ClientSecret = tj.GcalAcl.Key2;

            TelveraDataStore ds = new TelveraDataStore();

            /* Аутэтификация */
            UserCredential credential = GoogleWebAuthorizationBroker.AuthorizeAsync(MyClientSecrets,
                new[] { CalendarService.Scope.Calendar },
                userName,
                CancellationToken.None, ds).Result;

            // The ApplicationName is sent with every request made through this service.
            Service = new CalendarService(new BaseClientService.Initializer
            {
                HttpClientInitializer = credential,
                ApplicationName = "LegalGoogleSyncV3"
            });

        }
        /// <summary>
        /// Интервал между операциями с календариями
        /// </summary>
        private void SleepIter()
        {
            // A fixed 250 ms pause placed around the individual event requests, which limits the
            // request rate.
            System.Threading.Thread.Sleep(250);
        }
        /// <summary>
        /// Список событий СВ календарь измененные, не удаленные, в датах
        /// </summary>
        /// <param name="dateStart"></param>
        /// <param name="dateLastModified"></param>
        /// <returns></returns>
        private List<ModelLegalCalendarRow> GetListOfGoogleCalendarItems(DateTime dateStart, DateTime dateLastModified)
        {
            // Collects every page of the change query into one list.
            List<ModelLegalCalendarRow> calItems = new List<ModelLegalCalendarRow>();
            string nextPageToken = null;
            do
            {
                EventsResource.ListRequest l = Service.Events.List(GoogleCalendarId);
                l.PageToken = nextPageToken;
                // Restricts results to events whose last modification is at or after the given
                // time.
                l.UpdatedMin = dateLastModified;
                l.ShowDeleted = false;
                // Errors are not caught here; they propagate to the catch in SyncCalendars and end
                // the run.
                Events events = l.Execute();
                foreach (Event calendarItem in events.Items)
                {
                    ModelLegalCalendarRow item = ConvertGCalEventToModelLegalCalendarRow(calendarItem);
                    calItems.Add(item);
                }
                nextPageToken = events.NextPageToken;
            } while (nextPageToken != null);

            return calItems;
        }

        /// <summary>
        /// Поиск СВ события в календаре
        /// </summary>
        /// <param name="calItem"></param>
        /// <returns></returns>
        private Event FindItemInGCal(ModelLegalCalendarRow calItem)
        {
            try
            {
                // Fetches by ActGUID, which must hold the Google event id.
                Event result = Service.Events.Get(GoogleCalendarId, calItem.ActGUID).Execute();
                // The pause follows successful lookups only.
                SleepIter();
                return result;
            }
            catch (Exception)
            {
                // Any failure, not just a missing event, becomes null, and callers treat null as
                // absent.
                return null;
            }
        }
        /// <summary>
        /// Удалить из ГУГЛ события из списка легала БИН
        /// </summary>
        /// <param name="LegalCalBIN"></param>
        private void DeleteItemsFromGCal(List<ModelLegalCalendarRow> LegalCalBIN)
        {
            // Starts at 1 so the progress line reads 1/N for the first item.
            int i = 1;
            foreach (ModelLegalCalendarRow item in LegalCalBIN)
            {
                Console.WriteLine("Deleting: " + i + "/" + LegalCalBIN.Count);
                // The trace's Google sync date is updated only after a successful delete.
                if (RemoveEventFromGCal(item))
                    tj.UpdateTraceLastSyncDateInGoogle(item.ID);
                i++;
            }
        }
        /// <summary>
        /// Удаляет СВ событие из календаря по GUID
        /// </summary>
        /// <param name="calItem"></param>
        /// <returns></returns>
        private bool RemoveEventFromGCal(ModelLegalCalendarRow calItem)
        {
            try
            {
                // Pauses before each delete to pace requests.
                SleepIter();
                Service.Events.Delete(GoogleCalendarId, calItem.ActGUID).Execute();
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR RemoveItem(" + calItem.ActGUID + ")::" + ex.Message);
                return false;
            }
            finally
            {
                // Runs even when the delete failed, so the trace is marked as deleted in Google
                // either way.
                tj.UpdateTraceDeleteInGoogle(calItem.ID);
            }
            return true;
        }
        /// <summary>
        /// Обновить данные события в календаре
        /// </summary>
        /// <param name="calItem"></param>
        /// <returns></returns>
        private bool UpdateItemToGCal(ModelLegalCalendarRow calItem)
        {
            // An end at or before the start becomes start plus 30 minutes, e.g. start 10:00 and
            // end 09:00 give end 10:30; the row object itself is changed.
            if (calItem.ActStartTime >= calItem.ActEndTime)
            {
                calItem.ActEndTime = calItem.ActStartTime.AddMinutes(30);
            }
            // If the event is gone, falls back to an insert, which creates a new event with a new
            // id.
            Event calResItem = FindItemInGCal(calItem);
            /* Если события такого нет то создаем его */
            if (calResItem == null)
                return InsertItemToGCal(calItem);

            // Only start, end and summary are replaced; every other field of the fetched event is
            // sent back unchanged.
            calResItem.Start = new EventTime()
            {
                DateTime = calItem.ActStartTime
            };

            calResItem.End = new EventTime()
            {
                DateTime = calItem.ActEndTime
            };

            calResItem.Summary = GetTitleText(calItem);

            try
            {
                SleepIter();

                // A full update, so the event object fetched above is sent back as a whole.
                Service.Events.Update(calResItem, GoogleCalendarId, calResItem.Id).Execute();
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR UpdateItem(" + calItem.ActGUID + ")::" + e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Добавляет событие к гугл календарю
        /// </summary>
        /// <param name="calItem"></param>
        /// <returns></returns>
        private bool InsertItemToGCal(ModelLegalCalendarRow calItem)
        {
            // Same end-time rule as UpdateItemToGCal, applied before the event is built.
            if (calItem.ActStartTime >= calItem.ActEndTime)
            {
                calItem.ActEndTime = calItem.ActStartTime.AddMinutes(30);
            }

            Event addItem = new Event();
            addItem.Summary = GetTitleText(calItem);
            addItem.Start = new EventTime()
            {
                DateTime = calItem.ActStartTime
            };
            addItem.End = new EventTime()
            {
                DateTime = calItem.ActEndTime
            };
            try
            {
                SleepIter();

                // The id Google assigns is recorded against the repository row id, and later runs'
                // trace checks rely on that pairing.
                Event ef = Service.Events.Insert(addItem, GoogleCalendarId).Execute();
                /* Пишем соответсвия Id-шников */
                tj.UpdateTraceInsertInGoogle(ef.Id, calItem.ID);

            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR InsertItem(" + calItem.ActGUID + ")::" + e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Строит строку для календаря
        /// </summary>
        /// <param name="calItem"></param>
        /// <returns></returns>
        private string GetTitleText(ModelLegalCalendarRow calItem)
        {
            // The kind text is left out when ActKindID equals 14.
            string kindTheur = calItem.ActKindID == 14 ? "" : calItem.ActKindTeur;

            // A lone underscore in these fields counts as empty; the row itself is modified.
            if (calItem.CaseNum == "_")
                calItem.CaseNum = "";

            if (calItem.CaseCustName == "_")
                calItem.CaseCustName = "";

            if (calItem.ActTeur == "_")
                calItem.ActTeur = "";

            // Example: customer Client, empty kind text, title Hearing, empty case number, sender
            // X gives Client  Hearing, , X, and the replace below reduces it to Client Hearing, ,
            // X.
            string res = (calItem.CaseCustName + " " + kindTheur + " " + calItem.ActTeur + ", " + calItem.CaseNum + ", " + calItem.Lsender).Trim();
            // A single pass collapses each pair of spaces, so a run of three spaces still leaves
            // two.
            res = res.Replace("  ", " ");

            // Postponed rows get a fixed marker in front of the title.
            if (calItem.Bpostponed)
                res = "*בוטל* " + res;

            return res;
        }
        private void EndService()
        {
            // Safe to call repeatedly: a null Service is skipped, and the field is always left
            // null.
            if (Service != null)
                Service.Dispose();
            Service = null;

        }
        public void Dispose()
        {
            // Closes the repository first, then the service; the instance cannot be used
            // afterwards because tj is null.
            tj.Dispose();
            tj = null;
            EndService();
        }
    }
}
