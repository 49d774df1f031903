/*
 * Shows a one-page wizard dialog listing the motion types linked to a given form key, and stores
 * the chosen key in the public MotionType field. The constructor sets the wizard caption from the
 * form-name table, then fills the combo from the MotionIDByTofesID entries whose key matches.
 * Before the page finishes, a selection whose key is 0 is rejected with a message in label1; any
 * other key is copied to MotionType. Finish and Cancel unhook the events, dispose the wizard,
 * close the form and set DialogResult to OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.PDFMotionView
{
    public partial class MotionTypeByTofesID : Form
    {
        private DataUI.DataPanels.WizardPanel Wiz;
        private string lastValidateMessage = string.Empty;
        /// <summary>
        /// Stays 0 unless a selection with a nonzero key passed BeforeWizPageFinish.
        /// </summary>
        public int MotionType;       
        public MotionTypeByTofesID(int motionType)
        {
            InitializeComponent();
            // The constructor argument serves as the key into both TofesName and
            // MotionIDByTofesID.
            BindWizPanel(NetHozlapCommon.Data.SysTable.TofesPdfName.TofesName.FirstOrDefault(m => m.Key == motionType).Value);
            this.Text = "  פעולה בכלים שלובים";
            inputMotionType.InputType = Input.InputTypes.Combobox;       
            var motionTypeDictionary = GetDictionaryMotionTypeByTofesID(motionType);
            inputMotionType.FillKeyValueItems(motionTypeDictionary);
        }

        private Dictionary<int, string> GetDictionaryMotionTypeByTofesID(int motionType)
        {
            Dictionary<int, string> dictionary = new Dictionary<int, string>();

            // Every entry whose Key equals motionType contributes its Value as a combo key,
            // labelled with that motion's text. For example, an entry (7, 12) with motionType 7
            // adds key 12 with the motion-type text for 12.
            foreach (KeyValuePair<int, int> item in NetHozlapCommon.Data.SysTable.TofesPdfName.MotionIDByTofesID.Where(m => m.Key == motionType))
            {
                dictionary.Add(item.Value, NetHozlapCommon.Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == item.Value).Value);
            }

            return dictionary;
        }

        private void CreateMotionTypeBySelect()
        {
            MotionType = inputMotionType.SelectedKeyValueItem.Key;
        }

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
            if (!ValidatePage(e.SelectedTabIndex))
            {
                e.ValidationMessage = this.lastValidateMessage;
                e.Cancel = true;
            }
            else if (inputMotionType.SelectedKeyValueItem.Key == 0)
            {
                // The message is shown on the page itself in label1, and Cancel is set so
                // MotionType is not written.
                label1.Text = "לא נבחר ערך מהרשימה.";
                e.SelectedTabIndex = 15;
                e.Cancel = true;                
            }
            else
            {
                CreateMotionTypeBySelect();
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
            // Unhooking first keeps later wizard events from reaching this form once the wizard is
            // disposed and the form closed.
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
        /// Returns true for any page number, so only the key-0 check in BeforeWizPageFinish can
        /// stop the page from finishing.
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
