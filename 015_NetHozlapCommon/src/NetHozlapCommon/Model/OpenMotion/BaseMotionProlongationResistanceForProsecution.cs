/*
 * Prolongation of resistance for prosecution that holds only a court ID, an int that defaults to
 * 0.
 */
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionProlongationResistanceForProsecution 
    {
        public int CourtID { get; set; }
    }
}
