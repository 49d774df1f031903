/*
 * Declares the two fields shared by event entity rows: the case display identifier and the event
 * row ID.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class EntityBase
    {
        [Display(Name = "תיק הוצלפ", GroupName = "", Description = "")]
        public string CaseDisplayIdentifier;

        [Display(Name = "קוד שורה באירועים", GroupName = "", Description = "")]
        public int EventRowID;
    }
}
