/*
 * Holds a refunded float sum together with source and target procedure numbers, both strings, plus
 * two methods that return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class RefundProceedingFeesToCaseWinnerData
    {
        #region Properties

        [Display(Name = "סכום שהוחזר")]
        public float RefundPaymentSum;

        /// <summary>
        /// Source and target are independent strings; nothing here requires them to differ or to be
        /// non-null.
        /// </summary>
        [Display(Name = "מספר הליך מקור בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

        #endregion


        #region IxmlCeted Members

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
