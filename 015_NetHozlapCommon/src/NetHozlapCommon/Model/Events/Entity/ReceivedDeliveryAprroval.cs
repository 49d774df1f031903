/*
 * Holds a meeting date, a coded meeting type and an ordinal number as labelled public fields, plus
 * two methods that return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReceivedDeliveryAprroval
    {
        #region Properties

        [Display(Name = "תאריך הדיון")]
        public DateTime MeetingDate;

        [Display(Name = "סוג הדיון", GroupName = "rt_SittingType", Description = "Value")]
        public int SittingTypeID;

        [Display(Name = "מספר חייב בתיק")]
        public Int32 OrdinalNumber;

        #endregion

        #region IxmlCeted Members

        /// <summary>
        /// Returns true without reading any field; GetPreviewString below likewise ignores its
        /// argument and returns an empty string.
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
