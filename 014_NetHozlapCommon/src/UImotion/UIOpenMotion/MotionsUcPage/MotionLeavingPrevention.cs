/*
 * A WinForms user control that collects data for a motion: a debt sum, an arguments text and, when
 * the checkbox is ticked, a foreign national's passport details shown in a panel. Call
 * InitializeLists after construction, so the date inputs become calendar controls and the country
 * list is filled. ValidateExecutionProceedingDelay marks bad fields red and returns their messages
 * joined together, or an empty string if all pass. The two InsertPdf methods and
 * GetXmlLeavingPrevention read the same inputs into P217, P506 or serialized message objects, and
 * send empty passport fields when the checkbox is clear.
 */
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    using ObroRix.ViewModel;
    using NetHozlapCommon.Model.OpenMotion;
    using NetHozlapCommon.Shared;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MotionLeavingPrevention : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Usage in the methods below maps the inputs: 1 and 2 are the foreign first and last
        /// names, 3 is the passport country, 4 and 5 are the issue and validity dates, 6 is the
        /// arguments, 7 is the debt sum, 8 is the passport number and 9 is the birth date.
        /// </summary>
        private Input input4;
        private Input input1;
        private Input input2;
        private Input input3;
        private Input input5;
        private Input input6;
        private Panel panel1;
        private CheckBox checkBox3;
        private Input input7;
        private Input input9;
        private Input input8;

        public MotionLeavingPrevention()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent sets every input to TextBox, so this call must come after
        /// construction to switch the date inputs and country list to their real types.
        /// </summary>
        public void InitializeLists()
        {
            this.input4.InputType = Input.InputTypes.CalendarControl;
            this.input5.InputType = Input.InputTypes.CalendarControl;
            this.input9.InputType = Input.InputTypes.CalendarControl;
            this.input3.InputType = Input.InputTypes.CountryCollection;
            this.input3.FillKeyValueItems(NetHozlapCommon.Data.SysTable.Country.country);
        }

        public object InsertPdfP217_58(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P217 p = new P217
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion58 = true
            };
            // The PDF models take the country's display Value, while GetXmlLeavingPrevention sends
            // its numeric Key.
            p.Motion58.CountryPassport = this.checkBox3.Checked ? this.input3.SelectedKeyValueItem.Value : "";
            p.Motion58.DateOfIssuanceOfPassport = this.checkBox3.Checked ? this.input4.Text : "";
            p.Motion58.DateOfValidityOfPassport = this.checkBox3.Checked ? this.input5.Text : "";
            p.Motion58.FirstNameForeign = this.checkBox3.Checked ? this.input1.Text : "";
            p.Motion58.LastNameForeign = this.checkBox3.Checked ? this.input2.Text : "";
            p.Motion58.IsDeclaretion = true;
            p.Motion58.SeizureSum = this.input7.Text;
            // Bank details are copied only when both ids parse to a number above zero and the
            // account number has at least two characters; for example, an account number of "7"
            // leaves direct debit unset.
            if ((Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0) && ((Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0) && (AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)))
            {
                p.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                p.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                p.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                p.IsDirectDebitAuthorization = true;
            }
            p.Arguments.Arguments = this.input6.Text;
            // The signature is the name from the power of attorney, not any value typed into this
            // form.
            p.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return p;
        }

        /// <summary>
        /// Unlike P217, this also sends the passport number and birth date, plus today's date in
        /// dd/MM/yyyy, and it sets no bank or direct-debit fields.
        /// </summary>
        public object InsertPdfP506_58_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            return new P506
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion58 = true,
                Motion58 = { CountryPassport = this.checkBox3.Checked ? this.input3.SelectedKeyValueItem.Value : "", DateOfIssuanceOfPassport = this.checkBox3.Checked ? this.input4.Text : "", DateOfValidityOfPassport = this.checkBox3.Checked ? this.input5.Text : "", FirstNameForeign = this.checkBox3.Checked ? this.input1.Text : "", LastNameForeign = this.checkBox3.Checked ? this.input2.Text : "", IsDeclaretion = true, SeizureSum = this.input7.Text, PassportNumber = this.input8.Text, BirthDate = this.input9.Text },
                Arguments = { Arguments = this.input6.Text, FullName = AttorneyPower.AttorneyPower.Name, DateCreated = DateTime.Now.ToString("dd/MM/yyyy") }
            };
        }

        /// <summary>
        /// Each check either adds a message and turns its input red, or resets the input to the
        /// normal text colour, so re-running the check clears old highlights.
        /// </summary>
        public string ValidateExecutionProceedingDelay()
        {
            string str = string.Empty;
            // The sum fails if it is not a valid number or if nzInt gives zero; for example, "0"
            // is rejected.
            if (!Helper.validDouble(this.input7.Text) || (Helper.nzInt(this.input7.Text) == 0))
            {
                str = str + "חסר סכום החוב או לא בפורמט הנכון (חובה סכום שלם).";
                this.input7.ForeColor = Color.Red;
            }
            else
            {
                this.input7.ForeColor = SystemColors.ControlText;
            }
            // The passport checks run only for a foreign national, which matches the outputs that
            // blank these fields otherwise.
            if (this.checkBox3.Checked)
            {
                if (string.IsNullOrEmpty(this.input1.Text))
                {
                    str = str + "  חסר שם פרטי לועזי\n";
                    this.input1.ForeColor = Color.Red;
                }
                else
                {
                    this.input1.ForeColor = SystemColors.ControlText;
                }
                if (string.IsNullOrEmpty(this.input2.Text))
                {
                    str = str + "  חסר שם משפחה לועזי\n";
                    this.input2.ForeColor = Color.Red;
                }
                else
                {
                    this.input2.ForeColor = SystemColors.ControlText;
                }
                if (!Helper.validDateTime(this.input4.Text))
                {
                    str = str + "תאריך הוצאת הדרכון חסר או לא בפורמט הנכון\n";
                    this.input4.ForeColor = Color.Red;
                }
                else
                {
                    this.input4.ForeColor = SystemColors.ControlText;
                }
                if (!Helper.validDateTime(this.input5.Text))
                {
                    str = str + "תאריך תוקף הדרכון חסר או לא בפורמט הנכון\n";
                    this.input5.ForeColor = Color.Red;
                }
                else
                {
                    this.input5.ForeColor = SystemColors.ControlText;
                }
                // The order check runs only when both dates are valid, and it adds a message
                // without recolouring either date input.
                if (Helper.validDateTime(this.input4.Text) && Helper.validDateTime(this.input5.Text) && (Convert.ToDateTime(Helper.ToDateTime(this.input4.Text)) > Convert.ToDateTime(Helper.ToDateTime(this.input5.Text))))
                {
                    str = str + "תאריך הוצאת הדרכון גדול תאריך תוקף הדרכון\n";
                }
                // A key of 0 is treated as no country selected.
                if (this.input3.SelectedKeyValueItem.Key == 0)
                {
                    str = str + "  חסר ארץ דרכון\n";
                    this.input3.ForeColor = Color.Red;
                }
                else
                {
                    this.input3.ForeColor = SystemColors.ControlText;
                }
            }
            return str;
        }

        /// <summary>
        /// Replaces any earlier MotionLeavingPrevention on the message, sets the message type, and
        /// returns a list holding one serialized string.
        /// </summary>
        public List<string> GetXmlLeavingPrevention(BaseOpenMotion obj)
        {
            List<string> items = new List<string>();
            obj.Message.MotionLeavingPrevention = new BaseMotionLeavingPrevention();
            obj.Message.MotionLeavingPrevention.FirstName = this.checkBox3.Checked ? this.input1.Text : "";
            obj.Message.MotionLeavingPrevention.FamilyName = this.checkBox3.Checked ? this.input2.Text : "";
            obj.Message.MotionLeavingPrevention.PassportCitizenship = this.checkBox3.Checked ? this.input3.SelectedKeyValueItem.Key.ToString() : "";
            // The dates are passed through Helper.ToDateTime, while the PDF models receive the raw
            // input text.
            obj.Message.MotionLeavingPrevention.PassportIssueDate = this.checkBox3.Checked ? Helper.ToDateTime(this.input4.Text) : "";
            obj.Message.MotionLeavingPrevention.PassportExpirationDate = this.checkBox3.Checked ? Helper.ToDateTime(this.input5.Text) : "";
            obj.Message.MotionLeavingPrevention.SeizureSum = this.input7.Text;
            obj.Message.MotionData.Explanation = this.input6.Text;
            obj.Message.Type = "MotionLeavingPrevention";
            items.Add(Helper.Serialze(obj, default(KeyValuePair<string, string>)));
            return items;
        }

        /// <summary>
        /// Ticking the box shows the panel and clears inputs 1 to 6, including the arguments text
        /// in input6, but not the passport number or birth date. Unticking only hides the panel, so
        /// the hidden values stay in place.
        /// </summary>
        private void checkBox3_Click(object sender, EventArgs e)
        {
            if (this.checkBox3.Checked)
            {
                this.panel1.Visible = true;
                this.input1.Text = string.Empty;
                this.input2.Text = string.Empty;
                this.input3.Text = string.Empty;
                this.input4.Text = string.Empty;
                this.input5.Text = string.Empty;
                this.input6.Text = string.Empty;
            }
            else
            {
                this.panel1.Visible = false;
            }
        }

        /// <summary>
        /// The components container is disposed only if it exists; InitializeComponent never
        /// assigns it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel with the passport fields and the arguments starts hidden, and only the debt
        /// sum and the checkbox sit directly on the control. The checkbox's Click event, not
        /// CheckedChanged, toggles the panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionLeavingPrevention));
            this.input4 = new Input();
            this.input1 = new Input();
            this.input2 = new Input();
            this.input3 = new Input();
            this.input5 = new Input();
            this.input6 = new Input();
            this.panel1 = new Panel();
            this.checkBox3 = new CheckBox();
            this.input7 = new Input();
            this.input8 = new Input();
            this.input9 = new Input();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.input4.AutoSize = true;
            this.input4.BackColor = Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "תאריך הוצאת הדרכון";
            this.input4.CaptionLength = 0x11;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input4.ForeColor = SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.TextBox;
            this.input4.Location = new Point(0x12, 0x7c);
            this.input4.Margin = new Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input4.SelectedKeyValueItem");
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new Size(0x2b9, 30);
            this.input4.TabIndex = 5;
            this.input4.TextLength = 0x2f;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            this.input1.AutoSize = true;
            this.input1.BackColor = Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "שם פרטי לועזי";
            this.input1.CaptionLength = 0x11;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input1.ForeColor = SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new Point(0x12, 12);
            this.input1.Margin = new Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input1.SelectedKeyValueItem");
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new Size(0x2b9, 30);
            this.input1.TabIndex = 2;
            this.input1.TextLength = 0x2f;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            this.input2.AutoSize = true;
            this.input2.BackColor = Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שם משפחה לועזי";
            this.input2.CaptionLength = 0x11;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input2.ForeColor = SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.TextBox;
            this.input2.Location = new Point(0x12, 50);
            this.input2.Margin = new Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input2.SelectedKeyValueItem");
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new Size(0x2b9, 30);
            this.input2.TabIndex = 3;
            this.input2.TextLength = 0x2f;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            this.input3.BackColor = Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "ארץ דרכון";
            this.input3.CaptionLength = 0x11;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input3.ForeColor = SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.TextBox;
            this.input3.Location = new Point(0x12, 0x58);
            this.input3.Margin = new Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input3.SelectedKeyValueItem");
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new Size(0x2b9, 30);
            this.input3.TabIndex = 4;
            this.input3.TextLength = 0x2f;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            this.input5.AutoSize = true;
            this.input5.BackColor = Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "תאריך תוקף הדרכון";
            this.input5.CaptionLength = 0x11;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input5.ForeColor = SystemColors.ControlText;
            this.input5.InputType = Input.InputTypes.TextBox;
            this.input5.Location = new Point(0x12, 0xa2);
            this.input5.Margin = new Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input5.SelectedKeyValueItem");
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new Size(0x2b9, 30);
            this.input5.TabIndex = 6;
            this.input5.TextLength = 0x2f;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            this.input6.BackColor = Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "נימוקים";
            this.input6.CaptionLength = 0x11;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = "";
            this.input6.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input6.ForeColor = SystemColors.ControlText;
            this.input6.InputType = Input.InputTypes.MultiLineTextBox;
            this.input6.Location = new Point(0x12, 0x114);
            this.input6.Margin = new Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input6.SelectedKeyValueItem");
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new Size(0x2b9, 0x42);
            this.input6.TabIndex = 9;
            this.input6.TextLength = 0x30;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            this.panel1.Controls.Add(this.input9);
            this.panel1.Controls.Add(this.input8);
            this.panel1.Controls.Add(this.input3);
            this.panel1.Controls.Add(this.input4);
            this.panel1.Controls.Add(this.input6);
            this.panel1.Controls.Add(this.input1);
            this.panel1.Controls.Add(this.input5);
            this.panel1.Controls.Add(this.input2);
            this.panel1.Location = new Point(13, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2e6, 0x15c);
            this.panel1.TabIndex = 0x13;
            this.panel1.Visible = false;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.checkBox3.Location = new Point(0x27b, 0x43);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = RightToLeft.Yes;
            this.checkBox3.Size = new Size(0x5d, 0x1b);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Text = "נתין זר";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Click += new EventHandler(this.checkBox3_Click);
            this.input7.AutoSize = true;
            this.input7.BackColor = Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "סכום החוב בתיק";
            this.input7.CaptionLength = 0x11;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input7.ForeColor = SystemColors.ControlText;
            this.input7.InputType = Input.InputTypes.TextBox;
            this.input7.Location = new Point(0xc7, 0x19);
            this.input7.Margin = new Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input7.SelectedKeyValueItem");
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new Size(0x211, 30);
            this.input7.TabIndex = 0;
            this.input7.TextLength = 0x1e;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            this.input8.AutoSize = true;
            this.input8.BackColor = Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "מספר דרכון";
            this.input8.CaptionLength = 0x11;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = "";
            this.input8.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input8.ForeColor = SystemColors.ControlText;
            this.input8.InputType = Input.InputTypes.TextBox;
            this.input8.Location = new Point(0x12, 200);
            this.input8.Margin = new Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input8.SelectedKeyValueItem");
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new Size(0x2b9, 30);
            this.input8.TabIndex = 7;
            this.input8.TextLength = 0x2f;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            this.input9.AutoSize = true;
            this.input9.BackColor = Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "תאריך לידה";
            this.input9.CaptionLength = 0x11;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = "";
            this.input9.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input9.ForeColor = SystemColors.ControlText;
            this.input9.InputType = Input.InputTypes.TextBox;
            this.input9.Location = new Point(0x12, 0xee);
            this.input9.Margin = new Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input9.SelectedKeyValueItem");
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new Size(0x2b9, 30);
            this.input9.TabIndex = 8;
            this.input9.TextLength = 0x2f;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.WaterMarkText = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.input7);
            base.Controls.Add(this.checkBox3);
            base.Controls.Add(this.panel1);
            base.Name = "MotionLeavingPrevention";
            base.Size = new Size(790, 0x1d0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
