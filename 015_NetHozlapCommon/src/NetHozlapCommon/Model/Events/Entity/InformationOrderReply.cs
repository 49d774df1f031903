/*
 * Holds the reply to an information order: the order identifier, the source and entity-type codes,
 * and a data-existence value.
 */
using System.ComponentModel.DataAnnotations;


namespace NetHozlapCommon.Model.Events.Entity
{
    public class InformationOrderReply
    {
        [Display(Name = "צו")] 
        public string OrderId;

        [Display(Name = "סוג מקור מידע", GroupName = "rt_InformationSource.InformationSourceID", Description = "InformationSourceName")]
        public int InformationSourceId;

        [Display(Name = "סוג ישות מידע", GroupName = "rt_InfoEntityType", Description = "Value")]
        public int InfoEntityTypeId;

        /// <summary>
        /// An int rather than a bool, so the type itself does not restrict it to two values.
        /// </summary>
        [Display(Name = "קיים מידע/לא קיים מידע")]
        public int ExistingData;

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
