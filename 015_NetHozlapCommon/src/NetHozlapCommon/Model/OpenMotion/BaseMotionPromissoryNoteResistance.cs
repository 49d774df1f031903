/*
 * Promissory note resistance with court and resistance type as ints and the sum and check number
 * as text.
 */
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionPromissoryNoteResistance
    {
        public int CourtID { get; set; }

        public int ResistanceTypeId { get; set; }

        public string ResistanceSum { get; set; }

        public string PromissoryNoteCheckNumber { get; set; }
    }
}
