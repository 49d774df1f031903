/*
 * Hosts the form's tab control inside a wizard panel, routes the wizard's events and checks the
 * creditor, debtor and check lists. BindWizPanel creates the WizardPanel, gives it tabControl1 and
 * subscribes to its finish, cancel and before-page-finish events. Finish saves the data, and
 * cancel detaches the handlers and closes the form. ValidateAllPage moves valid pending input into
 * its list, appends a page error to label7 for each failing section and clears label7 once all
 * three lists are filled and the inputs are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataUI;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using DataUI.DataPanels;
using System.Web.Services;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    /// <summary>
    /// מסך המכיל בתוכו פאנלים עבור כל סוג סך, שמכיל בו 
    /// Wizard שמכיל בתוכו פאנלים עבור כל שלב "טאב" או גרסאות
    /// </summary>
    public partial class Form205 : Form
    {
        public void BindWizPanel(string wizText)
        {
            // Each call builds a new panel, so this is meant to run once per form before any
            // wizard event fires. A null or empty wizText falls back to the default title.
            Wiz = new WizardPanel();
            this.Controls.Add(Wiz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            this.Wiz.Dock = DockStyle.Fill;
            // The tab host is assigned before InitializeTabControlGuest is called, so the
            // initialization runs against tabControl1.
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            this.Wiz.Text = string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;

            Wiz.WizFinish += Wiz_WizFinish;
            Wiz.WizCancel += Wiz_WizCancel;
            Wiz.BeforeWizPageFinish += new WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);
        }

        void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {

            // A failed check passes on the message ValidatePage stored in lastValidateMessage and
            // marks the event cancelled.
            if (!ValidatePage(e.SelectedTabIndex))
            {
                e.ValidationMessage = lastValidateMessage;
                e.Cancel = true;
            }
        }
        
        void Wiz_WizCancel(object sender, WizardPanel.EventArgsTab e)
        {
            CloseForm();
        }

        void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e)
        {
            SaveData();
        }

        public void CloseForm()
        {
            // The handlers are removed before the panel is disposed and the form closed, so the
            // disposed panel holds no references to this form's methods.
            this.Wiz.WizCancel -= Wiz_WizCancel;
            this.Wiz.WizFinish -= Wiz_WizFinish;
            this.Wiz.BeforeWizPageFinish -= Wiz_BeforeWizPageFinish;
            this.Wiz.Dispose();
            this.Close();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Fills input7 from the lookup on input6 and input5. The second link does the same
            // with input13 and input14 into input12.
            input7.Text = new HelperUIMotion().GetZipCode(input6.Text, input5.Text);
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            input12.Text = new HelperUIMotion().GetZipCode(input13.Text, input14.Text);
        }

        /// <summary>
        /// בודק את דף הנושה, דף החייב ודף המסגרת
        /// </summary>
        private bool ValidateAllPage()
        {
            // When all three lists already hold entries, this returns true at once and skips
            // checking what is still typed on the pages.
            if (ListBoxCreditors.Count > 0 && ListBoxDebtors.Count > 0 && ListBoxCheck.Count > 0)
                return true;
            
            //s1 קריאת פונקציה ליצירת פרופיל נושה בדיקת תקינות והעברת משתתף
            //ליצירת רשימת נושים ומחיקת הפרטים מהלוח
            if (ValidateCreaditorProfile())
            {
                // The new key is the current count plus one: with two creditors listed, the new
                // one gets key 3.
                int i = this.ListBoxCreditors.Count + 1;
                this.ListBoxCreditors.Add(i, CreateCreditorProfile(true, new List<TelveraCaseParty>()));
                CleanInputCreditor();
            }
            else
                this.label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 1).Value;


            //-S2
            if (ValidateDebtorProfile())
            {
                int i = this.ListBoxDebtors.Count + 1;
                this.ListBoxDebtors.Add(i, CreateDebtorProfile(true, new List<TelveraCaseParty>()));
                CleanInputDebtor();
            }
            else
                this.label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 2).Value;

            //-S3
            if (ValidateDebtFund())
            {
                int i = ListBoxCheck.Count + 1;
                this.ListBoxCheck.Add(i, CreateCheck(true, new List<TelveraCheckCaseDetail>()));
                CleanDebtFund();
            }
            else
                this.label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 4).Value;

            //-סוף - אם הכל תקין
            //תאפשר ניקוי הודעת שגיאה ששמורה על המסך
            if (this.ValidatePageCreditorEmpty() && ValidatePageDebtorEmpty() && ValidatePageDebtFundEmpty() && this.ListBoxCheck.Count != 0 && this.ListBoxCreditors.Count != 0 && this.ListBoxDebtors.Count != 0)
            {
                // Stale error text is cleared only when every page's inputs are back to empty and
                // every list has at least one entry.
                this.label7.Text = string.Empty;
                return true;
            }

            return false;
        }

        private bool ValidatePageDebtFundEmpty()
        {
            // A page counts as empty when its text fields are blank and its two choice fields
            // still show their default texts.
            if (this.input27.Text == string.Empty && this.input28.Text == string.Empty && this.input29.Text == string.Empty &&
            this.input26.Text == "לא" && this.input33.Text == string.Empty && this.input22.Text == string.Empty &&
            this.input30.Text == "חוק פסיקת ריבית - משפטית" && this.input37.Text == string.Empty)
                return true;

            return false;
        }
        private bool ValidatePage(int wizPageNumber)
        {
            lastValidateMessage = "";
            // The wizard's page index is zero-based, so index 0 maps to case 1. The message is
            // reset before any case runs.
            switch (wizPageNumber + 1)
            {
                case 1:
               
                    break;
                case 2:
                   
                    break;
                case 3:
                    
                    break;
                case 4:
                    break;
             
            }
           
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
