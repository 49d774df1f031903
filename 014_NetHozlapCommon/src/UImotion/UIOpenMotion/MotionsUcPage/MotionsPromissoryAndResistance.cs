/*
 * A Windows Forms user control that collects the court, the extent and sum of the resistance, the
 * note number and the reasons for four promissory-note resistance motion types. From that input it
 * builds either a P218_V2 PDF model or a serialized open-motion message. SetMotionType should be
 * called before the builders, because the stored MotionType decides which inputs are visible,
 * which motion flag is set, which detail section is filled and which type name is written.
 * InitializeLists fills the court dropdown, and ValidatePromissoryAndResistancer should be checked
 * before building, since the builders read the five Input fields directly.
 */
using NetHozlapCommon.Model.OpenMotion;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionsPromissoryAndResistance : UserControl
    {
        /// <summary>
        /// Set only by SetMotionType. A value that matches none of the four enum cases leaves every
        /// IsMotion flag and detail section unset, and GetMotionTypeName then returns an empty
        /// string.
        /// </summary>
        private int MotionType;
        private IContainer components;
        public MotionsPromissoryAndResistance()
        {
            // These are the resistance-extent choices: key 1 means all notes and key 2 means
            // partial. The validator and both builders test these exact keys.
            var _dictQ6 = new Dictionary<int, string>()
            {
                {1,"כל השטרות"},
                {2,"חלקי'"}
            };
            // This must run first, because it creates input2 before the lines below configure it.
            InitializeComponent();
            input2.InputType = Input.InputTypes.DropDownKeyValue;
            input2.FillKeyValueItems(_dictQ6);
            // Preselecting key 1 makes a fresh control count as a full resistance, so the
            // note-number check in the validator does not fire until the user picks partial.
            input2.SelectedKeyValueItem = new KeyValuePair<int, string>(1, _dictQ6[1]);
            input2.Text = _dictQ6[1];
        }
        public void InitializeLists()
        {
            var telveraRepository = new TelveraRepository();
            // The legal user's id is assigned before the court dictionary is requested.
            wsRepositorySysTable.CurrentUserId = telveraRepository.GetLegalUserID();
            var dictQ6 = new HelperUIMotion().GetDictionaryNewCourt();
            // The designer creates input1 as a text field, and this line turns it into a key/value
            // dropdown of courts.
            input1.InputType = Input.InputTypes.DropDownKeyValue;
            input1.FillKeyValueItems(dictQ6);
            telveraRepository.Dispose();
        }
        /// <summary>
        /// Copies header and asker from the base model, mirrors the asker into Predicate as the
        /// debtor side, sets one motion flag, and adds court, extent and reasons from the inputs.
        /// </summary>
        public object InsertPdfP218(BaseMotion baseModel, string AttorneyPowerName)
        {

            var objPdfKo = new P218_V2();

            objPdfKo.Header = baseModel.Header;
            objPdfKo.Asker = baseModel.Asker;

            objPdfKo.Predicate.City = baseModel.Asker.City;
            objPdfKo.Predicate.NameFirst = baseModel.Asker.NameFirst;
            objPdfKo.Predicate.NameLast = baseModel.Asker.NameLast;
            objPdfKo.Predicate.IdNum = baseModel.Asker.IdNum;
            objPdfKo.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
            // The side number comes from the asker's debtor side number, not a creditor one.
            objPdfKo.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
            objPdfKo.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
            objPdfKo.Predicate.Email = baseModel.Asker.Email;

            objPdfKo.Predicate.IsCreditor = false;
            objPdfKo.Predicate.IsDebtor = true;

            // Exactly one IsMotion flag is set for each of the four known types, and none is set
            // otherwise.
            switch (MotionType)
            {
                case (int)MotionTypes.PromissoryNoteResistance://המחאת שטר - התנגדות
                    objPdfKo.IsMotion105 = true;
                    break;
                case (int)MotionTypes.ProlongationPromissoryNoteResistance://המחאת שטר - התנגדות למתן הארכה
                    objPdfKo.IsMotion135 = true;
                    break;
                case (int)MotionTypes.ResistanceToMotionForProsecution://המחאת שטר – התנגדות לבקשה לתשלום
                    objPdfKo.IsMotion106 = true;
                    break;
                case (int)MotionTypes.ProlongationResistanceForProsecution://המחאת שטר - התנגדות לבקשה למתן הארכה
                    objPdfKo.IsMotion136 = true;
                    break;
                default:
                    break;
            }

            // The PDF gets the court's display text (Value), while the message builder sends its
            // Key as CourtID.
            objPdfKo.WillBeDiscussed = input1.SelectedKeyValueItem.Value;
            // Only the two note-resistance types carry extent and sum, which matches the inputs
            // SetMotionType shows for them.
            if (MotionType == (int)MotionTypes.PromissoryNoteResistance || MotionType == (int)MotionTypes.ProlongationPromissoryNoteResistance)
            {
                // With key 1, IsComplete is true, IsPartial is false and LegalClaim is "". With
                // key 2, the flags swap and LegalClaim takes the note number from input4.
                objPdfKo.IsComplete = input2.SelectedKeyValueItem.Key == 1 ? true : false;
                objPdfKo.IsPartial = input2.SelectedKeyValueItem.Key == 2 ? true : false;
                objPdfKo.LegalClaim = input2.SelectedKeyValueItem.Key == 2 ? input4.Text : "";
                objPdfKo.SumResistance = input3.Text;
            }

            objPdfKo.Arguments.Arguments = input5.Text;
            // The creation date uses the current local time as day/month/year.
            objPdfKo.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            objPdfKo.Arguments.FullName = AttorneyPowerName;
            return objPdfKo;
        }

        /// <summary>
        /// Returns every error message joined together, so an empty string means the input passed.
        /// As a side effect it colours the failing inputs red and the passing ones back to the
        /// default.
        /// </summary>
        public string ValidatePromissoryAndResistancer()
        {
            var e = new StringBuilder();
            // A key of 0 means no court has been selected.
            if (input1.SelectedKeyValueItem.Key == 0)
            {
                e.Append(string.Format("חובה לבחור בית משפט\n"));
                input1.ForeColor = Color.Red;
            }
            else { input1.ForeColor = SystemColors.ControlText; }
            // This check reads input2 without looking at MotionType.
            if (input2.SelectedKeyValueItem.Key == 2 && string.IsNullOrEmpty(input4.Text))
            {
                e.Append(string.Format("התנגדות חלקי חובה מספר שטר\n"));
                input4.ForeColor = Color.Red;
            }
            else { input4.ForeColor = SystemColors.ControlText; }
            return e.ToString();
        }
        /// <summary>
        /// Fills the one detail section that matches MotionType, sets the explanation and type name
        /// on the same message, and returns a one-element list holding the serialized message.
        /// </summary>
        public List<string> GetXmlMotionPromissoryAndResistance(BaseOpenMotion obj)
        {
            var list = new List<string>();
            switch (MotionType)
            {
                case (int)MotionTypes.PromissoryNoteResistance://המחאת שטר - התנגדות
                    // PromissoryNoteCheckNumber is filled only for a partial resistance (key 2);
                    // otherwise it is an empty string.
                    obj.Message.MotionDetailsPromissoryNoteResistance = new BaseMotionPromissoryNoteResistance()
                    {
                        CourtID = input1.SelectedKeyValueItem.Key,
                        ResistanceTypeId = input2.SelectedKeyValueItem.Key,
                        ResistanceSum = input3.Text,
                        PromissoryNoteCheckNumber = input2.SelectedKeyValueItem.Key == 2 ? input4.Text : ""
                    };
                    break;
                case (int)MotionTypes.ProlongationPromissoryNoteResistance://המחאת שטר - התנגדות למתן הארכה
                    obj.Message.MotionDetailsProlongationPromissoryNoteResistance = new BaseMotionProlongationPromissoryNoteResistance()
                    {
                        CourtID = input1.SelectedKeyValueItem.Key,
                        ResistanceTypeId = input2.SelectedKeyValueItem.Key,
                        ResistanceSum = input3.Text,
                        PromissoryNoteCheckNumber = input2.SelectedKeyValueItem.Key == 2 ? input4.Text : ""
                    };
                    break;
                case (int)MotionTypes.ResistanceToMotionForProsecution://המחאת שטר – התנגדות לבקשה לתשלום
                    obj.Message.MotionDetailsResistanceToMotionForProsecution = new BaseMotionResistanceToMotionForProsecution()
                    {
                        CourtID = input1.SelectedKeyValueItem.Key
                    };
                    break;
                case (int)MotionTypes.ProlongationResistanceForProsecution://המחאת שטר - התנגדות לבקשה למתן הארכה
                    obj.Message.MotionDetailsProlongationResistanceForProsecution = new BaseMotionProlongationResistanceForProsecution()
                    {
                        CourtID = input1.SelectedKeyValueItem.Key
                    };
                    break;
                default:
                    break;
            }

            // The explanation and type are set for every MotionType, including one that matched no
            // case above.
            obj.Message.MotionData.Explanation = input5.Text;
            obj.Message.Type = GetMotionTypeName();
            list.Add(Helper.Serialze(obj));
            return list;
        }
        /// <summary>
        /// Each returned string is identical to its enum member's name and is written as the
        /// message Type.
        /// </summary>
        private string GetMotionTypeName()
        {
            switch (MotionType)
            {
                case (int)MotionTypes.PromissoryNoteResistance: return "PromissoryNoteResistance";
                case (int)MotionTypes.ProlongationPromissoryNoteResistance: return "ProlongationPromissoryNoteResistance";
                case (int)MotionTypes.ResistanceToMotionForProsecution: return "ResistanceToMotionForProsecution";
                case (int)MotionTypes.ProlongationResistanceForProsecution: return "ProlongationResistanceForProsecution";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Shows inputs 2–4 for the two note-resistance types and hides them for the two
        /// prosecution types. Any other value keeps the current visibility but is still stored.
        /// </summary>
        public void SetMotionType(int motionType)
        {
            switch (motionType)
            {
                case (int)MotionTypes.PromissoryNoteResistance: //Motion46
                case (int)MotionTypes.ProlongationPromissoryNoteResistance: //Motion47

                    input2.Visible = true;
                    input3.Visible = true;
                    input4.Visible = true;
                    break;

                case (int)MotionTypes.ResistanceToMotionForProsecution://Motion48
                case (int)MotionTypes.ProlongationResistanceForProsecution://Motion49
                    input2.Visible = false;
                    input3.Visible = false;
                    input4.Visible = false;
                    break;
            }
            this.MotionType = motionType;
        }
        /// <summary>
        /// Disposes the designer component container, then the base control.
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
        /// Stacks the inputs top to bottom at y = 20, 58, 96, 134 and 172, in the order input1 to
        /// input5. Inputs 2–4 start hidden until SetMotionType shows them.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MotionsPromissoryAndResistance));
            this.input3 = new NetHozlapCommon.Input();
            this.input4 = new NetHozlapCommon.Input();
            this.input5 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.SuspendLayout();
            // 
            // input3
            // 
            this.input3.BackColor = Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "סכום התנגדות";
            this.input3.CaptionLength = 33;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.LongText;
            this.input3.Location = new Point(39, 96);
            this.input3.Margin = new Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new Size(786, 30);
            this.input3.TabIndex = 2;
            this.input3.TextLength = 40;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.Visible = false;
            this.input3.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "מספר שטר";
            this.input4.CaptionLength = 33;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.LongText;
            this.input4.Location = new Point(39, 134);
            this.input4.Margin = new Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new Size(786, 30);
            this.input4.TabIndex = 3;
            this.input4.TextLength = 40;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.Visible = false;
            this.input4.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "נימוקי הבקשה";
            this.input5.CaptionLength = 12;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = SystemColors.ControlText;
            this.input5.InputType = Input.InputTypes.Paragraph;
            this.input5.Location = new Point(39, 172);
            this.input5.Margin = new Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new Size(786, 61);
            this.input5.TabIndex = 4;
            this.input5.TextLength = 61;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "בית המשפט בו יתקיים הדיון בהתנגדות";
            this.input1.CaptionLength = 33;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.LongText;
            this.input1.Location = new Point(39, 20);
            this.input1.Margin = new Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new Size(786, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 40;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "אופן התנגדות";
            this.input2.CaptionLength = 33;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.LongText;
            this.input2.Location = new Point(39, 58);
            this.input2.Margin = new Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new Size(786, 30);
            this.input2.TabIndex = 1;
            this.input2.TextLength = 40;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.Visible = false;
            this.input2.WaterMarkText = "";
            // 
            // MotionsPromissoryAndResistance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input5);
            this.Name = "MotionsPromissoryAndResistance";
            this.Size = new Size(838, 263);
            this.ResumeLayout(false);
        }

        #region Designer fields
        private Input input3;
        private Input input4;
        private Input input5;
        private Input input1;
        private Input input2;
        #endregion
    }
}
