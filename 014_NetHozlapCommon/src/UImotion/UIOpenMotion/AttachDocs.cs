// AttachDocs: the documents attached to a motion, keyed by their number, that the receivership pages read by
// DocTypeHozlap (written here: in no file of the tree).
using System.Collections.Generic;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public class AttachDocs
    {
        public Dictionary<int, AttachMotionDoc> AttachDoc { get; set; } = new Dictionary<int, AttachMotionDoc>();
    }
}
