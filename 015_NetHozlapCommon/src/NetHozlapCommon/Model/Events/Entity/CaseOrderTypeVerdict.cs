/*
 * Holds a verdict's order type as an int id, paired through GroupName with rt_OrderType, plus
 * free-text detail. MustUpdate and GetPreviewString return constants.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CaseOrderTypeVerdict
    {
        [Display(Name = "סוג צו עשה", GroupName = "rt_OrderType", Description = "Value")]
        public int OrderTypeId;
        [Display(Name = "פרוט נוסף")]
        public string AdditionalDesc;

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
