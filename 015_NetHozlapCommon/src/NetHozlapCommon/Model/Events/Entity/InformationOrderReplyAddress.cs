/*
 * Holds one address returned for an information order: postal code, city, address line, type code,
 * phone, notes and extra data.
 */
using System.ComponentModel.DataAnnotations;


namespace NetHozlapCommon.Model.Events.Entity
{
    public class InformationOrderReplyAddress
    {
        /// <summary>
        /// This string key ties the address to the order reply with the same OrderId. Nothing here
        /// enforces that link.
        /// </summary>
        [Display(Name = "מספר צו בתיק")] 
        public string OrderId;

        [Display(Name = "מיקוד")] 
        public string ZipCode;

        [Display(Name = "יישוב")] 
        public string City;

        [Display(Name = "כתובת")] 
        public string Address;

        /// <summary>
        /// The address type is the only coded field in this record. All the others are free
        /// strings.
        /// </summary>
        [Display(Name = "סוג כתובת", GroupName = "rt_AddressType", Description = "Value")]
        public int AddressTypeId;

        [Display(Name = "טלפון")] 
        public string PhoneNumber;

        [Display(Name = "הערות")] 
        public string Notes;

        [Display(Name = "מידע נוסף")] 
        public string AdditionalData;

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
