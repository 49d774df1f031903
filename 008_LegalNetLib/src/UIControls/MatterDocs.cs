using LegalNetLib.Models;
using LegalNetLib.Shared;
using LegalNetLib.UIModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LegalNetLib.UIControls
{
    /// <summary>
    /// The documents of one case (acts of tblCaseAct with a file), optionally only some file extensions.
    /// ShowDocs may be called from any thread.
    /// </summary>
    public class MatterDocs : UserControl
    {
        public event EventHandler<DVDocSelectedEventArgs> DocSelected;
        public event EventHandler<DVDocSelectedEventArgs> DocDblClick;

        /// <summary>Extensions with the dot (".docx"); null lists every document.</summary>
        public string[] FilterExtentions { get; set; }

        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = true, HideSelection = false, RightToLeftLayout = true };

        public MatterDocs()
        {
            list.Columns.Add("נושא", 260);
            list.Columns.Add("תאריך", 90);
            list.Columns.Add("קובץ", 250);
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) =>
            {
                if (list.SelectedItems.Count > 0 && DocSelected != null)
                    DocSelected(this, new DVDocSelectedEventArgs { Document = (ActDocument)list.SelectedItems[0].Tag });
            };
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedItems.Count > 0 && DocDblClick != null)
                    DocDblClick(this, new DVDocSelectedEventArgs { Document = (ActDocument)list.SelectedItems[0].Tag });
            };
        }

        public void ShowDocs(ViewMatterTreeItem matter)
        {
            try
            {
                string[] filter = FilterExtentions;
                List<ActDocument> docs = ActDocument.GetCaseDocuments(matter.ID)
                    .Where(d => filter == null || filter.Contains(Path.GetExtension(d.Attachment), StringComparer.OrdinalIgnoreCase)).ToList();
                Action fill = () =>
                {
                    list.BeginUpdate();
                    list.Items.Clear();
                    foreach (ActDocument d in docs)
                        list.Items.Add(new ListViewItem(new[] { d.Subject, d.DateStart.ToString("dd/MM/yyyy"), Path.GetFileName(d.Attachment.Replace('\\', '/')) }) { Tag = d });
                    list.EndUpdate();
                };
                if (InvokeRequired) Invoke(fill); else fill();
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        public List<ActDocument> GetSelectedDocs()
        {
            return list.SelectedItems.Cast<ListViewItem>().Select(i => (ActDocument)i.Tag).ToList();
        }
    }
}
