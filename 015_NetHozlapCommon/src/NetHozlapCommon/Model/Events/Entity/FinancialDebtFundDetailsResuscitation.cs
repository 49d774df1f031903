/*
 * Holds no data of its own. It exposes only MustUpdate, which returns true, and GetPreviewString,
 * which returns an empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialDebtFundDetailsResuscitation
    {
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
