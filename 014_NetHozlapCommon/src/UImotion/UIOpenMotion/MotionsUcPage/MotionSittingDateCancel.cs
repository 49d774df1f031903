/*
 * A Windows Forms control that collects a motion to cancel a court sitting date. AddCaseNumber
 * must run first: it loads the case's sittings, lists only future ones in the input5 combo, and
 * copies the chosen sitting's date and time into input3 and input2. A list change on input5 copies
 * them again. ValidateSittingDateCancel checks the date and reasons, and the remaining methods
 * read the same inputs to build P212 or P401 print models or the serialized motion message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Model.WebApi;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionSittingDateCancel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Input input3;
        private Input input1;
        private Input input5;
        private Input input2;
        /// <summary>
        /// Stays empty until AddCaseNumber loads it, so until then every lookup by dbID finds
        /// nothing.
        /// </summary>
        private List<WebApiSitting> Sittings = new List<WebApiSitting>();
        string CaseNumber = "";
        
        public MotionSittingDateCancel()
        {
            InitializeComponent();
        }

        public void InitializeLists()
        {
            input3.InputType = Input.InputTypes.Date;
        }

        /// <summary>
        /// Keys are sitting dbIDs and values are display labels made of type, dd/MM/yyyy date and
        /// start time. Only sittings later than the current clock are kept, earliest first.
        /// Dictionary.Add throws if two sittings share a dbID.
        /// </summary>
        private Dictionary<int, string> CreateDictionary()
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();

            foreach (var item in Sittings.Where(m => m.MeetingDate > DateTime.Now).OrderBy(m => m.MeetingDate).ToList())
            {
                dic.Add(item.dbID, item.SittingType + " " + item.MeetingDate.ToString("dd/MM/yyyy") + " ב - " + item.StartTime);
            }

            return dic;
        }

        /// <summary>
        /// Returns an empty string when both checks pass. Otherwise each failing check appends one
        /// newline-terminated message and turns its field red. A passing field is set back to
        /// ControlText, so red from an earlier run clears.
        /// </summary>
        public string ValidateSittingDateCancel()
        {
            string responseMsg = string.Empty;
            if (!Helper.validDateTime(input3.Text))
            {
                responseMsg += "מועד לדיון חסר או " + ErrorMessage.Message.Where(m => m.Key == 6).FirstOrDefault().Value + "\n";
                input3.ForeColor = System.Drawing.Color.Red;
            }
            else
                input3.ForeColor = System.Drawing.SystemColors.ControlText;
            if (string.IsNullOrEmpty(input1.Text))
            {
                responseMsg += "חובה לציין נימוקים לבקשה.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
                input1.ForeColor = System.Drawing.SystemColors.ControlText;

            return responseMsg;
        }

        /// <summary>
        /// Key 0 is treated as no sitting chosen and gives an empty category. Otherwise the
        /// category is the SittingType of the sitting whose dbID matches. The nested Motion113 and
        /// Arguments initializers set properties on the objects the new P212 already holds rather
        /// than creating new ones.
        /// </summary>
        public object InsertPdfP212_113(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P212()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion113 = true,
                Motion113 =
                {
                    Date = input3.Text,
                    Time = input2.Text,
                    CategoryType = input5.SelectedKeyValueItem.Key == 0 ? "" : Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().SittingType

                },
                Arguments =
                {
                    Arguments = input1.Text,
                    Signature = AttorneyPowerName
                }

            };
        }

        /// <summary>
        /// Same mapping as InsertPdfP212_113. Here the signer goes into FullName and today's date,
        /// formatted dd/MM/yyyy, goes into DateCreated.
        /// </summary>
        public object InsertPdfP401_113_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P401()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion113 = true,
                Motion113 =
                {
                    Date = input3.Text,
                    Time = input2.Text,
                    CategoryType = input5.SelectedKeyValueItem.Key == 0 ? "" : Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().SittingType

                },
                Arguments =
                {
                    Arguments = input1.Text,
                    FullName = AttorneyPowerName,
                    DateCreated = DateTime.Now.ToString("dd/MM/yyyy")
                }

            };
        }

        /// <summary>
        /// Changes obj in place and returns a one-item list holding its serialized form.
        /// Convert.ToDateTime parses input3 with the current culture and throws on bad text, so
        /// validation should run first. The time part comes from input2, so "09:30" becomes
        /// "09:30:00.000", and an empty time gives "00:00:00.000".
        /// </summary>
        public List<string> GetXmlSittingDateCancel(BaseOpenMotion obj)
        {
            List<string> strXmlList = new List<string>();
            obj.Message.MotionSittingDateCancel = new BaseMotionSittingDateCancel();
            obj.Message.MotionSittingDateCancel.OriginalSittingDate = Convert.ToDateTime(input3.Text).ToString("yyyy-MM-ddT") + (string.IsNullOrEmpty(input2.Text) ? "00:00:00.000" : (input2.Text.ToString() + ":00.000"));
            obj.Message.MotionData.Explanation = input1.Text;
            obj.Message.Type = "MotionSittingDateCancel";
            strXmlList.Add(Helper.Serialze(obj));

            return strXmlList;
        }

        /// <summary>
        /// Always returns true. When there are no future sittings the combo is left unfilled and
        /// the date and time fields are not touched.
        /// </summary>
        public bool AddCaseNumber(string caseNumber)
        {
            CaseNumber = caseNumber;
            Sittings = wsRepositoryOpenMotion.GetSittingModel(CaseNumber).ToList();

            input5.InputType = Input.InputTypes.ComboBox_Without_Updater;

            var dic = CreateDictionary();

            if (dic.Count > 0)
            {
                input5.FillKeyValueItems(dic);
                // The earliest future sitting is preselected, since the dictionary keeps
                // CreateDictionary's ascending date order.
                input5.SelectedKeyValueItem = new KeyValuePair<int, string>(dic.First().Key, dic.First().Value);
                input5.Text = dic.First().Value;

                input3.Text = Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().MeetingDate.ToString("dd/MM/yyyy");
                input2.Text = Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().StartTime;
            }          

            return true;
        }

        private void input5_EventListChange_1(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Keeps the date and time fields in step with whichever sitting is now selected.
            input3.Text = Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().MeetingDate.ToString("dd/MM/yyyy");
            input2.Text = Sittings.Where(m => m.dbID == input5.SelectedKeyValueItem.Key).FirstOrDefault().StartTime;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the four inputs. It also attaches input5's EventListChange to the
        /// handler that refreshes the date and time fields.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionSittingDateCancel));
            this.input3 = new Input();
            this.input1 = new Input();
            this.input5 = new Input();
            this.input2 = new Input();
            this.SuspendLayout();
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "מועד הדיון";
            this.input3.CaptionLength = 12;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.Text;
            this.input3.Location = new System.Drawing.Point(396, 53);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(380, 30);
            this.input3.TabIndex = 1;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "נימוקי הבקשה";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.MultiLine;
            this.input1.Location = new System.Drawing.Point(4, 129);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(776, 144);
            this.input1.TabIndex = 3;
            this.input1.TextLength = 60;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "בחר דיון";
            this.input5.CaptionLength = 12;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = Input.InputTypes.Text;
            this.input5.Location = new System.Drawing.Point(0, 15);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(776, 30);
            this.input5.TabIndex = 0;
            this.input5.TextLength = 60;
            this.input5.ToolTipText = "";
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            this.input5.EventListChange += new Input.InputListChangeEventHandler(this.input5_EventListChange_1);
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שעה";
            this.input2.CaptionLength = 12;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.Text;
            this.input2.Location = new System.Drawing.Point(396, 91);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(380, 30);
            this.input2.TabIndex = 2;
            this.input2.TextLength = 20;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionSittingDateCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input3);
            this.Name = "MotionSittingDateCancel";
            this.Size = new System.Drawing.Size(787, 299);
            this.ResumeLayout(false);
        }
    }
}
