using LegalNetLib.Models;

namespace LegalNetLib.UIModels
{
    /// <summary>What a save dialog hands back: the case, the file name and, for a version, the document.</summary>
    public class SaveDialogData
    {
        public ActDocument Document { get; set; }
        public ViewMatterTreeItem Matter { get; set; }
        public string FileName { get; set; }
    }
}
