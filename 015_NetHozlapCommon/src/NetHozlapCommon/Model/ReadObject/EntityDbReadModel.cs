/*
 * Read model holding an entity's database id, its type and entity strings, the case number and a
 * document URL.
 */
namespace NetHozlapCommon.Model.ReadObject
{
    public class EntityDbReadModel
    {
        public int dbID { get; set; }
        public string EntityType { get; set; }
        public string Entity { get; set; }
        public string CaseNumber { get; set; }
        public string DocUrl { get; set; }
    }
}
