/*
 * Event entity preview keyed by event and entity ids, carrying HTML, a document name and Base64
 * content.
 */
namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiEventPreview
    {
        public int EventId { get; set; }
        public int EntityId { get; set; }
        public string Html { get; set; }
        public string DocumentName { get; set; }
        public string DocumentBase64 { get; set; }
    }
}
