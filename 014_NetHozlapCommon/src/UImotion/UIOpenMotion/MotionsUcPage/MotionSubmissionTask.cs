/*
 * Shows a page where the user picks a submission task for the case and enters remarks, then turns
 * those entries into motion data. AddCaseNumber must run first: it loads the case's
 * submission-task documents and turns the first input into a combo keyed by document ID.
 * ValidateMotionSubmissionTask then checks that a choice was made. The two builders read the same
 * two inputs: the PDF model takes the chosen item's displayed text, and the XML message takes its
 * key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Model.Events.Entity;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionSubmissionTask : System.Windows.Forms.UserControl
    {
        //Required designer variable.
        private IContainer components;
        private Input input2;
        private Input input4;
        /// <summary>
        /// Holds the items loaded by the last AddCaseNumber call; each call replaces it.
        /// </summary>
        private List<SubmissionTaskData> List;

        // MotionSubmissionTask overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionSubmissionTask));
            this.input2 = new Input();
            this.input4 = new Input();
            this.SuspendLayout();
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מזהה פ. לצדדים";
            this.input2.CaptionLength = 15;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(30, 27);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(677, 30);
            this.input2.TabIndex = 1;
            this.input2.TextLength = 47;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 15;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.Multi_Line;
            this.input4.Location = new System.Drawing.Point(24, 65);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(683, 92);
            this.input4.TabIndex = 3;
            this.input4.TextLength = 48;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // MotionSubmissionTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input2);
            this.Name = "MotionSubmissionTask";
            this.Size = new System.Drawing.Size(750, 197);
            this.ResumeLayout(false);
        }

        #endregion

        public MotionSubmissionTask()
        {
            InitializeComponent();
        }

       public bool AddCaseNumber(string caseNumber)
        {
           // This fetch sits outside the try, so an exception from the service reaches the caller
           // instead of producing false.
           List = wsRepositoryOpenMotion.GetSubmissionTaskDocumentsIDs(caseNumber).ToList();
            try
            {
                input2.InputType = Input.InputTypes.Combo;
                // Each entry shows the description followed by the creation date as dd/MM/yyyy; a
                // repeated document ID makes ToDictionary throw, and the method returns false.
                input2.FillKeyValueItems(List.ToDictionary(m => m.SubmissionTaskDocumentID, m => m.SubmissionTaskDesc + " " + m.SubmissionTaskCreateDate.ToString("dd/MM/yyyy")));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object InsertPdfP73(BaseMotion baseModel, string AttorneyPowerName)
        {
            // The PDF model takes the displayed text of the chosen item, not its ID, plus the
            // current date as the creation date.
            return new P73
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                SubmissionTaskDocumentID = input2.SelectedKeyValueItem.Value,
                Description = input4.Text,
                Arguments = { FullName = AttorneyPowerName, DateCreated = DateTime.Now.ToString("dd/MM/yyyy") }
            };
        }

        public string ValidateMotionSubmissionTask()
        {
            var outputString = new System.Text.StringBuilder();

            // Key 0 is treated as no selection; an empty returned string means the page passed.
            if (input2.SelectedKeyValueItem.Key == 0)
            {
                outputString.Append(String.Format("חובה לבחור מזהה פעילות לצדדים בעמוד השני של הבקשה.\n"));
            }
            return outputString.ToString();
        }

        public List<string> GetXmlMotionSubmissionTask(BaseOpenMotion obj)
        {
            var sList = new List<string>();
            // This writes into the caller's object before serializing, so obj stays changed after
            // the call.
            obj.Message.MotionSubmissionTask = new BaseMotionSubmissionTask {SubmissionTaskDocumentID = input2.SelectedKeyValueItem.Key};
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionSubmissionTask";
            sList.Add(Helper.Serialze(obj));
            return sList;
        }
    }
}
