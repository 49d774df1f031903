/*
 * Holds one reported item line as labelled public fields: source and target proceeding numbers, an
 * item id, a sequence number, a description and a note. MustUpdate always returns true, and
 * GetPreviewString always returns an empty string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity {
	public class ExecutionProceedingReportingItem
	{
		[Display(Name = "מספר הליך מקור בתיק")]
		public string SourceCaseSequenceNum;

		[Display(Name = "מספר הליך בתיק יעד")]
		public string TargetCaseSequenceNum;

		[Display(Name = "מזהה פריט")]
		public int ReportingItemID;

		[Display(Name = "מספר סידורי")]
		public int SequenceNum;

		[Display(Name = "תיאור")]
		public string Description;

		[Display(Name = "הערה")]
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
