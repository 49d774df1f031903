using LegalNetLib.UIModels;
using System;

namespace LegalNetLib.UIControls
{
    public class MatterSelectedEventArgs : EventArgs
    {
        public ViewMatterTreeItem Matter { get; set; }
    }
}
