/*
 * Holds the reasons and warning-date fields for a compromise-settlement-validity motion and turns
 * them into one of two outputs: a P405 form model for the PDF, or an XML message. Both public
 * methods read the controls at call time, so they reflect what the user has typed and can be
 * called in either order or more than once. The constructor's InitializeComponent must run first,
 * since both methods read the two inputs it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataUI;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    /// <summary>
    /// בקשה לקיום פשרה
    /// </summary>
    public class MotionCompromiseSettelmentValidity : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Multi-line reasons field; its text becomes both the PDF arguments and the XML
        /// explanation.
        /// </summary>
        private Input input1;
        /// <summary>
        /// Warning-date text box, read only by the XML output.
        /// </summary>
        private Input input2;

        public MotionCompromiseSettelmentValidity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Section 302 is the only section flagged. Its node is created in the initializer because
        /// Date and IsDocExist are set on it right after.
        /// </summary>
        public object InsertPdfP405_302(BaseMotion baseModel, string AttorneyPowerName)
        {
            var vObj = new P405
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                // *** בקשה - סעיף 302 ***
                IsMotion302 = true,
                // סעיף 302
                Motion302 = new P405.Motion302Node(),
            };

            // סעיף 302
            vObj.Motion302.Date = DateTime.Now.ToString("dd/MM/yyyy");
            vObj.Motion302.IsDocExist = true;


            // מסמכים
            vObj.Arguments.Arguments = input1.Text;
            // The "/" in the format is replaced by the current culture's date separator.
            vObj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            vObj.Arguments.FullName = AttorneyPowerName;

            return vObj;
        }

        /// <summary>
        /// Fills obj in place and returns a list holding its single serialised XML.
        /// </summary>
        public List<string> GetXmlMotionCompromiseSettelmentValidity(BaseOpenMotion obj)
        {
            var vResultList = new List<string>();

            obj.Message.MotionData.Explanation = input1.Text;
            obj.Message.MotionCompromiseSettlementValidity = new BaseMotionCompromiseSettlementValidity();
            // A blank warning date is sent as an empty string rather than passed to the date
            // conversion.
            obj.Message.MotionCompromiseSettlementValidity.WarningDate = string.IsNullOrEmpty(input2.Text) ? string.Empty : Helper.ToDateTime(input2.Text);
            // Type tags the message so the serialised XML states which motion it carries.
            obj.Message.Type = "CompromiseSettelmentValidity";


            //build xml
            vResultList.Add(Helper.Serialze(obj));

            return vResultList;
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base control dispose its
        /// child inputs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the two inputs are configured and added, then resumed without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionCompromiseSettelmentValidity));
            this.input1 = new Input();
            this.input2 = new Input();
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
            this.input1.Location = new Point(13, 84);
            this.input1.Margin = new Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new Size(786, 61);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 61;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מועד מסירת אזהרה";
            this.input2.CaptionLength = 15;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.TextBox;
            this.input2.Location = new Point(319, 20);
            this.input2.Margin = new Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new Size(480, 30);
            this.input2.TabIndex = 80;
            this.input2.TextLength = 27;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionCompromiseSettelmentValidity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Name = "MotionCompromiseSettelmentValidity";
            this.Size = new Size(812, 175);
            this.ResumeLayout(false);
        }
    }
}
