/*
 * Collects a vehicle type, a vehicle number and request reasons on a right-to-left page, then
 * hands them out in two ways. InsertPdfP226 builds a P226 print model from a shared BaseMotion,
 * and GetXmlMotionIntermediateReport fills a BaseOpenMotion message and serializes it.
 * ValidatelMotionIntermediateReport checks only the vehicle number. Every method reads the
 * controls at the moment it is called, and the class keeps no other state, so nothing forces a
 * caller to validate before building either output.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObroRix;
using ObroRix.ViewModel;
using System.Xml.Serialization;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionIntermediateReport : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// input3 holds the multi-line reasons text, input1 the vehicle-type list and input2 the
        /// vehicle number.
        /// </summary>
        private Input input3;
        private Input input1;
        private Input input2;

        /// <summary>
        /// Builds the page and turns the vehicle-type field into a list, preselected with key 4.
        /// </summary>
        public MotionIntermediateReport()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates input1 as a text box; earlier, the
            // designer settings would replace the list type.
            this.input1.InputType = Input.InputTypes.ComboBox;
            this.input1.FillKeyValueItems(SysTable.CarType.carTypeFullList);
            this.input1.SelectedKeyValueItem = new KeyValuePair<int, string>(4, "רכב");
            // Keeps the shown caption in step with the preselected pair.
            this.input1.Text = "רכב";
        }

        /// <summary>
        /// The printed form takes the vehicle type's text; the XML message takes its key.
        /// </summary>
        public object InsertPdfP226(BaseMotion baseModel, string AttorneyPowerName)
        {
            P226 model = new P226();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            // Whatever role flags the asker arrives with, the print model marks it as the official
            // receiver only.
            model.Asker.IsDebtor = false;
            model.Asker.IsCreditor = false;
            model.Asker.IsOfficialReciever = true;
            model.Predicate = baseModel.Predicate;

            model.IsCar = true;
            // Value is the type's text, so with the constructor's preselection left alone this is
            // "רכב".
            model.ModelCar.TypeCar = this.input1.SelectedKeyValueItem.Value;
            model.ModelCar.NumberOfCar = this.input2.Text;

            // Payments and the request reasons both take the same reasons text.
            model.Payments = this.input3.Text;

            model.Arguments.Arguments = this.input3.Text;
            model.Arguments.FullName = AttorneyPowerName;
            // The "/" is the current culture's date separator; day and month are zero-padded.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            // The return type is object, so the caller must cast to P226 to reach these fields.
            return model;

        }

        /// <summary>
        /// Returns an empty string when valid; failures add "\n"-ended lines. Whitespace-only text
        /// passes.
        /// </summary>
        public string ValidatelMotionIntermediateReport()
        {

            string msgValidate = string.Empty;

            // Neither the type nor the reasons is checked here, so empty reasons still pass.
            if (string.IsNullOrEmpty(this.input2.Text))
            {
                msgValidate += "חובה להוסיף מספר רכב.\n";
                this.input2.ForeColor = Color.Red;
            }
            else
            {
                // Clears red left by an earlier failed check.
                this.input2.ForeColor = SystemColors.ControlText;
            }

            return msgValidate;
        }

        /// <summary>
        /// Mutates obj for the caller and returns a one-element list.
        /// </summary>
        public List<string> GetXmlMotionIntermediateReport(BaseOpenMotion obj)
        {
            List<string> list = new List<string>();
            // Replaces any report object left by an earlier call.
            obj.Message.MotionIntermediateReport = new BaseMotionIntermediateReport();
            obj.Message.MotionIntermediateReport.CarNumber = this.input2.Text;
            // The int key goes into the message, for example 4 for the preselected type.
            obj.Message.MotionIntermediateReport.CarType = this.input1.SelectedKeyValueItem.Key;
            // MotionData is written in place rather than replaced, so it must already exist on
            // obj.Message.
            obj.Message.MotionData.Explanation = this.input3.Text;

            obj.Message.Type = "MotionIntermediateReport";

            // The whole of obj is serialized, so anything else the caller put on it ends up in
            // this string too.
            list.Add(Helper.Serialze(obj));

            return list;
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
        /// Tab order runs type (0), reasons (1), then number (21), and each field's
        /// SelectedKeyValueItem is loaded from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionIntermediateReport));
            this.input3 = new Input();
            this.input1 = new Input();
            this.input2 = new Input();
            this.SuspendLayout();
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "נימוקי הבקשה";
            this.input3.CaptionLength = 15;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.MultiLine;
            this.input3.Location = new System.Drawing.Point(34, 107);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(786, 61);
            this.input3.TabIndex = 1;
            this.input3.TextLength = 61;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "סוג רכב";
            this.input1.CaptionLength = 15;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(360, 31);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(460, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 25;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מספר רכב";
            this.input2.CaptionLength = 15;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.TextBox;
            this.input2.Location = new System.Drawing.Point(360, 69);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(460, 30);
            this.input2.TabIndex = 21;
            this.input2.TextLength = 25;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionIntermediateReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Name = "MotionIntermediateReport";
            this.Size = new System.Drawing.Size(879, 276);
            this.ResumeLayout(false);
        }
    }
}
