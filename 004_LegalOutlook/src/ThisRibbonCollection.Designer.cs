namespace LegalOutlook
{
    using Microsoft.Office.Tools.Ribbon;
    
    
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed class ThisRibbonCollection : RibbonCollectionBase
    {
        [System.Diagnostics.DebuggerNonUserCode]
        internal RibbonCompose RibbonCompose
        {
            get { return this.GetRibbon<RibbonCompose>(); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal RibbonMailItem RibbonMailItem
        {
            get { return this.GetRibbon<RibbonMailItem>(); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal RibbonMain RibbonMain
        {
            get { return this.GetRibbon<RibbonMain>(); }
        }

        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }

        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get { return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector); }
        }

        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get { return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer); }
        }
    }
}
