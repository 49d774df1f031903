/*
 * Holds one information order: its process and order numbers, creation and status dates, and the
 * debtor's identification type and number. It also holds the source and entity-type codes, extra
 * free-text source and type fields, and the order status code.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class InformationOrder
    {
        [Display(Name = "מספר תהליך")] 
        public String ProcessNumber;

        [Display(Name = "מספר צו")] 
        public String OrderId;

        /// <summary>
        /// UpdateDate holds the order's creation date, whatever the field name suggests.
        /// </summary>
        [Display(Name = "תאריך יצירת צו המידע ")]
        public DateTime UpdateDate;

        [Display(Name = "תאריך סטאטוס צו")] 
        public DateTime StatusDate;

        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        [Display(Name = "מספר זהות חייב")]
        public String AuthenticationNumber;

        /// <summary>
        /// This GroupName uses the dotted form of a name plus a key column, with a name column in
        /// Description. InformationOrderReply.InformationSourceId uses the same pair, with a
        /// lowercase d in its field name.
        /// </summary>
        [Display(Name = " מקור מידע", GroupName = "rt_InformationSource.InformationSourceID", Description = "InformationSourceName")]
        public int InformationSourceID;

        [Display(Name = "סוג ישות מידע", GroupName = "rt_InfoEntityType", Description = "Value")]
        public int InfoEntityTypeId;

        [Display(Name = "מקור מידע נוסף")] 
        public String AdditionalInfoSource;

        [Display(Name = "סוג מידע נוסף")] 
        public String AdditionalInfoType;

        /// <summary>
        /// The status code reads from its own rt_ name, separate from the dated StatusDate above.
        /// </summary>
        [Display(Name = "סטאטוס צו", GroupName = "rt_InfoOrderStatusType", Description = "Value")]
        public int InfoOrderStatusId;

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
