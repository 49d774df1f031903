/*
 * Resistance to a prosecution motion that holds only a court ID as an int.
 */
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.Model.OpenMotion
{
   public class BaseMotionResistanceToMotionForProsecution
   {
       public int CourtID { get; set; }
   }
}
