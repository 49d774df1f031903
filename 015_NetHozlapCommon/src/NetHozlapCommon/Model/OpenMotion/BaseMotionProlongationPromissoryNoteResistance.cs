/*
 * Resistance prolongation over a promissory note: court and resistance type are ints, and the sum
 * and check number are text. Its members match the plain promissory note resistance model.
 */
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionProlongationPromissoryNoteResistance
    {
        public int CourtID { get; set; }

        public int ResistanceTypeId { get; set; }

        public string ResistanceSum { get; set; }

        public string PromissoryNoteCheckNumber { get; set; }
    }
}
