/*
 * A data holder with public fields for a motion's type codes, party and assistant identifiers,
 * names, texts, an attached document and its filing time and date. Each field has a
 * DisplayAttribute whose Name is a Hebrew label, and the coded int fields also set GroupName and
 * Description strings. There is no constructor or validation, so unset ints stay 0, strings null
 * and dates DateTime.MinValue. The two methods at the end return fixed values.
 */
namespace NetHozlapCommon.Model.Events.Entity
{
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.Common.Entity;
    using System;
    using System.ComponentModel.DataAnnotations;
    using NetHozlapCommon.Model.Common.Validation;
    using System.Xml.Serialization;

    public class Motion
    {

        #region  Properties

        /// <summary>
        /// Unlike the other coded fields, GroupName here has a dotted suffix and Description names
        /// something other than Value; the class itself never reads either string.
        /// </summary>
        [Display(Name ="סוג הבקשה",
                GroupName = "rt_MotionType.MotionTypeID",
                Description = "MotionTypeName")]
        public int MotionTypeId;

        /// <summary>
        /// AutoGenerateField is set on this field and three others, so
        /// DisplayAttribute.GetAutoGenerateField() returns true for them and null for fields that
        /// leave it unset.
        /// </summary>
        [Display(Name = "מספר בקשה", AutoGenerateField = true)]
        public Int32 MotionId;

        [Display(Name = "תת בקשה", GroupName = "rt_SubMotionType", Description = "Value")]
        public int SubMotionTypeID;

        [Display(Name = "מספר בקשה בתיק", AutoGenerateField = true)]
        public string ProcessNumber;

        [Display(Name = "מעמד", GroupName = "rt_PartyType", Description = "Value")]
        public int PartyTypeId;

        [Display(Name = "תפקיד בקבוצה", GroupName = "rt_PartyAlias", Description = "Value")]
        public int PartyAliasId;

        [Display(Name = "סוג זיהוי מסייע", GroupName = "rt_AuthenticationType", Description = "Value")]
        public int AssistantAuthenticationTypeID;

        [Display(Name = "מספר זיהוי מסייע")]
        public string AssistantLegalEntityNumber;

        [Display(Name = "מספר גורם")]
        public Int32 OrdinalNumber;

        [Display(Name = " סוג הבקשה")]
        public string MotionName;

        [Display(Name = "תאור הבקשה")]
        public string MotionDesc;

        [Display(Name = "שם המסמך")]
        public string DocumentFileName;

        [Display(Name = "מסמך", AutoGenerateField = true)]
        public string Document;

        [Display(Name = " נימוקי הבקשה")]
        public string Explanation;

        /// <summary>
        /// Time and date are two independent DateTime fields; nothing combines or checks them
        /// against each other.
        /// </summary>
        [Display(Name = " זמן קליטת הבקשה במערכת- שעה ודקות", AutoGenerateField = true)]
        public DateTime PerceptionTime;

        [Display(Name = " תאריך הבקשה")]
        public DateTime PerceptionDate;


       #endregion
       #region IxmlCeted Members

        /// <summary>
        /// Returns true whatever the fields hold.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores the sql argument and always returns an empty string.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }




        #endregion
    }
}
