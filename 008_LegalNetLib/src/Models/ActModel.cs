namespace LegalNetLib.Models
{
    public class ActModel
    {
        /// <summary>Path of the document file attached to the act (tblCaseAct.DocPath).</summary>
        public string Attachment { get; set; }
    }
}
