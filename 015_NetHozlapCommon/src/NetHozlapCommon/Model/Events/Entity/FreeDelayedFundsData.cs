/*
 * Carries the released amount and the debtor ordinal number for an event that frees delayed funds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Entity;
using NetHozlapCommon.Shared.Enums;
using NetHozlapCommon.Shared.Exceptions;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FreeDelayedFundsData
    {
        /// <summary>
        /// Single, so the released sum keeps about seven significant digits. This matches the
        /// Single amount fields of FinancialFundsDelay.
        /// </summary>
        [Display(Name = "סכום ששוחרר")]
        public Single OldTotalReleasedAmounts;

        [Display(Name = "מספר חייב בתיק")]
        public int OrdinalNumber;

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
