/*
 * Shows a one-page wizard dialog in which the user picks one creditor and one debtor from a case's
 * parties, and exposes their ordinal numbers through the public Creditor and Debtor fields. The
 * constructor fills both combo inputs from the two party arrays and preselects the first party of
 * each. It then builds the wizard around the designer's tab control. Just before the page
 * finishes, the current selections are copied into the fields. Finish and Cancel both unhook the
 * wizard events, dispose the wizard and close the form, setting DialogResult to OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Data.SysTable;
using DataUI;

namespace NetHozlapCommon.PDFMotionView
{
    public partial class CreditorDebtor : Form
    {
        private DataUI.DataPanels.WizardPanel Wiz;
        private string lastValidateMessage = string.Empty;

        /// <summary>
        /// Stays 0 until BeforeWizPageFinish copies the selected creditor key into it; Debtor
        /// follows the same rule.
        /// </summary>
        public int Creditor;
        public int Debtor;

        public CreditorDebtor(TelveraCaseParty[] listCreditor, TelveraCaseParty[] listDebtor, int motionType, string CaseHozNum)
        {
            InitializeComponent();
            inputCreditor.InputType = Input.InputTypes.Combobox;
            // Parties that share an OrdinalNumber appear once in the combo, because
            // GetDictionaryIDAndParties keeps only the first of them.
            var creditorDictionary = GetDictionaryIDAndParties(listCreditor);
            inputCreditor.FillKeyValueItems(creditorDictionary);
            inputDebtor.InputType = Input.InputTypes.Combobox;
            var debtorDictionary = GetDictionaryIDAndParties(listDebtor);
            inputDebtor.FillKeyValueItems(debtorDictionary);

            // Each combo starts on the first party of its array. An empty array leaves the text
            // and value empty and the selection as a default pair whose key is 0.
            inputCreditor.Text = listCreditor.Count() != 0 ? listCreditor.First().FirstName + " " + listCreditor.First().LastName : "";
            inputCreditor.Value = listCreditor.Count() != 0 ?listCreditor.First().OrdinalNumber.ToString() : "";
            inputCreditor.SelectedKeyValueItem = listCreditor.Count() != 0 ? new KeyValuePair<int, string>(listCreditor.First().OrdinalNumber, inputCreditor.Text) : new KeyValuePair<int, string>();
            inputDebtor.Text = listDebtor.Count() != 0 ? listDebtor.First().FirstName + " " + listDebtor.First().LastName : "";
            inputDebtor.Value = listDebtor.Count() != 0 ? listDebtor.First().OrdinalNumber.ToString() : "";
            inputDebtor.SelectedKeyValueItem = listDebtor.Count() != 0 ? new KeyValuePair<int, string>(listDebtor.First().OrdinalNumber, inputDebtor.Text) : new KeyValuePair<int, string>();

            // The wizard caption is the motion-type table text whose key equals motionType.
            BindWizPanel(NetHozlapCommon.Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == motionType).Value);

            this.Text = "  פעולה בתקשורת כלים שלובים" + CaseHozNum;
        }

        /// <summary>
        /// Maps each OrdinalNumber to "FirstName LastName", and the first party wins on a repeated
        /// key. For example, parties (3, A B), (3, C D) and (5, E F) give {3: "A B", 5: "E F"}.
        /// </summary>
        private Dictionary<int, string> GetDictionaryIDAndParties(TelveraCaseParty[] list)
        {
            Dictionary<int, string> dictionary = new Dictionary<int, string>();

            foreach (TelveraCaseParty party in list)
            {
                if (!dictionary.ContainsKey(party.OrdinalNumber))
                {
                    dictionary.Add(party.OrdinalNumber, string.Format("{0} {1}", party.FirstName, party.LastName));
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Reads only the keys of the current selections, so a combo left on a default pair yields
        /// 0.
        /// </summary>
        private void CreateCreditorDebtorBySelect()
        {
            
                Creditor = inputCreditor.SelectedKeyValueItem.Key;
                Debtor = inputDebtor.SelectedKeyValueItem.Key;
          
        }

        /// <summary>
        /// Must run after InitializeComponent, since the wizard is handed tabControl1 as its tab
        /// host before InitializeTabControlGuest is called. An empty or null caption is replaced by
        /// a fixed default text.
        /// </summary>
        public void BindWizPanel(string wizText)
        {
            Wiz = new DataUI.DataPanels.WizardPanel();
            this.Controls.Add(Wiz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            Wiz.Dock = DockStyle.Fill;
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            Wiz.Text = string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;
            Wiz.WizFinish += new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_WizFinish);
            Wiz.WizCancel += new EventHandler<DataUI.DataPanels.WizardPanel.EventArgsTab>(Wiz_WizCancel);
            Wiz.BeforeWizPageFinish += new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);
        }

        private void Wiz_BeforeWizPageFinish(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            // ValidatePage returns true for every page, so this handler always ends in the else
            // branch. A false result would pass lastValidateMessage back through the event args
            // and set Cancel.
            if (!ValidatePage(e.SelectedTabIndex))
            {
                e.ValidationMessage = this.lastValidateMessage;
                e.Cancel = true;
            }
            else
            {
                // Storing the selections here makes Creditor and Debtor ready before Finish closes
                // the form.
                CreateCreditorDebtorBySelect();
            }
        }

        void Wiz_WizCancel(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            CloseForm();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        void Wiz_WizFinish(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            SaveData();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Close Data tab form
        /// </summary>
        public void CloseForm()
        {
            // The same handlers are removed before disposing, so no later wizard event reaches
            // this closed form; a newly built delegate still matches because delegates compare by
            // target and method.
            Wiz.WizCancel -= new EventHandler<DataUI.DataPanels.WizardPanel.EventArgsTab>(Wiz_WizCancel);
            Wiz.WizFinish -= new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_WizFinish);
            Wiz.BeforeWizPageFinish -= new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);
            Wiz.Dispose(); this.Close();
        }

        void LoadData()
        {
        }

        void SaveData()
        {
            CloseForm();
        }

        /// <summary>
        /// Clears lastValidateMessage, then switches on the one-based page number, but no case
        /// changes the result, so true is returned for any input.
        /// </summary>
        private bool ValidatePage(int wizPageNumber)
        {
            this.lastValidateMessage = "";
            switch (wizPageNumber + 1)
            {
                case 1: break;

                case 2: break;

                case 3: break;

                case 4: break;
            }
            return true;
        }
    }
}
