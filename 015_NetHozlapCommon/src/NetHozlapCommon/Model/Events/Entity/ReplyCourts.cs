/*
 * Holds court information linked to an order: an info type, court, case type, case number and
 * name, party role, deposit sum and creation date, and a note. The info type, court and party
 * fields carry GroupName and Description, and the two methods return constants.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;

    public class ReplyCourts
    {
        #region Properties

        [Display(Name = "מספר צו בתיק")]
        public string OrderId;


        [Display(Name = "סוג מידע מבית משפט", GroupName = "rt_CourtInfoType", Description = "Value")]
        public int CourtInfoTypeId;

        [Display(Name = "בית משפט", GroupName = "rt_Court", Description = "Value")]
        public int CourtId;


        /// <summary>
        /// An int code without a GroupName, unlike CourtId above it.
        /// </summary>
        [Display(Name = "סוג תיק")]
        public int CaseCourtTypeId;


        [Display(Name = "מספר תיק בית משפט")]
        public string CaseCourtId;


        [Display(Name = "שם תיק בית משפט")]
        public string CaseCourtName;


        [Display(Name = "צד בתיק בית משפט", GroupName = "rt_CourtCaseParty", Description = "Value")]
        public int CaseCourtPartyId;


        /// <summary>
        /// DepositSum and DepositCreationDate are set independently, so an unset date stays
        /// DateTime.MinValue even when a sum is given.
        /// </summary>
        [Display(Name = "סכום פיקדון")]
        public float DepositSum;

        [Display(Name = "תאריך יצירת פיקדון")]
        public DateTime DepositCreationDate;

        [Display(Name = "הערה")]
        public string Note;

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
