/*
 * Runs a stopwatch window for billing time to a case. On load the input language becomes Hebrew
 * and Clock1 starts as a stopwatch. Typed text goes to the title and Clock1.LinkText, and a case
 * chosen or passed in through JumperCom sets the link label and Clock1.LinkInt. Billing pauses the
 * clock and passes it to JumperCom.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Legal.Launcher
{
    public partial class PopBilling
    {
        public PopBilling()
        {
            Load += PopBilling_Load;
            InitializeComponent();
        }

        public PopBilling(string caseIdText)
        {
            Load += PopBilling_Load;
            InitializeComponent();

            int caseId;
            // An empty or non-numeric argument leaves the case unset, like the parameterless
            // constructor.
            if (!string.IsNullOrEmpty(caseIdText) && int.TryParse(caseIdText, out caseId))
            {
                SetTimerCaseId(caseId);
            }
        }

        public void Test()
        {
        }

        private void PopBilling_Load(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("he-IL"));

            Clock1.IsStopwatch = true;
            Clock1.Start();
        }

        private void txtBill_GotFocus(object sender, EventArgs e)
        {
        }

        private void txtBill_TextChanged(object sender, EventArgs e)
        {
            Text = "ליגל טיימר " + txtBill.Text;
            Clock1.LinkText = txtBill.Text;
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int index;
            var jumperCom = new JumperCom();
            index = jumperCom.SelectCase();
            // An index of 0 counts as no selection, so the label and LinkInt keep their values.
            if (index != 0)
            {
                LinkLabel1.Text = jumperCom.GetCaseNum(index);
                Clock1.LinkInt = index;
            }

            jumperCom = default;
        }

        private void SetTimerCaseId(int caseId)
        {
            var jumperCom = new JumperCom();
            LinkLabel1.Text = jumperCom.GetCaseNum(caseId);
            Clock1.LinkInt = caseId;
            jumperCom = default;
        }

        private void btnBill_Click(object sender, EventArgs e)
        {
            bool ok;
            var jumperCom = new JumperCom();
            // Pausing first fixes the elapsed time handed over; if the call returns false the
            // window stays open with the clock paused.
            Clock1.Pause();
            ok = jumperCom.OpenNewBillFromClock(Clock1);
            jumperCom = default;
            if (ok)
                Close();
        }
    }
}
