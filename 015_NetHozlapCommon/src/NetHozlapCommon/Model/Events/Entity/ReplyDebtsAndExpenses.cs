/*
 * Holds one debts-and-expenses reply row as public fields, each tagged with a DataAnnotations
 * Display name. The expense type is an integer id, and its attribute also carries the strings
 * rt_ExpenseType and Value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyDebtsAndExpenses
    {
        [Display(Name = "מספר צו בתיק")]
        public string OrderId;

        [Display(Name = "מס' סידורי")]
        public int OrdinalNumber;

        [Display(Name = "תאריך תחילת הוצאה")]
        public DateTime ExpenseStartDate;

        [Display(Name = "תאריך סיום הוצאה")]
        public DateTime ExpenseEndDate;

        [Display(Name = "סכום")]
        public float ExpenseSum;

        [Display(Name = "סוג הוצאה", GroupName = "rt_ExpenseType", Description = "Value")]
        public int ExpenseTypeId;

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
