/*
 * Carries one dismantle-order reply as public fields with Display attributes. Both type ids are
 * integers, and their attributes carry a source name (rt_DismentleOrderType, rt_Court) and the
 * column Value. Turning an id into text is left to whatever reads the attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyDismentles
    {
        [Display(Name = "מספר צו בתיק")]
        public string OrderId;

        [Display(Name = "מס' סידורי")]
        public int OrdinalNumber;

        [Display(Name = "סוג צו פירוק", GroupName = "rt_DismentleOrderType", Description = "Value")]
        public int DismentleOrderTypeId;

        /// <summary>
        /// Its Display label marks it as the date the order was issued; left unset it holds
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "מועד מתן הצו")]
        public DateTime ExpenseEndDate;

        [Display(Name = "סוג מספר בית משפט", GroupName = "rt_Court", Description = "Value")]
        public int CourtIdType;

        [Display(Name = "מספר תיק בית משפט")]
        public string CourtCaseId;

        [Display(Name = "הערות")]
        public string Note;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
