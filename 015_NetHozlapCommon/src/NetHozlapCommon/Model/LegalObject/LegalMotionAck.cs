/*
 * Pairs an act identifier with a PDF file name; no behaviour.
 */
namespace NetHozlapCommon.Model.LegalObject
{
    public class LegalMotionAck
    {
        public int ActID { get; set; }

        public string PdfFileName { get; set; }
    }
}
