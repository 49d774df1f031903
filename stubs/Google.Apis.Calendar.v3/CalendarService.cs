// Stand-in for the Google Calendar v3 client library (Google.Apis.Calendar.v3, not served here).
// Only the members GooglaCalSyncV3 calls. No network: calendars and events live in a JSON file named by
// the environment variable GOOGLE_CALENDAR_STANDIN_FILE (default: google-calendar.json beside the program).
// Requests need the signed-in UserCredential (token read by the served Google.Apis.Auth from the host's store).
// Deleted events keep status "cancelled"; Events.List pages (MaxResults, PageToken) and filters by UpdatedMin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3
{
    public class CalendarService : IDisposable
    {
        public static class Scope { public const string Calendar = "https://www.googleapis.com/auth/calendar"; }

        internal class Store
        {
            public List<Data.Calendar> Calendars = new List<Data.Calendar>();
            public Dictionary<string, List<Event>> Events = new Dictionary<string, List<Event>>();
        }

        readonly UserCredential credential;
        public CalendarService(BaseClientService.Initializer initializer)
        {
            credential = initializer.HttpClientInitializer as UserCredential;
            CalendarList = new CalendarListResource(this);
            Calendars = new CalendarsResource(this);
            Events = new EventsResource(this);
        }
        public CalendarListResource CalendarList { get; }
        public CalendarsResource Calendars { get; }
        public EventsResource Events { get; }
        public void Dispose() { }

        static string FilePath => Environment.GetEnvironmentVariable("GOOGLE_CALENDAR_STANDIN_FILE") is string f && f.Length > 0
            ? f : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "google-calendar.json");

        // Runs one request on the stored data; the file is rewritten after each request.
        internal T Run<T>(Func<Store, T> op)
        {
            if (credential?.Token == null || string.IsNullOrEmpty(credential.Token.AccessToken ?? credential.Token.RefreshToken))
                throw new GoogleStandInException(401, "Login Required");
            Store s = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(FilePath)) ?? new Store() : new Store();
            T result = op(s);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(s, Formatting.Indented));
            return result;
        }

        internal static List<Event> EventsOf(Store s, string calendarId)
        {
            if (!s.Calendars.Any(c => c.Id == calendarId)) throw new GoogleStandInException(404, "Not Found");
            if (!s.Events.TryGetValue(calendarId, out var list)) s.Events[calendarId] = list = new List<Event>();
            return list;
        }
        internal static string NewId() => Guid.NewGuid().ToString("N");
        internal static T Copy<T>(T o) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(o));
    }

    public class GoogleStandInException : Exception
    {
        public int Code { get; }
        public GoogleStandInException(int code, string message) : base("Google.Apis.Requests.RequestError " + message + " [" + code + "]") { Code = code; }
    }

    public class Request<T>
    {
        readonly Func<T> run;
        internal Request(Func<T> run) { this.run = run; }
        public T Execute() => run();
    }

    public class CalendarListResource
    {
        readonly CalendarService svc;
        internal CalendarListResource(CalendarService svc) { this.svc = svc; }
        public ListRequest List() => new ListRequest(svc);

        public class ListRequest
        {
            readonly CalendarService svc;
            internal ListRequest(CalendarService svc) { this.svc = svc; }
            public bool? ShowDeleted { get; set; }
            public bool? ShowHidden { get; set; }
            public CalendarList Execute() => svc.Run(s => new CalendarList
            {
                Items = s.Calendars.Select(c => new CalendarListEntry
                { Id = c.Id, Summary = c.Summary, Description = c.Description, Kind = "calendar#calendarListEntry", Location = c.Location, TimeZone = c.TimeZone }).ToList()
            });
        }
    }

    public class CalendarsResource
    {
        readonly CalendarService svc;
        internal CalendarsResource(CalendarService svc) { this.svc = svc; }

        public Request<Data.Calendar> Insert(Data.Calendar body) => new Request<Data.Calendar>(() => svc.Run(s =>
        {
            var c = CalendarService.Copy(body);
            c.Id = CalendarService.NewId() + "@group.calendar.google.com";
            c.Kind = "calendar#calendar";
            s.Calendars.Add(c);
            return CalendarService.Copy(c);
        }));

        public Request<Data.Calendar> Update(Data.Calendar body, string calendarId) => new Request<Data.Calendar>(() => svc.Run(s =>
        {
            int i = s.Calendars.FindIndex(c => c.Id == calendarId);
            if (i < 0) throw new GoogleStandInException(404, "Not Found");
            var c = CalendarService.Copy(body);
            c.Id = calendarId;
            c.Kind = "calendar#calendar";
            s.Calendars[i] = c;
            return CalendarService.Copy(c);
        }));
    }

    public class EventsResource
    {
        readonly CalendarService svc;
        internal EventsResource(CalendarService svc) { this.svc = svc; }

        public ListRequest List(string calendarId) => new ListRequest(svc, calendarId);

        // A deleted (cancelled) event is gone for Get, Update and Delete.
        static Event Find(CalendarService.Store s, string calendarId, string eventId)
            => CalendarService.EventsOf(s, calendarId).FirstOrDefault(e => e.Id == eventId && e.Status != "cancelled")
               ?? throw new GoogleStandInException(404, "Not Found");

        public Request<Event> Get(string calendarId, string eventId)
            => new Request<Event>(() => svc.Run(s => CalendarService.Copy(Find(s, calendarId, eventId))));

        public Request<string> Delete(string calendarId, string eventId) => new Request<string>(() => svc.Run(s =>
        {
            var e = Find(s, calendarId, eventId);
            e.Status = "cancelled";
            e.Updated = DateTime.Now;
            return "";
        }));

        public Request<Event> Update(Event body, string calendarId, string eventId) => new Request<Event>(() => svc.Run(s =>
        {
            var e = Find(s, calendarId, eventId);
            e.Summary = body.Summary;
            e.Start = body.Start;
            e.End = body.End;
            e.Updated = DateTime.Now;
            return CalendarService.Copy(e);
        }));

        public Request<Event> Insert(Event body, string calendarId) => new Request<Event>(() => svc.Run(s =>
        {
            var e = CalendarService.Copy(body);
            e.Id = CalendarService.NewId();
            e.Status = "confirmed";
            e.Updated = DateTime.Now;
            CalendarService.EventsOf(s, calendarId).Add(e);
            return CalendarService.Copy(e);
        }));

        public class ListRequest
        {
            readonly CalendarService svc;
            readonly string calendarId;
            internal ListRequest(CalendarService svc, string calendarId) { this.svc = svc; this.calendarId = calendarId; }
            public int? MaxResults { get; set; }
            public string PageToken { get; set; }
            public bool? ShowDeleted { get; set; }
            public bool? ShowHiddenInvitations { get; set; }
            public DateTime? UpdatedMin { get; set; }

            public Data.Events Execute() => svc.Run(s =>
            {
                var all = CalendarService.EventsOf(s, calendarId)
                    .Where(e => (ShowDeleted == true || e.Status != "cancelled") && (UpdatedMin == null || e.Updated >= UpdatedMin))
                    .ToList();
                int from = string.IsNullOrEmpty(PageToken) ? 0 : int.Parse(PageToken), size = MaxResults ?? 250;
                return new Data.Events
                {
                    Items = all.Skip(from).Take(size).Select(CalendarService.Copy).ToList(),
                    NextPageToken = from + size < all.Count ? (from + size).ToString() : null
                };
            });
        }
    }
}

namespace Google.Apis.Calendar.v3.Data
{
    public class Calendar
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string TimeZone { get; set; }
        public string Kind { get; set; }
        public string Location { get; set; }
    }
    public class CalendarListEntry
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Kind { get; set; }
        public string Location { get; set; }
        public string TimeZone { get; set; }
    }
    public class CalendarList { public IList<CalendarListEntry> Items { get; set; } }
    public class EventDateTime { public DateTime? DateTime { get; set; } }
    public class Event
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string Status { get; set; }
        public DateTime? Updated { get; set; }
        public EventDateTime Start { get; set; }
        public EventDateTime End { get; set; }
    }
    public class Events
    {
        public IList<Event> Items { get; set; }
        public string NextPageToken { get; set; }
    }
}
