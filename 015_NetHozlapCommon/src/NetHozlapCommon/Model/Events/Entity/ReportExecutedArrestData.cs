/*
 * Links a proceeding in a source case to one in a target case by their sequence numbers, which are
 * kept as strings. MustUpdate always returns true, and GetPreviewString ignores its sql argument
 * and returns an empty string.
 */
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReportExecutedArrestData
    {
        [Display(Name = "מספר הליך מקורב בתיק")]
        public string SourceCaseSequenceNum;

        [Display(Name = "מספר הליך בתיק יעד")]
        public string TargetCaseSequenceNum;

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
