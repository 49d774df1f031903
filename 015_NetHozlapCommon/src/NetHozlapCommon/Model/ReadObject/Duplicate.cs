/*
 * Per-file record that pairs the lowest and highest row ids with the event and entity counts for
 * each; the mixed property casing is kept as is.
 */
namespace NetHozlapCommon.Model.ReadObject
{
    public class Duplicate
    {
        public string FileName{get;set;} 
        public int minRowId{get;set;}
        public int maxRowid { get; set; }
        public int byMinRowIdNumberEvents { get; set; }
        public int byMaxRowIdNumberEvents { get; set; }
        public int entityCountsByMinRowID { get; set; }
        public int entityCountsByMaxRowID { get; set; }
    }
}
