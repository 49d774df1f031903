/*
 * A Windows Forms panel for a motion to cancel execution proceedings, which turns the user's
 * choices into either a PDF model (P214 or P214_V2) or serialized XML for the web service. input3
 * holds the cancellation level; its change handler swaps input5 between a proceeding-type combo, a
 * list of the case's proceedings or free text, and hides it for the other levels. The host calls
 * InitializeLists and AddCaseNumber before the user picks level 4, because that level fetches the
 * case's proceedings once with the stored case number and caches them in List. The host can run
 * ValidateExecutionProceedingCancel before building any output, since the builders read input3 and
 * input5 as they stand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using System.Drawing;
using System.Windows.Forms;
using ObroRix.ViewModel;
using System.Linq;
using NetHozlapCommon.Model;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage {
  public class MotionExecutionProceedingCancel : UserControl   {
    /// <summary>
    /// Only AddCaseNumber sets this, and it is read only when List is first fetched.
    /// </summary>
    private String CaseNumber = "";
    /// <summary>
    /// Cache of the case's proceedings, filled on the first level-4 selection and never cleared, so
    /// a later AddCaseNumber does not trigger a refetch.
    /// </summary>
    private List<WebApiExecutionProceedingModel> List;

    private IContainer components;
    private Input input4;
    private Label label1;
    private Label label2;
    private Input input5;
    private Input input3;
    private Label label3;

    public MotionExecutionProceedingCancel() {
      InitializeComponent();
    }

    /// <summary>
    /// Fills the level combo and preselects key 1, so the Key comparisons in the builders have a
    /// value before the user changes anything.
    /// </summary>
    public void InitializeLists() {
      input3.InputType = Input.InputTypes.ComboBox;
      input3.FillKeyValueItems(Data.SysTable.EventLevel.eventLevel);
      input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "כל ההליכים בתיק");
      input3.Text = "כל ההליכים בתיק";
    }

    /// <summary>
    /// The four level flags are exclusive, since each compares the same input3 key. For key 3,
    /// exactly one AllProceedingsOfType flag turns true when input5's key is one of the listed
    /// values, and none when it is not. For key 4, the raw input5 text is stored, not the list
    /// item's sequence number.
    /// </summary>
    public Object InsertPdfP214_62(BaseMotion baseModel, String AttorneyPowerName)
    {
      P214 obj = new P214();
      obj.Header = baseModel.Header;

      obj.Asker = baseModel.Asker;
      obj.Predicate = baseModel.Predicate;

      obj.IsMotion62 = true;
      obj.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1;
      obj.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2;
      obj.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3;
      obj.IsItemsOfProceedings = input3.SelectedKeyValueItem.Key == 4;
      if (input3.SelectedKeyValueItem.Key == 3)
      {
        obj.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12;
        obj.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5;
        obj.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15;
        obj.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6;
        obj.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8;
        obj.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37;
        obj.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10;
        obj.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9;
        obj.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13;
        obj.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14;
        obj.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1;
        obj.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4;
        obj.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3;
        obj.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2;
        obj.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7;
      }

      if (input3.SelectedKeyValueItem.Key == 4)
      {
        obj.NumberItems = input5.Text;
      }

      obj.Arguments.Arguments = input4.Text;
      obj.Arguments.Signature = AttorneyPowerName;
      return obj;
    }

    public Object InsertPdfP214_62_V2(BaseMotion baseModel, String AttorneyPowerName)
    {
      P214_V2 obj = new P214_V2();
      obj.Header = baseModel.Header;

      obj.Asker = baseModel.Asker; 
      // When the asker is not a creditor, the predicate is rebuilt from the asker's own fields and
      // marked as debtor.
      if(baseModel.Asker.IsCreditor)
        obj.Predicate = baseModel.Predicate;
      else
      {
        obj.Predicate.City = baseModel.Asker.City;
        obj.Predicate.NameFirst = baseModel.Asker.NameFirst;
        obj.Predicate.NameLast = baseModel.Asker.NameLast;
        obj.Predicate.IdNum = baseModel.Asker.IdNum;
        obj.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
        obj.Predicate.SideNumber = baseModel.Asker.SideNumber;
        obj.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
        obj.Predicate.Email = baseModel.Asker.Email;
        obj.Predicate.IsCreditor = false;
        obj.Predicate.IsDebtor = true;
      }

      obj.IsMotion62 = true;
      obj.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1;
      obj.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2;
      obj.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3;
      if (input3.SelectedKeyValueItem.Key == 3)
      {
        obj.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12;
        obj.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5;
        obj.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15;
        obj.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6;
        obj.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8;
        obj.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37;
        obj.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10;
        obj.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9;
        obj.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13;
        obj.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14;
        obj.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1;
        obj.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4;
        obj.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3;
        obj.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2;
        obj.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7;
      }

      // This version shows level 4 through CancelingSingleProcedure rather than a separate level
      // flag, and still takes input5's displayed text.
      if (input3.SelectedKeyValueItem.Key == 4)
      {
        obj.IsCancelingSingleProcedure = true;
        obj.CancelingSingleProcedure.ProcedureNumber = input5.Text;
        obj.CancelingSingleProcedure.IsCancellationSingleProcedure = true;
      }

      obj.Arguments.Arguments = input4.Text;
      obj.Arguments.FullName = AttorneyPowerName;
      // Day/month/year format, for example 05/03/2024.
      obj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
      return obj;
    }

    /// <summary>
    /// Returns an empty string when valid; otherwise one newline-terminated message. Because of the
    /// else-if chain, at most one check runs, and input5 is recoloured red or reset on every call.
    /// </summary>
    public string ValidateExecutionProceedingCancel() {
      string s = string.Empty;
      // Key 0 on input5 means no proceeding type was picked from the combo.
      if (input3.SelectedKeyValueItem.Key == 3 && input5.SelectedKeyValueItem.Key == 0) {
        s = s + "חסר סוג הליך" + '\n';
        input5.ForeColor = Color.Red;
      } else if (input3.SelectedKeyValueItem.Key == 4 && string.IsNullOrEmpty(input5.Text)) {
        s = s + "חסר מספר הליך" + '\n';
        input5.ForeColor = Color.Red;
      } else input5.ForeColor = SystemColors.ControlText;
      return s;
    }

    public List<string> GetXmlExecutionProceedingCancel(BaseOpenMotion obj) {
      var items = new List<string>();

      obj.Message.MotionExecutionProceedingCancel = new BaseMotionExecutionProceedingCancel();
      obj.Message.MotionExecutionProceedingCancel.EventLevelId = input3.SelectedKeyValueItem.Key;
      // The type ID is sent only for level 3; other levels send an empty string.
      obj.Message.MotionExecutionProceedingCancel.ExecutionProceedingTypeID = input3.SelectedKeyValueItem.Key == 3 ? input5.SelectedKeyValueItem.Key.ToString() : string.Empty;
      // For level 4, a combo pick with key 7 looks up the cached item whose ID is 7 and sends its
      // SourceCaseSequenceNum. If there is no match, no cache, or key 0 (typed text), input5.Text
      // is sent instead; other levels send an empty string.
      obj.Message.MotionExecutionProceedingCancel.SourceCaseSequenceNum = input3.SelectedKeyValueItem.Key == 4 ? input5.SelectedKeyValueItem.Key != 0 ? List?.FirstOrDefault(m => m.ID == input5.SelectedKeyValueItem.Key)?.SourceCaseSequenceNum ?? input5.Text : input5.Text : string.Empty;
      obj.Message.MotionExecutionProceedingCancel.IsOneCaseFromUnification = 0;
      obj.Message.MotionExecutionProceedingCancel.IsUnification = 0;
      obj.Message.MotionExecutionProceedingCancel.CaseID = string.Empty;

      obj.Message.MotionData.Explanation = input4.Text;

      obj.Message.Type = "MotionExecutionProceedingCancel";
      // A one-item list holding the whole serialized message.
      items.Add(NetHozlapCommon.Shared.Helper.Serialze(obj));

      return items;
    }

    /// <summary>
    /// Clearing input5.Text at the end drops any value left from the previous level.
    /// </summary>
    private void input3_EventListChange(object sender, ListChangedEventArgs e) {
      if (input3.SelectedKeyValueItem.Key == 3) {
        input5.Visible = true;
        input5.InputType = Input.InputTypes.ComboBox;
        input5.FillKeyValueItems(Data.SysTable.ExecutionProceedingType.executionProceedingType);
        input5.Caption = "סוג הליך";
      } else if (input3.SelectedKeyValueItem.Key == 4) {
        input5.Visible = true;
        if (List == null) {
          label3.Visible = true;
          // Repaints so label3 is visible before the blocking web call below.
          this.Refresh();
          var items = wsRepositoryOpenMotion.GetListSourceCaseSequenceNum(CaseNumber);
          if (items != null)
            List = items.ToList().OrderByDescending(m => m.DateCteated).ThenByDescending(m => m.SourceCaseSequenceNum).ToList();
        }
        if (List != null && List.Count > 0) {
          input5.InputType = Input.InputTypes.ComboBox;
          // Keyed by item ID, which GetXmlExecutionProceedingCancel uses to find the item again. A
          // default DateTime prints as 01/01/0001 and is shown blank. ToDictionary throws if two
          // items share an ID.
          input5.FillKeyValueItems(List.ToDictionary(m => m.ID, m => (m.DateCteated.ToString("dd/MM/yyyy") == "01/01/0001" ? "" : m.DateCteated.ToString("dd/MM/yyyy")) + " " + m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType + " " + m.HolderCasePartyDesc));
        } else {
          // With no proceedings fetched, input5 becomes a free-entry field, so the user types the
          // number by hand.
          input5.InputType = Input.InputTypes.AllFields;
          input5.FillKeyValueItems(Data.SysTable.ExecutionProceedingType.executionProceedingType);
        }
        input5.Caption = "מספר הליך";
        label3.Visible = false;
      } else input5.Visible = false;
      input5.Text = "";
    }

    /// <summary>
    /// Must run before level 4 is first chosen, or the fetch uses the empty initial case number.
    /// </summary>
    public bool AddCaseNumber(string caseNumber) {
      CaseNumber = caseNumber;
      return true;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-style layout. The only behavioural wiring is input3's EventListChange subscription;
    /// the initial SelectedKeyValueItem values come from the resource file.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionExecutionProceedingCancel));
      this.input4 = new Input();
      this.label1 = new Label();
      this.label2 = new Label();
      this.input5 = new Input();
      this.input3 = new Input();
      this.label3 = new Label();
      this.SuspendLayout();

      this.input4.AutoSize = true;
      this.input4.BackColor = Color.Transparent;
      this.input4.BorderVisible = true;
      this.input4.Caption = "הערות";
      this.input4.CaptionLength = 10;
      this.input4.DataField = null;
      this.input4.FilePathFilter = null;
      this.input4.FilePathMultiselect = false;
      this.input4.FilePathTitle = "";
      this.input4.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
      this.input4.ForeColor = SystemColors.ControlText;
      this.input4.InputType = Input.InputTypes.MultiLine;
      this.input4.Location = new Point(19, 142);
      this.input4.Margin = new Padding(4);
      this.input4.Name = "input4";
      this.input4.ReadOnly = false;
      this.input4.RightToLeft = RightToLeft.Yes;
      this.input4.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
      this.input4.ShowToolTipIcon = false;
      this.input4.Size = new Size(757, 137);
      this.input4.TabIndex = 2;
      this.input4.TextLength = 61;
      this.input4.ToolTipText = null;
      this.input4.Value = "";
      this.input4.WaterMarkText = "";

      this.label1.AutoSize = true;
      this.label1.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
      this.label1.Location = new Point(577, 26);
      this.label1.Name = "label1";
      this.label1.RightToLeft = RightToLeft.Yes;
      this.label1.Size = new Size(92, 19);
      this.label1.TabIndex = 5;
      this.label1.Text = "ביטול הליך";

      this.label2.AutoSize = true;
      this.label2.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
      this.label2.Location = new Point(391, 314);
      this.label2.Name = "label2";
      this.label2.RightToLeft = RightToLeft.Yes;
      this.label2.Size = new Size(278, 19);
      this.label2.TabIndex = 6;
      this.label2.Text = "ביטול הליך - כל ההליכים נגד החייב";

      this.input5.BackColor = Color.Transparent;
      this.input5.BorderVisible = true;
      this.input5.Caption = "מספר הליך";
      this.input5.CaptionLength = 10;
      this.input5.DataField = null;
      this.input5.FilePathFilter = null;
      this.input5.FilePathMultiselect = false;
      this.input5.FilePathTitle = "";
      this.input5.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
      this.input5.ForeColor = SystemColors.ControlText;
      this.input5.InputType = Input.InputTypes.AllFields;
      this.input5.Location = new Point(19, 104);
      this.input5.Margin = new Padding(4);
      this.input5.Name = "input5";
      this.input5.ReadOnly = false;
      this.input5.RightToLeft = RightToLeft.Yes;
      this.input5.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
      this.input5.ShowToolTipIcon = false;
      this.input5.Size = new Size(757, 30);
      this.input5.TabIndex = 1;
      this.input5.TextLength = 60;
      this.input5.ToolTipText = "";
      this.input5.Value = "";
      this.input5.Visible = false;
      this.input5.WaterMarkText = "";

      this.input3.BackColor = Color.Transparent;
      this.input3.BorderVisible = true;
      this.input3.Caption = "רמת העיכוב";
      this.input3.CaptionLength = 10;
      this.input3.DataField = null;
      this.input3.FilePathFilter = null;
      this.input3.FilePathMultiselect = false;
      this.input3.FilePathTitle = "";
      this.input3.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
      this.input3.ForeColor = SystemColors.ControlText;
      this.input3.InputType = Input.InputTypes.AllFields;
      this.input3.Location = new Point(415, 66);
      this.input3.Margin = new Padding(4);
      this.input3.Name = "input3";
      this.input3.ReadOnly = false;
      this.input3.RightToLeft = RightToLeft.Yes;
      this.input3.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
      this.input3.ShowToolTipIcon = false;
      this.input3.Size = new Size(361, 30);
      this.input3.TabIndex = 0;
      this.input3.TextLength = 20;
      this.input3.ToolTipText = null;
      this.input3.Value = "";
      this.input3.WaterMarkText = "";
      this.input3.EventListChange += new Input.InputListChangeEventHandler(this.input3_EventListChange);

      this.label3.AutoSize = true;
      this.label3.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
      this.label3.ForeColor = Color.Red;
      this.label3.Location = new Point(74, 78);
      this.label3.Name = "label3";
      this.label3.RightToLeft = RightToLeft.Yes;
      this.label3.Size = new Size(327, 18);
      this.label3.TabIndex = 11;
      this.label3.Text = "מייבא את רשימת ההליכים מהתיק, אנא המתן...";
      this.label3.Visible = false;

      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.label3);
      this.Controls.Add(this.input5);
      this.Controls.Add(this.input3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.input4);
      this.Name = "MotionExecutionProceedingCancel";
      this.Size = new Size(803, 404);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
