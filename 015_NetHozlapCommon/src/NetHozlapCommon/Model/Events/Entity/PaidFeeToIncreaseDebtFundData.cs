/*
 * Pairs a fund number with a float sum as labelled public fields; its two methods return fixed
 * results regardless of state.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class PaidFeeToIncreaseDebtFundData
    {

        #region Properties

        [Display(Name = "מספר קרן")]
        public Int32 CaseDebtFundNumber;

        /// <summary>
        /// Single precision keeps about seven significant digits, so 1234567.89 is held as
        /// 1234567.875.
        /// </summary>
        [Display(Name = "סכום")]
        public float IncreaseSum;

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
