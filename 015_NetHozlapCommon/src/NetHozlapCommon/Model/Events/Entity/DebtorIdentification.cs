using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// ישות מס' 5048 : שיוך חייב אירוע עליו
    /// </summary>
    public class DebtorIdentification
    {

        /// <summary>
        /// מספר חייב בתיק 
        /// </summary>
        [Display(Name = "מספר חייב בתיק ")]
        public int OrdinalNumber;

        /// <summary>
        /// סוג זיהוי
        /// </summary>
        [Display(Name = "סוג זיהוי", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AuthenticationTypeId;

        /// <summary>
        /// מספר זיהוי
        /// </summary>
        [Display(Name = "מספר זיהוי")]
        public string LegalEntityNumber;

        /// <summary>
        /// שם משפחה
        /// </summary>
        [Display(Name = "שם משפחה")]
        public string LastName;

        /// <summary>
        /// שם פרטי
        /// </summary>
        [Display(Name = "שם פרטי")]
        public string FirstName;


        /// <summary>
        /// Always true, with no check of the identification fields.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Returns an empty string whatever sql holds, including null.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
