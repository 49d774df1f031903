/*
 * Carries an information-order id as a string, plus a numeric status id. That status id is paired
 * through its Display attribute with rt_InfoOrderStatusType. MustUpdate and GetPreviewString
 * return fixed values.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class CancelInfoOrderData
    {
        [Display(Name = "מספר צו מידע")]
        public string OrderId;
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
