using LegalNetLib.Core;
using LegalNetLib.Data;
using LegalNetLib.Shared;
using LegalNetLib.UIModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LegalNetLib.UIControls
{
    /// <summary>
    /// The case picker: new, recent and favourite cases of the Legal database (Matters' case-id lists) and a search box.
    /// LoadData may be called from any thread.
    /// </summary>
    public class MatterTree : UserControl
    {
        public event EventHandler<MatterSelectedEventArgs> MatterSelected;

        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, RightToLeftLayout = true };
        readonly TextBox txtSearch = new TextBox { Dock = DockStyle.Fill };
        readonly Button btnSearch = new Button { Text = "חפש", Dock = DockStyle.Left, Width = 60 };

        public MatterTree()
        {
            RightToLeft = RightToLeft.Yes;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(txtSearch);
            top.Controls.Add(btnSearch);
            Controls.Add(tree);
            Controls.Add(top);
            tree.AfterSelect += (s, e) =>
            {
                ViewMatterTreeItem matter = e.Node.Tag as ViewMatterTreeItem;
                if (matter != null && MatterSelected != null)
                    MatterSelected(this, new MatterSelectedEventArgs { Matter = matter });
            };
            btnSearch.Click += (s, e) => Search(txtSearch.Text);
            txtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Search(txtSearch.Text); } };
        }

        public void LoadData()
        {
            try
            {
                var groups = new List<KeyValuePair<string, List<ViewMatterTreeItem>>>
                {
                    new KeyValuePair<string, List<ViewMatterTreeItem>>("תיקים אחרונים", GetMatters(Matters.GetCaseRecentCaseIdList())),
                    new KeyValuePair<string, List<ViewMatterTreeItem>>("מועדפים", GetMatters(Matters.GetCaseFavoritesCaseIdList())),
                    new KeyValuePair<string, List<ViewMatterTreeItem>>("תיקים חדשים", GetMatters(Matters.GetCaseNewlyAddedCaseIdList())),
                };
                OnUI(() =>
                {
                    tree.BeginUpdate();
                    tree.Nodes.Clear();
                    foreach (var group in groups)
                        AddGroup(group.Key, group.Value);
                    tree.EndUpdate();
                });
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
            }
        }

        public void Search(string q)
        {
            if (string.IsNullOrWhiteSpace(q)) return;
            using (DataAccess db = new DataAccess())
            {
                List<ViewMatterTreeItem> found = GetMatters(new Matters(db).GetCaseSearchCaseIdList(q.Trim()));
                TreeNode old = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Name == "search");
                if (old != null) tree.Nodes.Remove(old);
                TreeNode node = AddGroup("תוצאות חיפוש", found);
                node.Name = "search";
                tree.Nodes.Remove(node);
                tree.Nodes.Insert(0, node);
                node.Expand();
            }
        }

        TreeNode AddGroup(string title, List<ViewMatterTreeItem> matters)
        {
            TreeNode group = tree.Nodes.Add(title);
            foreach (ViewMatterTreeItem m in matters)
                group.Nodes.Add(new TreeNode(m.ToString()) { Tag = m });
            group.Expand();
            return group;
        }

        /// <summary>The cases of a comma-joined CaseID list, in the list's order.</summary>
        static List<ViewMatterTreeItem> GetMatters(string caseIdList)
        {
            List<int> ids = caseIdList.Split(',').Select(Helper.nzInt).Where(i => i != 0).Distinct().ToList();
            List<ViewMatterTreeItem> list = new List<ViewMatterTreeItem>();
            if (ids.Count == 0) return list;
            using (DataAccess db = new DataAccess())
            using (IDataReader r = db.QueryReader(string.Format("SELECT CaseID, CaseNum, CaseCustName, CaseSubject FROM tblCase WHERE CaseID IN ({0})",
                string.Join(",", ids.Select((id, i) => "@p" + i))), ids.Cast<object>().ToArray()))
            {
                while (r.Read())
                    list.Add(new ViewMatterTreeItem { ID = Helper.nzInt(r[0]), CaseNum = Helper.nzStr(r[1]), CaseCustName = Helper.nzStr(r[2]), CaseSubject = Helper.nzStr(r[3]) });
            }
            return list.OrderBy(m => ids.IndexOf(m.ID)).ToList();
        }

        void OnUI(Action action)
        {
            if (InvokeRequired) Invoke(action); else action();
        }
    }
}
