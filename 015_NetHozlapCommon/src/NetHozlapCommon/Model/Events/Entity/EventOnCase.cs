/*
 * Describes one event on a case with text fields for description, type and number, plus a list of
 * attached DocumentDetails. The list starts empty, so an event without documents has an empty
 * list, not null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class EventOnCase
    {
        [Display(Name = "אירוע תיאור")]
        public string EventDesc;

        [Display(Name = "סוג אירוע")]
        public string EventTypeDesc;

        [Display(Name = "מספר אירוע")]
        public string CaseEventTypeID;

        [Display(Name = "מסמכים מצורפים")]
        public List<DocumentDetails> DocumentsList = new List<DocumentDetails>();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
