/*
 * Holds a single refunded sum as a float field; the two methods return constants and read nothing.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class RefundFeeToCaseWinnerData
    {
        #region Properties

        [Display(Name = "סכום שהוחזר")]
        public float RefundSum;


        #endregion

        #region IxmlCeted Members

        /// <summary>
        /// Always true, independent of RefundSum.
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
