/*
 * A Windows Forms user control collects a request to renew execution proceedings. input3 picks the
 * scope as key 1 to 4, input5 depends on that key, and input4 holds the free-text arguments. The
 * caller is expected to run InitializeLists after construction so that input3 becomes a list with
 * key 1 selected. The handler for input3 then reshapes input5.
 * ValidateExecutionProceedingRenovation reports missing fields, and either of the two InsertPdf
 * builders or GetXmlExecutionProceedingRenovation turns the current control values into an
 * outgoing model.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using ObroRix.ViewModel;
using System.Xml.Serialization;
using NetHozlapCommon.Model.OpenMotion;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    /// <summary>
    /// Holds no state of its own beyond the controls; every builder reads input3, input4 and input5
    /// at the moment it is called.
    /// </summary>
    public class MotionExecutionProceedingRenovation : UserControl
    {
        public MotionExecutionProceedingRenovation()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Until this runs, input3 keeps the InputType and SelectedKeyValueItem that the designer
        /// loaded from resources.
        /// </summary>
        public void InitializeLists()
        {
            this.input3.InputType = Input.InputTypes.SelectList;
            this.input3.FillKeyValueItems(SysTable.EventLevel.eventLevel);
            // Key and Text are both set so that the shown text matches key 1, the scope every
            // builder treats as the default.
            this.input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "כל ההליכים בתיק");
            this.input3.Text = "כל ההליכים בתיק";

        }
        /// <summary>
        /// Builds the first PDF model. Header, Asker and Predicate are assigned straight from
        /// baseModel, and the three parameters of baseModel are not altered.
        /// </summary>
        public object InsertPdfP214_63(BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new P214();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsEditProcess = true;
            // Each of the four scope flags is true only for its own input3 key, so at most one is
            // set; a key outside 1 to 4 leaves all four false.
            model.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1 ? true : false;
            model.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2 ? true : false;
            model.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3 ? true : false;
            model.IsItemsOfProceedings = input3.SelectedKeyValueItem.Key == 4 ? true : false;
            // Per-type flags are filled only for scope 3; for any other scope they keep whatever
            // P214 starts with.
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                // Each flag compares the single input5 key against its own constant, so at most
                // one is true. For example, key 4 sets only IsForeclosureLand, while key 0 sets
                // none.
                model.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12 ? true : false;
                model.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5 ? true : false;
                model.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15 ? true : false;
                model.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6 ? true : false;
                model.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8 ? true : false;
                model.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37 ? true : false;
                model.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10 ? true : false;
                model.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9 ? true : false;
                model.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13 ? true : false;
                model.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14 ? true : false;
                model.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1 ? true : false;
                model.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4 ? true : false;
                model.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3 ? true : false;
                model.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2 ? true : false;
                model.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7 ? true : false;
            }

            if (input3.SelectedKeyValueItem.Key == 4)
            {
                // For scope 4, input5 is a text box, so its typed text is the proceeding number.
                model.NumberItems = input5.Text;
            }
            model.Arguments.Arguments = input4.Text;
            model.Arguments.Signature = AttorneyPowerName;
            return model;
        }

        /// <summary>
        /// Same scope logic as InsertPdfP214_63 but for P214_V2, with a different way of filling
        /// the predicate and of handling scope 4.
        /// </summary>
        public object InsertPdfP214_63_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new P214_V2();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            // When the asker is not a creditor, the asker's own details are written into the
            // model's existing Predicate, which is then marked as debtor.
            if (baseModel.Asker.IsCreditor)
                model.Predicate = baseModel.Predicate;
            else
            {
                model.Predicate.City = baseModel.Asker.City;
                model.Predicate.NameFirst = baseModel.Asker.NameFirst;
                model.Predicate.NameLast = baseModel.Asker.NameLast;
                model.Predicate.IdNum = baseModel.Asker.IdNum;
                model.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                model.Predicate.SideNumber = baseModel.Asker.SideNumber;
                model.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                model.Predicate.Email = baseModel.Asker.Email;
                model.Predicate.IsCreditor = false;
                model.Predicate.IsDebtor = true;
            }

            // V2 has no flag for scope 4; that scope is instead expressed through
            // CancelingSingleProcedure below.
            model.IsMotion63 = true;
            model.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1 ? true : false;
            model.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2 ? true : false;
            model.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3 ? true : false;
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                model.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12 ? true : false;
                model.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5 ? true : false;
                model.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15 ? true : false;
                model.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6 ? true : false;
                model.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8 ? true : false;
                model.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37 ? true : false;
                model.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10 ? true : false;
                model.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9 ? true : false;
                model.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13 ? true : false;
                model.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14 ? true : false;
                model.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1 ? true : false;
                model.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4 ? true : false;
                model.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3 ? true : false;
                model.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2 ? true : false;
                model.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7 ? true : false;
            }

            if (input3.SelectedKeyValueItem.Key == 4)
            {
                // For scope 4, the typed number becomes a single-procedure entry marked for
                // renewal.
                model.IsCancelingSingleProcedure = true;
                model.CancelingSingleProcedure.ProcedureNumber = input5.Text;
                model.CancelingSingleProcedure.IsRenewalSingleProcedure = true;
            }
            model.Arguments.Arguments = input4.Text;
            model.Arguments.FullName = AttorneyPowerName;
            // Uses local time. In a custom format string, "/" is replaced by the current culture's
            // date separator.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return model;
        }
        /// <summary>
        /// Returns an empty string when everything is valid; otherwise it returns one
        /// newline-terminated message per problem. It also paints the failing inputs red and resets
        /// the others to ControlText.
        /// </summary>
        public string ValidateExecutionProceedingRenovation()
        {
            string Error = string.Empty;
            // input5 is checked only for scopes 3 and 4. For example, scope 3 with input5 key 0
            // and an empty input4 yields two messages and marks both inputs red.
            if (this.input3.SelectedKeyValueItem.Key == 3 && this.input5.SelectedKeyValueItem.Key == 0)
            { Error += "חסר סוג הליך\n"; this.input5.ForeColor = System.Drawing.Color.Red; }
            else if (this.input3.SelectedKeyValueItem.Key == 4 && string.IsNullOrEmpty(this.input5.Text))
            { Error += "חסר מספר הליך\n"; this.input5.ForeColor = System.Drawing.Color.Red; }
            else this.input5.ForeColor = System.Drawing.SystemColors.ControlText;

            // The arguments text is required whatever scope is chosen.
            if (string.IsNullOrEmpty(this.input4.Text))
            { Error += "חובה לציין נימוקים לבקשה.\n"; this.input4.ForeColor = System.Drawing.Color.Red; }
            else this.input4.ForeColor = System.Drawing.SystemColors.ControlText;

            return Error;
        }
        /// <summary>
        /// Writes the selection into obj.Message and returns a one-element list holding the
        /// serialized obj.
        /// </summary>
        public List<string> GetXmlExecutionProceedingRenovation(BaseOpenMotion obj)
        {
            List<string> json = new List<string>();
           
            // A new section object replaces any earlier one, so calling this twice does not keep
            // values from the first call.
            obj.Message.MotionExecutionProceedingRenovation = new BaseMotionExecutionProceedingRenovation();
            obj.Message.MotionExecutionProceedingRenovation.EventLevelId = input3.SelectedKeyValueItem.Key;
            // The type id is sent only for scope 3 and the sequence number only for scope 4; every
            // other scope gets an empty string.
            obj.Message.MotionExecutionProceedingRenovation.ExecutionProceedingTypeID = input3.SelectedKeyValueItem.Key == 3 ? input5.SelectedKeyValueItem.Key.ToString() : string.Empty;
            obj.Message.MotionExecutionProceedingRenovation.SourceCaseSequenceNum = input3.SelectedKeyValueItem.Key == 4 ? input5.Text : string.Empty;
            // Unification fields and CaseID are always sent as zero or empty.
            obj.Message.MotionExecutionProceedingRenovation.IsOneCaseFromUnification = 0;
            obj.Message.MotionExecutionProceedingRenovation.IsUnification = 0;
            obj.Message.MotionExecutionProceedingRenovation.CaseID = string.Empty;
            obj.Message.MotionData.Explanation = input4.Text;

            // Type is set before Serialze runs, so the serialized text carries it.
            obj.Message.Type = "MotionExecutionProceedingRenovation";
            json.Add(NetHozlapCommon.Shared.Helper.Serialze(obj));
            return json;

        }

        /// <summary>
        /// Wired to input3.EventListChange in InitializeComponent; it makes input5 show the kind of
        /// value the chosen scope needs.
        /// </summary>
        private void input3_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                input5.Visible = true;
                input5.InputType = Input.InputTypes.SelectList;
                // Scope 3 turns input5 into a list of execution proceeding types, whose key is
                // then read by the builders and the validator.
                input5.FillKeyValueItems(NetHozlapCommon.Data.SysTable.ExecutionProceedingType.executionProceedingType);
                input5.Caption = "סוג הליך";
            }
            else if (input3.SelectedKeyValueItem.Key == 4)
            {
                input5.Visible = true;
                // Scope 4 turns input5 into a text box for the proceeding number, which is read
                // through input5.Text.
                input5.InputType = Input.InputTypes.TextBox;
                input5.FillKeyValueItems(NetHozlapCommon.Data.SysTable.ExecutionProceedingType.executionProceedingType);
                input5.Caption = "מספר הליך";
            }
            else
            {
                // Scopes 1 and 2 hide input5; the builders do not read it for those scopes.
                input5.Visible = false;
            }
            // Clearing the text stops a value entered under one scope from being carried into
            // another.
            input5.Text = "";
        }

        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        #region Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base.Dispose still runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionExecutionProceedingRenovation));
            this.input4 = new NetHozlapCommon.Input();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.input5 = new NetHozlapCommon.Input();
            this.input3 = new NetHozlapCommon.Input();
            this.SuspendLayout();
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 10;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input4.Location = new System.Drawing.Point(27, 136);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(757, 30);
            this.input4.TabIndex = 2;
            this.input4.TextLength = 60;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(570, 16);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "חידוש הליך ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(497, 186);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(281, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "חידוש הליך - כל ההליכים נגד החייב";
            this.label2.Visible = false;
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מספר הליך";
            this.input5.CaptionLength = 10;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input5.Location = new System.Drawing.Point(423, 98);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(361, 30);
            this.input5.TabIndex = 1;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.Visible = false;
            this.input5.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "רמת העיכוב";
            this.input3.CaptionLength = 10;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input3.Location = new System.Drawing.Point(423, 60);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(361, 30);
            this.input3.TabIndex = 0;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            this.input3.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input3_EventListChange);
            // 
            // MotionExecutionProceedingRenovation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.input4);
            this.Name = "MotionExecutionProceedingRenovation";
            this.Size = new System.Drawing.Size(832, 336);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        /// <summary>
        /// Free-text arguments, mandatory in validation and copied into every output model.
        /// </summary>
        private Input input4;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Set invisible by the designer and not touched elsewhere in this class.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Proceeding type list or proceeding number box, depending on input3.
        /// </summary>
        private Input input5;
        /// <summary>
        /// Scope selector whose key, 1 to 4, drives input5 and all the builders.
        /// </summary>
        private Input input3;
    }
}
