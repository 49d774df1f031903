/*
 * Final receiver report that names a car by number, with its type as an int.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionOfficialRecieverFinalReport
    {
        public string CarNumber { get; set; }

        public int CarType { get; set; }
    }
}
