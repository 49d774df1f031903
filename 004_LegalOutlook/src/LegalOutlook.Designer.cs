namespace LegalOutlook
{
    public partial class RibbonCompose
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Office.Tools.Ribbon.RibbonTab _Tab1;
        private Microsoft.Office.Tools.Ribbon.RibbonGroup _Group1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _btnAddFromLegal;
    }

    public partial class RibbonMailItem
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Office.Tools.Ribbon.RibbonTab _Tab1;
        private Microsoft.Office.Tools.Ribbon.RibbonGroup _Group1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _btnSaveEmail;
        private Microsoft.Office.Tools.Ribbon.RibbonSeparator _Separator1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton _btnSaveFile;
    }
}
