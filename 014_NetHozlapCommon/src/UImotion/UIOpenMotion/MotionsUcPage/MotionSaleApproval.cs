/*
 * Collects the purchaser and vehicle details for a sale-approval motion and offers three services
 * on them: a check that returns error text, a P227 form model for the PDF, and an XML message. The
 * constructor turns two designer text boxes into combo boxes with default selections, so their
 * keys are ready before any output is built. Validation is a separate call, and the XML builder
 * reads the fields as they stand without checking them. Combo-box values are sent as their numeric
 * keys and the other fields as their raw text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataUI;
using NetHozlapCommon.Data;
using ObroRix.ViewModel;
using System.Web.Services;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionSaleApproval : UserControl
    {
        private IContainer components;
        private Input input1;
        /// <summary>
        /// Purchaser first name; input3 holds the last name and input4 the identification number.
        /// </summary>
        private Input input2;
        private Input input4;
        private Input input5;
        /// <summary>
        /// Purchaser identification type; becomes a combo box in the constructor.
        /// </summary>
        private Input input6;
        private Label label4;
        private Input input3;
        /// <summary>
        /// Vehicle type; also turned into a combo box in the constructor.
        /// </summary>
        private Input input7;

        public MotionSaleApproval()
        {           
            InitializeComponent();
            // The designer code sets this field to a text box, so the combo-box type and its items
            // must be applied after InitializeComponent.
            input6.InputType = Input.InputTypes.ComboBox;
            input6.FillKeyValueItems(NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType);
            // Preselects key 1. The XML receives that key, not the shown text, as the purchaser's
            // identification type.
            input6.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");
            input6.Text = "ת.ז.";

            // Preselects vehicle key 4, so CarType is 4 in the XML unless the user picks another
            // type.
            input7.InputType = Input.InputTypes.ComboBox;
            input7.FillKeyValueItems(NetHozlapCommon.Data.SysTable.CarType.carTypeFullList);
            input7.SelectedKeyValueItem = new KeyValuePair<int, string>(4, "רכב");
            input7.Text = "רכב";
        }

        /// <summary>
        /// Returns an empty string when the input passes, and each problem adds one line ending in
        /// a newline. Only the vehicle number is required. The colour is reset so a corrected field
        /// stops showing red.
        /// </summary>
        public string ValidateMotionSaleApproval()
        {
            var vResult = new StringBuilder();

            // Whitespace-only text counts as filled, since only null or empty is rejected.
            if (string.IsNullOrEmpty(input5.Text))
            {
                vResult.Append(string.Format("חסר מספר רכב.\n"));
                input5.ForeColor = Color.Red;
            }
            else input5.ForeColor = SystemColors.ControlText;

            return vResult.ToString();
        }

        public object InsertPdfP227_303(BaseMotion baseModel, string AttorneyPowerName)
        {
            var vObj = new P227
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate
            };
            // Set after the initializer because it is a property of the Asker object assigned
            // there.
            vObj.Asker.IsOfficialReciever = true;

            // *** מסמכים ***
            // ביצוע עסקת מכר
            vObj.IsConfirmationSale = true;

            // מסמכים
            vObj.Arguments.Arguments = input1.Text;
            // In a custom format "/" becomes the current culture's date separator.
            vObj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            vObj.Arguments.FullName = AttorneyPowerName;

            return vObj;
        }

        /// <summary>
        /// Fills obj in place with the explanation and a new sale-approval block, then returns a
        /// one-item list holding its serialised XML.
        /// </summary>
        public List<string> GetXmlMotionSaleApproval(BaseOpenMotion obj)
        {


            var vResultList = new List<string>();
            //obj
            obj.Message.MotionData.Explanation = input1.Text;

            //Motion
            obj.Message.MotionDetailsMotionDetailsSaleApproval = new BaseMotionSaleApproval
            {
                CarNumber = input5.Text,
                CarType = input7.SelectedKeyValueItem.Key,
                PurchaseAuthenticationTypeID = input6.SelectedKeyValueItem.Key.ToString(),
                PurchaserFirstName = input2.Text,
                PurchaserLastName = input3.Text,
                PurchaserIdentificationNumber = input4.Text
            };

            // The type name marks which motion-details block the message carries.
            obj.Message.Type = "SaleApproval";

            //build xml
            vResultList.Add(Helper.Serialze(obj));

            return vResultList;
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
        /// Tab order runs vehicle number (0), vehicle type (1), identification type (2),
        /// identification number (3), first name (4), last name (5) and reasons (6). PerformLayout
        /// follows ResumeLayout(false) so the auto-sized heading label is laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionSaleApproval));
            this.input1 = new Input();
            this.input2 = new Input();
            this.input4 = new Input();
            this.input5 = new Input();
            this.input6 = new Input();
            this.label4 = new Label();
            this.input3 = new Input();
            this.input7 = new Input();
            this.SuspendLayout();
            // 
            // input1
            // 
            this.input1.BackColor = Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "נימוקי הבקשה";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.MultiLine;
            this.input1.Location = new Point(4, 161);
            this.input1.Margin = new Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new Size(786, 61);
            this.input1.TabIndex = 6;
            this.input1.TextLength = 61;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שם פרטי רוכש";
            this.input2.CaptionLength = 14;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.TextBox;
            this.input2.Location = new Point(4, 85);
            this.input2.Margin = new Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new Size(371, 30);
            this.input2.TabIndex = 4;
            this.input2.TextLength = 17;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "מספר זיהוי רוכש";
            this.input4.CaptionLength = 15;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.TextBox;
            this.input4.Location = new Point(383, 123);
            this.input4.Margin = new Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new Size(410, 30);
            this.input4.TabIndex = 3;
            this.input4.TextLength = 20;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מספר רכב";
            this.input5.CaptionLength = 15;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = SystemColors.ControlText;
            this.input5.InputType = Input.InputTypes.TextBox;
            this.input5.Location = new Point(380, 15);
            this.input5.Margin = new Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new Size(410, 30);
            this.input5.TabIndex = 0;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "סוג זיהוי רוכש";
            this.input6.CaptionLength = 15;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = "";
            this.input6.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input6.ForeColor = SystemColors.ControlText;
            this.input6.InputType = Input.InputTypes.TextBox;
            this.input6.Location = new Point(383, 85);
            this.input6.Margin = new Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new Size(410, 30);
            this.input6.TabIndex = 2;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new Point(689, 62);
            this.label4.Name = "label4";
            this.label4.RightToLeft = RightToLeft.Yes;
            this.label4.Size = new Size(105, 19);
            this.label4.TabIndex = 82;
            this.label4.Text = "פרטי הרוכש:";
            // 
            // input3
            // 
            this.input3.BackColor = Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "שם משפחה רוכש";
            this.input3.CaptionLength = 14;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.TextBox;
            this.input3.Location = new Point(4, 123);
            this.input3.Margin = new Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new Size(371, 30);
            this.input3.TabIndex = 5;
            this.input3.TextLength = 17;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "סוג רכב";
            this.input7.CaptionLength = 7;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input7.ForeColor = SystemColors.ControlText;
            this.input7.InputType = Input.InputTypes.TextBox;
            this.input7.Location = new Point(4, 15);
            this.input7.Margin = new Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new Size(302, 30);
            this.input7.TabIndex = 1;
            this.input7.TextLength = 17;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // MotionSaleApproval
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.input7);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input6);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Name = "MotionSaleApproval";
            this.Size = new Size(812, 232);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
