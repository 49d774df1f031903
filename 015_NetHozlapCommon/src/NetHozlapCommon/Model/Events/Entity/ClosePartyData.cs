using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5042 : סגירת הליך מאוחדת
    /// </summary>
    public class ClosePartyData
    {

        /// <summary>
        /// מעמד
        /// </summary>
        [Display(Name = "מעמד", GroupName = "rt_PartyType", Description = "Value")]
        public int PartyTypeId;

        /// <summary>
        /// מספר מעמד 
        /// </summary>
        [Display(Name = "מספר מעמד")]
        public int OrdinalNumber;

        /// <summary>
        /// מספר זיהוי
        /// </summary>
        [Display(Name = "מספר זיהוי")]
        public string LegalEntityNumber;

        /// <summary>
        /// סוג זיהוי
        /// </summary>
        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        /// <summary>
        ///   שייכות לצד
        /// </summary>
        [Display(Name = " שייכות לצד", GroupName = "rt_Party", Description = "Value")]
        public int PartyId;
        

        /// <summary>
        /// Returns true for every instance, so every party-closure record is flagged for update.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// The argument is ignored, and the returned preview is always empty.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
