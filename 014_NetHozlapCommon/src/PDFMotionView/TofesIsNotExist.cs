/*
 * A dialog that shows one wizard page with a message: fixed text by default, or the caller's
 * errorMessage when it is not empty. The constructor builds the designer controls, then
 * BindWizPanel docks a WizardPanel over the form, gives it the tab control and subscribes to its
 * finish, cancel and before-finish events. Validation always passes, so finishing runs SaveData,
 * which closes the form and sets DialogResult to OK; cancelling closes it with Cancel.
 */
using NetHozlapCommon.Data;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace NetHozlapCommon.PDFMotionView
{
    public class TofesIsNotExist : Form
    {
        private DataUI.DataPanels.WizardPanel Wiz;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbDateNow;
        private System.Windows.Forms.Label label2;
        
        private string lastValidateMessage = string.Empty;// הודעת השגיאה האחרונה

        #region MotionFormHeader

        public TofesIsNotExist(string CaseHozNum, int motionType, string errorMessage = "")
        {
            InitializeComponent();
            // The wizard title is looked up by motionType key; if the value found is null or
            // empty, BindWizPanel uses a fixed fallback title.
            BindWizPanel(Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == motionType).Value);

            // The caption is a fixed prefix followed directly by the case number, with no
            // separator.
            this.Text = "  פעולה בתקשורת כלים שלובים" + CaseHozNum;
            if (!string.IsNullOrEmpty(errorMessage))
            {
                label2.Text = errorMessage;
            }
        }
        #endregion MotionFormHeader
        public void BindWizPanel(string wizText)
        {
            this.Wiz = new DataUI.DataPanels.WizardPanel();
            this.Controls.Add(this.Wiz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Wiz.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabHost is assigned before InitializeTabControlGuest is called.
            Wiz.tabHost = this.tabControl1;
            Wiz.InitializeTabControlGuest();// אתחול החלונית כך שתראה כבמטה

            this.Wiz.Text = String.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;
            this.Wiz.WizFinish += new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_WizFinish);
            this.Wiz.WizCancel += new EventHandler<DataUI.DataPanels.WizardPanel.EventArgsTab>(Wiz_WizCancel);
            this.Wiz.BeforeWizPageFinish += new DataUI.DataPanels.WizardPanel.WizardEventDelegate(Wiz_BeforeWizPageFinish);
        }

        /// <summary>
        /// Blocks finishing a page when ValidatePage fails and passes the stored message on to the
        /// wizard; as ValidatePage always returns true, no page is blocked.
        /// </summary>
        private void Wiz_BeforeWizPageFinish(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            // הטיפול בהודעות שגיאה
            if (!ValidatePage(e.SelectedTabIndex))
            {
                e.ValidationMessage = lastValidateMessage;
                e.Cancel = true;
            }
        }

        private void Wiz_WizCancel(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            CloseForm();
            // DialogResult is set only after CloseForm has already called Close.
            this.DialogResult = DialogResult.Cancel;
        }

        private void Wiz_WizFinish(object sender, DataUI.DataPanels.WizardPanel.EventArgsTab e)
        {
            SaveData();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes the three handlers added in BindWizPanel, disposes the wizard panel and then
        /// closes the form.
        /// </summary>
        public void CloseForm()
        {
            this.Wiz.WizCancel -= Wiz_WizCancel;
            this.Wiz.WizFinish -= Wiz_WizFinish;
            this.Wiz.BeforeWizPageFinish -= Wiz_BeforeWizPageFinish;
            this.Wiz.Dispose();
            this.Close();
        }
        #region Data Methods - load save validate

        private void LoadData()
        {

        }

        private void SaveData()
        {
            CloseForm();
        }

        /// <summary>
        /// Clears the stored message and returns true for every page number.
        /// </summary>
        private bool ValidatePage(int wizPageNumber)
        {
            lastValidateMessage = ""; // פעם ראשונה שאין שגיאה

            return true;
        }
        #endregion Data Methods - load save validate

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tab control fills the 992x693 client area and holds one page that
        /// carries the message label.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbDateNow = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tbDateNow.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbDateNow);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(992, 693);
            this.tabControl1.TabIndex = 18;
            this.tabControl1.Tag = "";
            // 
            // tbDateNow
            // 
            this.tbDateNow.Controls.Add(this.label2);
            this.tbDateNow.Location = new System.Drawing.Point(4, 22);
            this.tbDateNow.Name = "tbDateNow";
            this.tbDateNow.Padding = new System.Windows.Forms.Padding(3);
            this.tbDateNow.Size = new System.Drawing.Size(984, 667);
            this.tbDateNow.TabIndex = 0;
            this.tbDateNow.Tag = "FirstPage";
            this.tbDateNow.Text = "רשות האכיפה והגביה";
            this.tbDateNow.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(108, 95);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(779, 155);
            this.label2.TabIndex = 14;
            this.label2.Text = "הטופס המתאים לבקשה לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TofesIsNotExist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 693);
            this.Controls.Add(this.tabControl1);
            this.Name = "TofesIsNotExist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TofesIsNotExist";
            this.tabControl1.ResumeLayout(false);
            this.tbDateNow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
