/*
 * Provides a case-closing motion form: InitializeLists loads the close reasons for a case type
 * into input1, and the selected key then drives the rest of the control. Choosing key 13 reveals
 * input3 for free-text detail. ValidateMotionCaseOutOfUnionAndClosing gathers error text and
 * colours the inputs that fail. InsertPdfP406_76 builds a P406 object from the same selections.
 * GetXmlMotionCaseOutOfUnionAndClosing writes them into a BaseOpenMotion message and returns it
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using ObroRix.ViewModel;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
	public class MotionCaseOutOfUnionAndClosing : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Input input2;
		private Input input1;
		private Input input3;

		public MotionCaseOutOfUnionAndClosing()
		{
			InitializeComponent();
		}

		public void InitializeLists(int caseTypeID)
		{
			var rep = new Data.TelveraRepository();
			// The user id is set on wsRepositorySysTable before the close-reason lookup that
			// follows.
			wsRepositorySysTable.CurrentUserId = rep.GetLegalUserID();


			var caseCloseReasone = wsRepositorySysTable.GetCaseCloseReasoneByCaseType(caseTypeID).ToList();
			input1.InputType = Input.InputTypes.List;
			// RowKey becomes the list key that the other methods compare with 0, 13, 100 and 101;
			// duplicate RowKeys would make ToDictionary throw.
			input1.FillKeyValueItems(caseCloseReasone.ToDictionary(m => m.RowKey, m => m.VALUE));
			rep.Dispose();
		}

		public object InsertPdfP406_76(BaseMotion baseModel, UIModelMotion Attorney)
		{
			var p406 = new P406 {
				Header = baseModel.Header,
				Asker = baseModel.Asker
			};


			// A creditor asker keeps the motion's own predicate; otherwise the asker's details are
			// copied into p406.Predicate and it is flagged as the debtor.
			if (baseModel.Asker.IsCreditor)
				p406.Predicate = baseModel.Predicate;
			else
			{
				p406.Predicate.City = baseModel.Asker.City;
				p406.Predicate.NameFirst = baseModel.Asker.NameFirst;
				p406.Predicate.NameLast = baseModel.Asker.NameLast;
				p406.Predicate.IdNum = baseModel.Asker.IdNum;
				p406.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
				p406.Predicate.SideNumber = baseModel.Asker.SideNumber;
				p406.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
				p406.Predicate.Email = baseModel.Asker.Email;
				p406.Predicate.IsCreditor = false;
				p406.Predicate.IsDebtor = true;
			}


			p406.IsMotion76 = true;

			// Example: key 100 sets IsWaiverOfDebt with empty OtherNotes. Key 13 sets IsOther with
			// OtherNotes taken from input3.Text. Key 5 sets IsOther with OtherNotes taken from the
			// selected item's display value.
			p406.Motion76 = new P406.Motion76Node {
				IsWaiverOfDebt = input1.SelectedKeyValueItem.Key == 100,
				IsPaymentOfTheDebtIndependentlyByThirdParties = input1.SelectedKeyValueItem.Key == 101,
				IsOther = input1.SelectedKeyValueItem.Key != 100 && input1.SelectedKeyValueItem.Key != 101,
				OtherNotes = input1.SelectedKeyValueItem.Key == 100 || input1.SelectedKeyValueItem.Key == 101 ? "" :
							input1.SelectedKeyValueItem.Key != 13 ? input1.SelectedKeyValueItem.Value :
										input3.Text
			};

			p406.Arguments.Arguments = input2.Text;
			p406.Arguments.FullName = Attorney.AttorneyPower.Name;
			p406.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

			return p406;
		}

		public string ValidateMotionCaseOutOfUnionAndClosing()
		{
			var errors = new StringBuilder();

			// Every check runs, so all errors come back in one string, which is empty when the
			// input is valid. Valid inputs are reset to ControlText, so red marks from an earlier
			// attempt clear.
			if (input1.SelectedKeyValueItem.Key == 0)
			{
				errors.Append("לא נבחרה סיבה לסגירת תיק.\n");
				input1.ForeColor = Color.Red;
			}
			else
				input1.ForeColor = SystemColors.ControlText;

			// Detail text is required only for key 13, the same key that makes input3 visible.
			if ((input1.SelectedKeyValueItem.Key == 13) && string.IsNullOrEmpty(input3.Text))
			{
				errors.Append("לא לפרט סיבה לסגירה.\n");
				input3.ForeColor = Color.Red;
			}
			else
				input3.ForeColor = SystemColors.ControlText;

			if (string.IsNullOrEmpty(input2.Text))
			{
				errors.Append("חובה לציין נימוקים לבקשה.\n");
				input2.ForeColor = Color.Red;
			}
			else
				input2.ForeColor = SystemColors.ControlText;

			return errors.ToString();
		}

		public List<string> GetXmlMotionCaseOutOfUnionAndClosing(BaseOpenMotion obj)
		{
			var retVal = new List<string>();

			obj.Message.MotionDetailsCaseOutOfUnionAndClosing = new BaseMotionCaseOutOfUnionAndClosing()
			{
				CaseCloseReasonID = input1.SelectedKeyValueItem.Key
			};

			obj.Message.MotionData.Explanation = input2.Text;
			obj.Message.Type = "CaseOutOfUnionAndClosing";
			// Returns a one-element list holding the serialized message.
			retVal.Add(obj.Serialze());
			return retVal;
		}

		private void input1_EventListChange(object sender, ListChangedEventArgs e)
		{
			// Clearing input3 when it is shown stops text from an earlier key-13 choice from
			// carrying over; hiding it keeps its text.
			if(input1.SelectedKeyValueItem.Key == 13)
			{
				input3.Visible = true;
				input3.Text = string.Empty;
			}
			else
				input3.Visible = false;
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
		/// input1 starts as a Text input and becomes a List in InitializeLists, input3 starts
		/// hidden, and input1's list change is wired to input1_EventListChange.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionCaseOutOfUnionAndClosing));
			this.input2 = new Input();
			this.input1 = new Input();
			this.input3 = new Input();
			this.SuspendLayout();
			// 
			// input2
			// 
			this.input2.BackColor = System.Drawing.Color.Transparent;
			this.input2.BorderVisible = true;
			this.input2.Caption = "הערות";
			this.input2.CaptionLength = 15;
			this.input2.DataField = null;
			this.input2.FilePathFilter = null;
			this.input2.FilePathMultiselect = false;
			this.input2.FilePathTitle = "";
			this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.input2.InputType = Input.InputTypes.MultiLine;
			this.input2.Location = new System.Drawing.Point(52, 105);
			this.input2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.input2.Name = "input2";
			this.input2.ReadOnly = false;
			this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
			this.input2.ShowToolTipIcon = false;
			this.input2.Size = new System.Drawing.Size(677, 63);
			this.input2.TabIndex = 2;
			this.input2.Tag = "";
			this.input2.TextLength = 48;
			this.input2.ToolTipText = null;
			this.input2.Value = "";
			this.input2.WaterMarkText = "";
			// 
			// input1
			// 
			this.input1.BackColor = System.Drawing.Color.Transparent;
			this.input1.BorderVisible = true;
			this.input1.Caption = "בחר סיבת סגירת ";
			this.input1.CaptionLength = 15;
			this.input1.DataField = null;
			this.input1.FilePathFilter = null;
			this.input1.FilePathMultiselect = false;
			this.input1.FilePathTitle = null;
			this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.input1.InputType = Input.InputTypes.Text;
			this.input1.Location = new System.Drawing.Point(52, 29);
			this.input1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.input1.Name = "input1";
			this.input1.ReadOnly = false;
			this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
			this.input1.ShowToolTipIcon = false;
			this.input1.Size = new System.Drawing.Size(677, 30);
			this.input1.TabIndex = 0;
			this.input1.Tag = "";
			this.input1.TextLength = 47;
			this.input1.ToolTipText = null;
			this.input1.Value = "";
			this.input1.WaterMarkText = "";
			this.input1.EventListChange += new Input.InputListChangeEventHandler(this.input1_EventListChange);
			// 
			// input3
			// 
			this.input3.BackColor = System.Drawing.Color.Transparent;
			this.input3.BorderVisible = true;
			this.input3.Caption = "פירוט סיבה";
			this.input3.CaptionLength = 15;
			this.input3.DataField = null;
			this.input3.FilePathFilter = null;
			this.input3.FilePathMultiselect = false;
			this.input3.FilePathTitle = null;
			this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
			this.input3.InputType = Input.InputTypes.Text;
			this.input3.Location = new System.Drawing.Point(52, 67);
			this.input3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.input3.Name = "input3";
			this.input3.ReadOnly = false;
			this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
			this.input3.ShowToolTipIcon = false;
			this.input3.Size = new System.Drawing.Size(677, 30);
			this.input3.TabIndex = 1;
			this.input3.Tag = "";
			this.input3.TextLength = 47;
			this.input3.ToolTipText = null;
			this.input3.Value = "";
			this.input3.Visible = false;
			this.input3.WaterMarkText = "";
			// 
			// MotionCaseOutOfUnionAndClosing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.input3);
			this.Controls.Add(this.input2);
			this.Controls.Add(this.input1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Name = "MotionCaseOutOfUnionAndClosing";
			this.Size = new System.Drawing.Size(781, 207);
			this.ResumeLayout(false);
		}
	}
}
