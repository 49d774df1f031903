/*
 * Holds source and target procedure numbers as strings and a float amount, plus two methods that
 * return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class RenewedSeizureData
    {
        #region Properties

        [Display(Name = "מספר הליך מקור בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;


        /// <summary>
        /// A single float; no period or payment count is stored alongside it.
        /// </summary>
        [Display(Name = "סכום החוב לגורם")]
        public float MonthlyPayment;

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
