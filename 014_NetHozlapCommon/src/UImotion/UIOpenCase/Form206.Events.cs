/*
 * Event handlers for a wizard-style form. Choosing an item in input29 switches input22 and input32
 * between webservice search lists and plain text, and sets which fields show. input30's key
 * decides whether panel1 and its index fields are shown or cleared. BindWizPanel builds a
 * WizardPanel over tabControl1 and subscribes three handlers: before a page finishes, ValidatePage
 * must pass or the step is cancelled with lastValidateMessage; finish calls SaveData; cancel runs
 * CloseForm, which unsubscribes those handlers before disposing the panel and closing. Two link
 * labels fill zip code fields from pairs of address inputs.
 */
namespace NetHozlapCommon.UImotion.UIOpenCase
{
    using DataUI.DataPanels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NetHozlapCommon.Data;
    using SysTable = NetHozlapCommon.Data.SysTable;

  

    public partial class Form206 : Form
    {
        /// <summary>
        /// Keys other than 1, 2 or 3 fall through the switch with no change, so the fields keep the
        /// state from the last handled key.
        /// </summary>
        private void input29_EventListChange(object sender, ListChangedEventArgs e)
        {
            KeyValuePair<int, string> KeyValueItem = this.input29.SelectedKeyValueItem;
            switch (KeyValueItem.Key)
            {
                case 1:
                    this.input22.InputType = Input.InputTypes.SearchItemWebservice;
                    this.input22.FillKeyValueItems(new HelperUIMotion().GetDictionaryNewCourt());
                    this.input32.InputType = Input.InputTypes.SearchItemWebservice;
                    this.input32.FillKeyValueItems(new HelperUIMotion().GetDictionaryCaseCourtNewType());
                    // Only key 1 sets input27 to text; key 2 leaves input27 with whatever input
                    // type it already had.
                    this.input27.InputType = Input.InputTypes.Text;
                    this.input22.Visible = true;
                    this.input27.Visible = true;
                    this.input32.Visible = true;
                    this.input27.Text = null;
                    break;

                case 2:
                    this.input22.InputType = Input.InputTypes.SearchItemWebservice;
                    this.input22.FillKeyValueItems(new HelperUIMotion().GetDictionaryOldCourt());
                    this.input32.InputType = Input.InputTypes.SearchItemWebservice;
                    this.input32.FillKeyValueItems(new HelperUIMotion().GetDictionaryCaseCourtOldType());
                    this.input22.Visible = true;
                    this.input27.Visible = true;
                    this.input32.Visible = true;
                    this.input27.Text = null;
                    break;

                // Key 3 turns both fields into free text and hides input27. Keys 1 and 2 do not
                // set these captions back, so they remain after switching away.
                case 3:
                    this.input22.InputType = Input.InputTypes.Text;
                    this.input32.InputType = Input.InputTypes.Text;
                    this.input22.Visible = true;
                    this.input27.Visible = false;
                    this.input32.Visible = true;
                    this.input32.Text = null;
                    this.input27.Text = null;
                    this.input22.Caption = "סוג תיק ";
                    this.input32.Caption = "מספר תיק ";
                    break;
            }
        }

        

        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            // Keys 2, 3, 4, 5 and 12 hide panel1 and clear its four fields so no stale values are
            // left behind; every other key shows it.
            if ((((this.input30.SelectedKeyValueItem.Key == 3) || (this.input30.SelectedKeyValueItem.Key == 4)) || ((this.input30.SelectedKeyValueItem.Key == 5) || (this.input30.SelectedKeyValueItem.Key == 2))) || (this.input30.SelectedKeyValueItem.Key == 12))
            {
               
                this.input34.Text = null;
                this.input35.Text = null;
                this.input36.Text = null;
                this.input31.Text = null;
                this.panel1.Visible = false;
            }
            else
            {
                this.panel1.Visible = true;
                this.input31.InputType = Input.InputTypes.SearchItemWebservice;
                this.input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
                // input36 is cleared and hidden first, then shown again with "12" only for keys 7,
                // 8 and 10; for example, key 9 leaves it empty and hidden.
                this.input36.Text = "";
                this.input36.Visible = false;
                if ((this.input30.SelectedKeyValueItem.Key == 7) || (this.input30.SelectedKeyValueItem.Key == 8) || (this.input30.SelectedKeyValueItem.Key == 10))
                {
                    this.input36.Text = "12";
                    this.input36.Visible = true;
                }
            }

        }
        

        /// <summary>
        /// Must run before the wizard is used, since Wiz is created here and the other handlers use
        /// it. A null or empty wizText falls back to a fixed default title. Calling it again adds
        /// another panel to Controls, and only the latest one is kept in Wiz.
        /// </summary>
        public void BindWizPanel(string wizText)
        {
            this.Wiz = new WizardPanel();
            this.Controls.Add(this.Wiz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Wiz.Dock = DockStyle.Fill; 
            this.Wiz.tabHost = this.tabControl1;
            this.Wiz.InitializeTabControlGuest();
            this.Wiz.Text = (string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText);
            this.Wiz.WizFinish += new WizardPanel.WizardEventDelegate(this.Wiz_WizFinish);
            this.Wiz.WizCancel += new EventHandler<WizardPanel.EventArgsTab>(this.Wiz_WizCancel);
            this.Wiz.BeforeWizPageFinish += new WizardPanel.WizardEventDelegate(this.Wiz_BeforeWizPageFinish);
        }

        private void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {
            // Setting Cancel keeps the wizard on the current tab and hands it the message from the
            // last validation.
            if (!this.ValidatePage(e.SelectedTabIndex))
            {
                e.ValidationMessage = this.lastValidateMessage;
                e.Cancel = true;
            }
            return;
        }

        

        private void Wiz_WizCancel(object sender, WizardPanel.EventArgsTab e)
            {
                this.CloseForm();
            }

        private void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e)
        {
            this.SaveData();

        }

        public void CloseForm()
        {
            // Removing with new delegate instances works because delegate equality compares the
            // target and the method.
            this.Wiz.WizCancel -= new EventHandler<WizardPanel.EventArgsTab>(this.Wiz_WizCancel);
            this.Wiz.WizFinish -= new WizardPanel.WizardEventDelegate(this.Wiz_WizFinish);
            this.Wiz.BeforeWizPageFinish -= new WizardPanel.WizardEventDelegate(this.Wiz_BeforeWizPageFinish);
            this.Wiz.Dispose();
            this.Close();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // The zip code is looked up from input6 and input5 and written to input7; linkLabel2
            // does the same with input13 and input14 into input12.
            this.input7.Text = new HelperUIMotion().GetZipCode(this.input6.Text, this.input5.Text);
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            this.input12.Text = new HelperUIMotion().GetZipCode(this.input13.Text, this.input14.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is released only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
