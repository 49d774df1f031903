// WizardPanel: leads the user through the pages of a TabControl with back / next / finish / cancel buttons (written here:
// in no file of the tree). The form hands its TabControl over (tabHost + InitializeTabControlGuest); each "next" asks
// BeforeWizPageFinish (which may cancel with a message), then AfterWizPageFinish, and on the last page WizFinish.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataUI.DataPanels
{
    public class WizardPanel : UserControl
    {
        public class EventArgsTab : EventArgs
        {
            public int SelectedTabIndex;
            public bool Cancel;
            public string ValidationMessage;
        }

        public delegate void WizardEventDelegate(object sender, EventArgsTab e);
        public event WizardEventDelegate WizFinish;
        public event WizardEventDelegate BeforeWizPageFinish;
        public event WizardEventDelegate AfterWizPageFinish;
        public event EventHandler<EventArgsTab> WizCancel;

        public TabControl tabHost;
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Arial", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        readonly Panel pages = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        readonly Button btnBack = new Button { Name = "btnBack", Text = "הקודם", Width = 100, Height = 30 };
        readonly Button btnNext = new Button { Name = "btnNext", Text = "הבא", Width = 100, Height = 30 };
        readonly Button btnCancel = new Button { Name = "btnCancel", Text = "ביטול", Width = 100, Height = 30 };

        public WizardPanel()
        {
            buttons.Controls.AddRange(new Control[] { btnCancel, btnNext, btnBack });
            Controls.Add(pages);
            Controls.Add(buttons);
            Controls.Add(title);
            btnBack.Click += (s, e) => Move(-1);
            btnNext.Click += (s, e) => Next();
            btnCancel.Click += (s, e) => WizCancel?.Invoke(this, new EventArgsTab { SelectedTabIndex = Index });
        }

        public override string Text { get { return title.Text; } set { title.Text = value; } }
        public bool VisibleBackButton { get { return btnBack.Visible; } set { btnBack.Visible = value; } }
        public bool VisibleCancelButton { get { return btnCancel.Visible; } set { btnCancel.Visible = value; } }

        int Index => tabHost == null ? 0 : tabHost.SelectedIndex;
        bool OnLastPage => tabHost == null || Index >= tabHost.TabCount - 1;

        /// <summary>Takes the form's TabControl into the wizard and hides its tab headers; paging is done by the buttons.</summary>
        public void InitializeTabControlGuest()
        {
            tabHost.Parent = pages;
            tabHost.Dock = DockStyle.Fill;
            tabHost.Appearance = TabAppearance.FlatButtons;
            tabHost.ItemSize = new Size(0, 1);
            tabHost.SizeMode = TabSizeMode.Fixed;
            tabHost.SelectedIndex = 0;
            UpdateButtons();
        }

        void Next()
        {
            var args = new EventArgsTab { SelectedTabIndex = Index };
            BeforeWizPageFinish?.Invoke(this, args);
            if (args.Cancel)
            {
                if (!string.IsNullOrEmpty(args.ValidationMessage))
                    MessageBox.Show(this, args.ValidationMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            AfterWizPageFinish?.Invoke(this, args);
            if (OnLastPage) WizFinish?.Invoke(this, args);
            else Move(1);
        }

        void Move(int step)
        {
            if (tabHost == null) return;
            tabHost.SelectedIndex = Math.Max(0, Math.Min(tabHost.TabCount - 1, Index + step));
            UpdateButtons();
        }

        void UpdateButtons()
        {
            btnBack.Enabled = Index > 0;
            btnNext.Text = OnLastPage ? "סיום" : "הבא";
        }
    }
}
