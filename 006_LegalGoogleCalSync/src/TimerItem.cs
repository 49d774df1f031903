using System;
using System.Collections.Generic;

namespace LegalGoogleCalSync
{
    /// <summary>
    /// A time entry recorded in LegalTimer, received from the web service and stored through AddLegalTimerItem.
    /// </summary>
    public class TimerItem
    {
        public int ID { get; set; }
        public string CaseNum { get; set; }
        public double TotalMinutes { get; set; }
        public DateTime DateCreated { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// The reply of api/legaltimer/ListTimerByUsers: time entries and expenses.
    /// </summary>
    public class TimerRetrieve
    {
        public List<TimerItem> Timers { get; set; }
        public List<TimerClientExpenses> ClientExpenses { get; set; }
    }
}
