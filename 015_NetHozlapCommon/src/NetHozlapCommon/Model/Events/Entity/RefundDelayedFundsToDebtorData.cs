/*
 * Pairs a refunded float sum with an ordinal number as labelled public fields; its two methods
 * return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class RefundDelayedFundsToDebtorData
    {
        #region Properties

        [Display(Name = "סכום שהוחזר")]
        public float RefundSum;

        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;


        #endregion

        #region IxmlCeted Members

        /// <summary>
        /// Constant true; GetPreviewString below ignores sql and returns an empty string.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
        #endregion
    }
}
