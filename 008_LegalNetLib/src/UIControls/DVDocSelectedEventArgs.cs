/*
 * Carries the document chosen in a document-selection event.
 */
using LegalNetLib.Models;
using System;

namespace LegalNetLib.UIControls
{
    public class DVDocSelectedEventArgs : EventArgs
    {
        public ActDocument Document { get; set; }
    }
}
