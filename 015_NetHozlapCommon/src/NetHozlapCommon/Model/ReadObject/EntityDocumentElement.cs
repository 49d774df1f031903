/*
 * Document row linked to an event and an entity. It carries HTML, a file name, Base64 content, an
 * integer type, a description and a separate string document id.
 */
namespace NetHozlapCommon.Model.ReadObject
{
    public class EntityDocumentElement
    {
        public int ID { get; set; }
        public int EventId { get; set; }
        public int EntityId { get; set; }
        public string Html { get; set; }
        public string DocumentName { get; set; }
        public string DocumentBase64 { get; set; }
        public int DocumentType { get; set; }
        public string DocumentDescription { get; set; }
        public string DocumentID { get; set; }
    }
}
