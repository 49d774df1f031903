/*
 * A WinForms control that collects a motion's delivery address (street, city, zip), a
 * personal-delivery checkbox, a territories checkbox and free-text reasons, then turns them into a
 * P217 or P509 form object or a serialized XML message. The city list comes from TelveraRepository
 * through GetDictionaryCities, which also caches the list in ListCity for later lookups.
 * ValidateMotionHabeasCorpus colors missing fields red and returns their messages, one per line,
 * so an empty string means the input passed. SetAddressDEbtorToInputs prefills the fields from a
 * case party and selects the matching city item where it can.
 */
using NetHozlapCommon.Data;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionHabeasCorpus : UserControl
    {
        /// <summary>
        /// Replaced on every GetDictionaryCities call and null before the first one;
        /// SetAddressDEbtorToInputs reads it to match a debtor's city id or name.
        /// </summary>
        private List<TelveraCity> ListCity;

        public MotionHabeasCorpus()
        {
            InitializeComponent();
        }
        public void InitializeLists()
        {
            TelveraRepository tr = new TelveraRepository();
            // Overrides the TextBox type set in InitializeComponent, so the city field becomes a
            // list of id/name items filled from the repository.
            input6.InputType = Input.InputTypes.ComboBox;
            input6.FillKeyValueItems(GetDictionaryCities(tr.GetTelveraHozalpCities()));
            tr.Dispose();
        }
        public object InsertPdfP217_60(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Copies header, asker and predicate from baseModel, records checkBox1 as a mutually
            // exclusive yes/no pair and takes the address from the three inputs; the phone number
            // is always empty.
            P217 P217_60 = new P217();
            P217_60.Header = baseModel.Header;
            P217_60.Asker = baseModel.Asker;
            P217_60.Predicate = baseModel.Predicate;
            P217_60.IsMotion60 = true;
            P217_60.Motion60.IsNo = !checkBox1.Checked;
            P217_60.Motion60.IsYes = checkBox1.Checked;
            P217_60.StreetAndNumberHome = input5.Text;
            // Prefers the selected item's name; when no list item is selected the Value is empty
            // and the typed city text is used instead.
            P217_60.City = !string.IsNullOrEmpty(input6.SelectedKeyValueItem.Value) ? input6.SelectedKeyValueItem.Value : input6.Text;
            P217_60.ZipCode = input7.Text;
            P217_60.PhoneNumber = string.Empty;

            // Bank details and the direct-debit flag are set only when bank and branch both
            // convert to positive numbers and the account number has at least two characters; with
            // BankId 12 and branch 0 the block is skipped.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                P217_60.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                P217_60.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                P217_60.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                P217_60.IsDirectDebitAuthorization = true;
            }
            P217_60.Arguments.Arguments = input3.Text;
            P217_60.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return P217_60;
        }


        // ---------------------------- מדור 509 ---------------------
        public object InsertPdfP509_60_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Fills a P509 the same way as InsertPdfP217_60, except that the address sits under
            // Motion60, no delivery yes/no pair is set, and the signer goes to FullName with a
            // creation date.
            P509 P509_60 = new P509();
            P509_60.Header = baseModel.Header;
            P509_60.Asker = baseModel.Asker;
            P509_60.Predicate = baseModel.Predicate;
            P509_60.IsMotion60 = true;
            P509_60.Motion60.StreetAndNumberHome = input5.Text;
            P509_60.Motion60.City = !string.IsNullOrEmpty(input6.SelectedKeyValueItem.Value) ? input6.SelectedKeyValueItem.Value : input6.Text;
            P509_60.Motion60.ZipCode = input7.Text;
            P509_60.Motion60.PhoneNumber = string.Empty;

            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                P509_60.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                P509_60.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                P509_60.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                P509_60.IsDirectDebitAuthorization = true;
            }
            P509_60.Arguments.Arguments = input3.Text;
            P509_60.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // Local time as a two-digit day and month with a four-digit year, separated by
            // slashes.
            P509_60.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return P509_60;
        }

        public string ValidateMotionHabeasCorpus()
        {
            StringBuilder sb = new StringBuilder();
            // Each of the three fields is checked on its own and reset to ControlText when it
            // passes, so a red mark from an earlier run clears once fixed.
            if (string.IsNullOrEmpty(input5.Text))
            {
                sb.AppendLine("חסר כתובת.");
                input5.ForeColor = System.Drawing.Color.Red;
            }
            else
            {

                input5.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // Checks the selected key, not the text, so a typed city with no selected list item
            // fails here even though the PDF methods would accept the text.
            if (input6.SelectedKeyValueItem.Key == 0)
            {
                sb.AppendLine("חסר ישוב.");
                input6.ForeColor = System.Drawing.Color.Red;
            }
            else
            {

                input6.ForeColor = System.Drawing.SystemColors.ControlText;

            }
            // An empty or non-numeric zip fails here, as does the "00000" that linkLabel1_Click
            // writes when no zip is found, if Helper.nzInt reads it as 0.
            if (Helper.nzInt(input7.Text) == 0)
            {
                sb.AppendLine("חסר מיקוד.");
                input7.ForeColor = System.Drawing.Color.Red;
            }
            else
            {

                input7.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return sb.ToString();
        }

        public List<string> GetXmlMotionHabeasCorpus(BaseOpenMotion obj)
        {
            List<string> xmlObjs = new List<string>();
            // Replaces any MotionHabeasCorpus node already on obj.Message, so repeated calls don't
            // carry over old values.
            obj.Message.MotionHabeasCorpus = new BaseMotionHabeasCorpus();
            obj.Message.MotionHabeasCorpus.IsPersonalDelivery = checkBox1.Checked ? 1 : 0;
            obj.Message.MotionHabeasCorpus.Address = new BaseMotionEvictionWarrant.EvictionAddressNode();
            obj.Message.MotionHabeasCorpus.Address.StreetAndBuilding = input5.Text;
            // The selected city key, or 0 when no city is selected.
            obj.Message.MotionHabeasCorpus.Address.CityID = input6.SelectedKeyValueItem.Key != 0 ? input6.SelectedKeyValueItem.Key : 0;
            obj.Message.MotionHabeasCorpus.Address.ZipCode = Helper.nzInt(input7.Text);
            obj.Message.MotionHabeasCorpus.Address.IsTerritories = checkBox3.Checked ? 1 : 0;
            obj.Message.MotionData.Explanation = input3.Text;
            obj.Message.Type = "MotionHabeasCorpus";
            // The whole obj is serialized, so the result is a single-element list.
            xmlObjs.Add(Helper.Serialze(obj));
            return xmlObjs;
        }

        /// <summary>
        /// Reloads the city list only to refresh ListCity (the dictionary is discarded), sets the
        /// raw debtor text, then tries to select a matching list item.
        /// </summary>
        public void SetAddressDEbtorToInputs(TelveraCaseParty debtor)
        {
            TelveraRepository telveraRepository = new TelveraRepository();
            GetDictionaryCities(telveraRepository.GetTelveraHozalpCities());
            telveraRepository.Dispose();
            input5.Text = debtor.Address;
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;
            if (debtor.CityID != 0)
            {
                // ListCity has to be loaded by the GetDictionaryCities call above before this
                // lookup runs. With no match, input6 keeps what the debtor's city text set above.
                TelveraCity listedCity = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (listedCity != null)
                {
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(listedCity.Id, listedCity.Name);
                }
            }
            else
            {
                // A debtor city written exactly this way is mapped to list id 8300, and the input
                // text is replaced with the spelling on the next line.
                if (debtor.City == "ראשון לציו")
                {
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                    input6.Text = "ראשון לציון";
                }
                else
                {
                    // An exact, case-sensitive name match; with no match the field keeps only the
                    // debtor's text and no key.
                    TelveraCity city = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                    if (city != null)
                    {
                        input6.SelectedKeyValueItem = new KeyValuePair<int, string>(city.Id, city.Name);
                    }
                }


            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two cities share an Id.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {
            ListCity = listCity;
            Dictionary<int, string> myCityList = new Dictionary<int, string>();
            foreach (TelveraCity timincity in ListCity)
            {
                myCityList.Add(timincity.Id, timincity.Name);
            }
            return myCityList;
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            TelveraRepository tr = new TelveraRepository();
            // Looks up the zip from the current city text and street text; an empty or null result
            // is shown as "00000".
            string Zip = tr.GetTelveraCalculationZipCode(input6.Text, input5.Text);
            input7.Text = string.IsNullOrEmpty(Zip) ? "00000" : Zip;
            tr.Dispose();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 groups the address inputs and the zip-lookup link; checkBox2 and input1 are
        /// created hidden, and no method here reads them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionHabeasCorpus));
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.input7 = new Input();
            this.input5 = new Input();
            this.input6 = new Input();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input3 = new Input();
            this.input1 = new Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.input7);
            this.panel1.Controls.Add(this.input5);
            this.panel1.Controls.Add(this.input6);
            this.panel1.Location = new System.Drawing.Point(77, 185);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(746, 165);
            this.panel1.TabIndex = 39;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel1.Location = new System.Drawing.Point(270, 91);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel1.Size = new System.Drawing.Size(85, 19);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "אתר מיקוד";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox3.Location = new System.Drawing.Point(407, 126);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(203, 23);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Text = "הכתובת נמצאת בשטחים";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "מיקוד";
            this.input7.CaptionLength = 12;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = null;
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.InputType = Input.InputTypes.TextBox;
            this.input7.Location = new System.Drawing.Point(362, 80);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(380, 30);
            this.input7.TabIndex = 6;
            this.input7.TextLength = 20;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "כתובת";
            this.input5.CaptionLength = 12;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.InputType = Input.InputTypes.TextBox;
            this.input5.Location = new System.Drawing.Point(362, 4);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(380, 30);
            this.input5.TabIndex = 4;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "ישוב";
            this.input6.CaptionLength = 12;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = null;
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.InputType = Input.InputTypes.TextBox;
            this.input6.Location = new System.Drawing.Point(362, 42);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(380, 30);
            this.input6.TabIndex = 5;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(429, 156);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(390, 23);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "סמן לעדכון כתובת לביצוע אשר שונה מזו של החייב";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(52, 21);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(172, 23);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = " סמן למסירה אישית";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "נימוקי הבקשה";
            this.input3.CaptionLength = 12;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.MultiLineTextBox;
            this.input3.Location = new System.Drawing.Point(47, 59);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(786, 61);
            this.input3.TabIndex = 2;
            this.input3.TextLength = 61;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "סכום ביטול צו";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(452, 21);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(380, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.Visible = false;
            this.input1.WaterMarkText = "";
            // 
            // MotionHabeasCorpus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input1);
            this.Name = "MotionHabeasCorpus";
            this.Size = new System.Drawing.Size(880, 371);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Never assigned here, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox3;
        private Input input7;
        private Input input5;
        private Input input6;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private Input input3;
        private Input input1;
        private System.Windows.Forms.LinkLabel linkLabel1;

    }
}
