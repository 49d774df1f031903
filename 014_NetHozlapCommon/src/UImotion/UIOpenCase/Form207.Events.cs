/*
 * Hosts a wizard panel on this form's tab control and handles the form's input events.
 * BindWizPanel creates the panel and subscribes three handlers: per-page validation, cancel (which
 * closes the form) and finish (which saves). CloseForm detaches those same handlers, disposes the
 * panel, then closes. The other handlers react to user input: two link labels fill a zip code
 * field from two other fields, and list changes on input29 and input30 switch which dependent
 * inputs are visible, what kind of input they are, and what items they hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.Services;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Formatting;

using DataUI.DataPanels;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using NetHozlapCommon.Model;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form207 : Form
    {
        /// <summary>
        /// Builds a new WizardPanel, adds it to the form, docks it to fill and sets right-to-left
        /// layout; a null or empty wizText falls back to a fixed default title.
        /// </summary>
        public void BindWizPanel(string wizText)
        {
            Wiz = new WizardPanel();
            this.Controls.Add(Wiz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.RightToLeft =  System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            Wiz.Dock = DockStyle.Fill;

            // The tab host is assigned before InitializeTabControlGuest is called, and that order
            // is kept here.
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            Wiz.Text = string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;

            Wiz.WizFinish += new WizardPanel.WizardEventDelegate(Wiz_WizFinish);
            Wiz.WizCancel += new EventHandler<WizardPanel.EventArgsTab>(Wiz_WizCancel);
            Wiz.BeforeWizPageFinish += new WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);
        }

        /// <summary>
        /// ValidatePage checks the current tab index; lastValidateMessage is read only after it
        /// returns false, and Cancel is then set to stop this page from finishing.
        /// </summary>
        void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {
            bool valid = ValidatePage(e.SelectedTabIndex);
            if (!valid)
            {
                e.ValidationMessage = this.lastValidateMessage;
                e.Cancel = true;
            }
        }

        void Wiz_WizCancel(object sender, WizardPanel.EventArgsTab e)
        {
            CloseForm();
       }

        public void CloseForm()
        {
            // Removing with new delegate instances still detaches the original handlers, because
            // delegates compare equal when their target and method match.
            Wiz.WizCancel -= new EventHandler<WizardPanel.EventArgsTab>(Wiz_WizCancel);
            Wiz.WizFinish -= new WizardPanel.WizardEventDelegate(Wiz_WizFinish);
            Wiz.BeforeWizPageFinish -= new WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);

            Wiz.Dispose();
            this.Close();
            
        }

        void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e)
        {
            // Finishing the wizard only calls SaveData; this handler does not close the form.
            SaveData();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Creates a fresh HelperUIMotion on each click and writes the GetZipCode result for
            // input6 and input5 into input7.
            input7.Text = new HelperUIMotion().GetZipCode(input6.Text, input5.Text);
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            // Same lookup for the second address: input13 and input14 fill input12.
            input12.Text = new HelperUIMotion().GetZipCode(input13.Text, input14.Text);
        }

        private void input29_EventListChange(object sender, ListChangedEventArgs e)
        {
            KeyValuePair<int, string> pair = input29.SelectedKeyValueItem;
            // Keys 1 and 2 both make input22 and input32 combo boxes, differing only in which
            // dictionaries fill them; only key 1 also makes input27 a text box. Key 3 makes
            // input22 and input32 text boxes, hides input27 and sets new captions. Any other key
            // changes nothing.
            switch (pair.Key)
            {
                case 1:
                    input22.InputType = Input.InputTypes.comboBox;
                    input22.FillKeyValueItems(new HelperUIMotion().GetDictionaryNewCourt());

                    input32.InputType = Input.InputTypes.comboBox;
                    input32.FillKeyValueItems(new HelperUIMotion().GetDictionaryCaseCourtNewType());

                    input27.InputType = Input.InputTypes.textBox;

                    input22.Visible = true;
                    input27.Visible = true;
                    input32.Visible = true;
                    input27.Text = null;

                    break;

                case 2:
                    input22.InputType = Input.InputTypes.comboBox;
                    input22.FillKeyValueItems(new HelperUIMotion().GetDictionaryOldCourt());
                    
                    input32.InputType = Input.InputTypes.comboBox;
                    input32.FillKeyValueItems(new HelperUIMotion().GetDictionaryCaseCourtOldType());

                    input22.Visible = true;
                    input27.Visible = true;
                    input32.Visible = true;
                    input27.Text = null;

                    break;

                case 3:

                    input22.InputType = Input.InputTypes.textBox;
                    input32.InputType = Input.InputTypes.textBox;

                    input22.Visible = true;
                    input27.Visible = false;
                    input32.Visible = true;
                    input32.Text = null;
                    input27.Text = null;

                    input22.Caption = "סוג תיק ";
                    input32.Caption = "מספר תיק ";
                    
                    break;
                default:
                    break;
            }
        }

        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {

            // panel1 is shown for every key except 2, 3, 4, 5 and 12. For example, key 7 shows the
            // panel, fills input31 with financial index types and shows input36 set to "12". Key 6
            // shows the panel but clears and hides input36.
            if (input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 &&
                input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 &&
                input30.SelectedKeyValueItem.Key != 12)
            {
                this.panel1.Visible = true;


                input31.InputType = Input.InputTypes.comboBox;
                input31.FillKeyValueItems(NetHozlapCommon.Data.SysTable.FinancialIndexType.financialIndexType);

                input36.Text = "";
                input36.Visible = false;

                if (input30.SelectedKeyValueItem.Key == 7 ||
                    input30.SelectedKeyValueItem.Key == 8 ||
                    input30.SelectedKeyValueItem.Key == 10)
                {
                    input36.Text = "12";
                    input36.Visible = true;
                }
            }
            else
            {

                // For the excluded keys, the four panel fields are cleared before the panel is
                // hidden.
                input34.Text = null;
                input35.Text = null;
                input36.Text = null;
                input31.Text = null;

                this.panel1.Visible = false;
            }

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose when it exists; base.Dispose
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
