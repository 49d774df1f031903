using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents a transfer delayed funds to third party data.
    /// ישות זוגי העברת כספי עיכוב לצד ג
    /// </summary>
    public class TransferDelayedFundsToThirdPartyData
    {
       
            ///<summary>
        ///Represents Ordinal Number.
        ///מספר חייב בתיק
        ///</summary>
        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

        /// <summary>
        /// Represents Refund Payment Sum.
        /// סכום שהועבר לצד ג
        /// </summary>
        [Display(Name = "סכום שהועבר לצד ג")]
        public float RefundPaymentSum;

        /// <summary>
        /// Represents Non Legal Entity First Name.
        /// שם פרטי הגורם המקבל
        /// </summary>
        [Display(Name = "שם פרטי הגורם המקבל")]
        public string NonLegalEntityFirstName;

        /// <summary>
        /// Represents Non Legal Entity Last Name.
        /// שם משפחה הגורם המקבל
        /// </summary>
        [Display(Name = "שם משפחה הגורם המקבל")]
        public string NonLegalEntityLastName;
       /// <summary>
       /// Always returns true, so every record of this type is treated as needing an update
       /// regardless of its field values.
       /// </summary>
       public bool MustUpdate()
        {
            return true;
        }
        /// <summary>
        /// The sql argument is ignored and the preview is always an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
