namespace LegalNetLib.UIModels
{
    /// <summary>A case (matter) as the case tree shows it.</summary>
    public class ViewMatterTreeItem
    {
        public int ID { get; set; }
        public string CaseNum { get; set; }
        public string CaseCustName { get; set; }
        public string CaseSubject { get; set; }

        public override string ToString()
        {
            return string.Format("{0} - {1} - {2}", CaseNum, CaseCustName, CaseSubject);
        }
    }
}
