/*
 * A WinForms panel that collects a list of cars, the receiver's identification and bank details,
 * guarantee details and free-text arguments, then turns them into two outputs: a P224 model for
 * the PDF and a message on a BaseOpenMotion object. Cars are typed one at a time into the top
 * fields. The add link appends each car to CarDetails and to a matching list view row, and the
 * remove button deletes it from both. CarDetails is the state both output methods read. The
 * validation method also moves a typed car that was never added into the list when the list is
 * empty, so output built without it leaves that car out.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionDetailsCarOfficialReceiver : UserControl
    {
        private IContainer components;
        private Input input6;
        /// <summary>
        /// Kept in step with the listView rows. The add handler and the validation method append to
        /// both, and the delete handler removes from both. The two output methods read it without
        /// clearing it.
        /// </summary>
        public List<UIOpenMotionCarDetails> CarDetails = new List<UIOpenMotionCarDetails>();

        private Input input4;

        private CheckBox checkBox2;

        private Input input5;

        private Input input7;

        private Input input10;

        private Input input8;

        private Input input9;
        private Label label4;
        private Label label1;
        private Input input11;

        private Input input1;

        private Input input2;

        private CheckBox checkBox1;
        private Input input3;
        private LinkLabel linkLabelAddCar;
        private Button btnDelete;
        private ListView listView;

        public MotionDetailsCarOfficialReceiver()
        {
            InitializeComponent();

            // The designer sets these three inputs to Textbox. They are switched here, after
            // InitializeComponent, before any items or defaults are applied.
            input10.InputType = Input.InputTypes.Date;

            input8.InputType = Input.InputTypes.DropdownList;
            input8.FillKeyValueItems(SysTable.OfficialReceiverGuaranteeType.officialReceiverGuaranteeType);
            // The default is set through both SelectedKeyValueItem and Text so the stored key and
            // the shown text agree. The same pair is restored after each car is added.
            input8.SelectedKeyValueItem = new KeyValuePair<int, string>(2, "כתב התחייבות כונס");
            input8.Text = "כתב התחייבות כונס";

            input2.InputType = Input.InputTypes.DropdownList;
            input2.FillKeyValueItems(SysTable.CarType.carTypeFullList);
            input2.SelectedKeyValueItem = new KeyValuePair<int, string>(4, "רכב");
            input2.Text = "רכב";

            //ListView
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            // Column order must match the string arrays built when adding a car. The delete
            // handler finds the car by SubItems[0] (number) and SubItems[1] (type text).
            listView.Columns.Add("מספר רכב", 200, HorizontalAlignment.Left);
            listView.Columns.Add("סוג רכב", 200, HorizontalAlignment.Left);
            listView.Columns.Add("מונה כונס נכסים על הנכס", 232, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds the P224 model from the motion header, the party details and this panel's fields.
        /// Creditor and debtor each come from Asker when its flag is set, otherwise from Predicate,
        /// so both may resolve to the same party.
        /// </summary>
        public object InsertPdfP224_131(BaseMotion baseModel, UIModelMotion Attorney, AttachDocs attachDocs, int caseTypeID)
        {


            var model = new P224
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion131 = true
            };

            if (baseModel.Asker.IsCreditor)
            {
                model.CreditorFullName = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                model.CreditorIDNum = baseModel.Asker.IdNum;
            }
            else
            {
                model.CreditorFullName = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                model.CreditorIDNum = baseModel.Predicate.IdNum;
            }

            if (baseModel.Asker.IsDebtor)
            {
                model.DebtorFullName1 = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                model.DebtorIDNum1 = baseModel.Asker.IdNum;
            }
            else
            {
                model.DebtorFullName1 = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                model.DebtorIDNum1 = baseModel.Predicate.IdNum;
            }

            // Reads the entry box as it stands now. Adding a car clears it, so this holds only a
            // number typed but not yet added.
            model.CarNumber = input1.Text;

            model.Motion131 = new P224.Motion131Node();
            // The PDF list uses the car type's display text, while the message built in
            // GetXmlMotionDetailsCarOfficialReceiver sends the numeric CarTypeID.
            foreach (var car in CarDetails)
            {
                model.Motion131.CarList.Add(new P224.Motion131Node.Motion131CarDetails()
                {
                    CarNumber = car.CarNumber,
                    CarType = car.CarType
                });
            }

            // Exactly one of these five flags ends up true for any caseTypeID. For example, 10
            // sets only IsPledge, and 3 sets only IsOtherCase.
            model.IsPledge = caseTypeID == 9 || caseTypeID == 10 || caseTypeID == 12;
            model.IsMonetaryJudgment = caseTypeID == 1;
            model.IsBanknotes = caseTypeID == 8;
            model.IsTaxCollectionOrdinance = caseTypeID == 15;
            model.IsOtherCase = !(caseTypeID == 9 || caseTypeID == 10 || caseTypeID == 12 || caseTypeID == 1 || caseTypeID == 8 || caseTypeID == 15);

            if (model.IsOtherCase)
            {
                // Only for unlisted case types. The case type's table text is copied, or an empty
                // string if the id is missing from the table.
                model.DateTimeWarning = SysTable.CaseType.caseType.ContainsKey(caseTypeID)
                     ? SysTable.CaseType.caseType[caseTypeID]
                     : "";
            }
            // Each flag is true when at least one attached document carries the given
            // DocTypeHozlap code. A duplicate attachment changes nothing.
            model.IsMortgage = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 271).ToList().Count > 0;
            model.IsProofOfDelivery = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 213).ToList().Count > 0;
            model.IsDepositionCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 50).ToList().Count > 0;
            model.IsRecentStatement = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 294).ToList().Count > 0;
            model.IsLetterCommitmentCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 297).ToList().Count > 0;
            model.IsCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 295).ToList().Count > 0;
            model.IsLetterOfCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 296).ToList().Count > 0;
            model.IsConfirmationOfRights = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 240).ToList().Count > 0;
            model.IsBeforeWarning = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 249).ToList().Count > 0;
            
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.Arguments = input11.Text;
            model.Arguments.FullName = Attorney.AttorneyPower.Name;

            return model;
        }

        /// <summary>
        /// Returns the error lines joined into one string, or an empty string when all is well.
        /// Offending inputs are painted red, and valid ones are reset to the normal colour.
        /// </summary>
        public string ValidateMotionDetailsCarOfficialReceiver()
        {
            var strReturn = new StringBuilder();
            if (string.IsNullOrEmpty(input4.Text))
            {
                strReturn.Append(string.Format("חסר מספר זיהוי של הכונס.\n"));
                input4.ForeColor = Color.Red;
            }
            else
            {
                input4.ForeColor = SystemColors.ControlText;
            }

            // When no car was added but one is typed, it is added here exactly as the add link
            // would add it, then the entry fields are reset. The validation call therefore changes
            // CarDetails and the list view.
            if (CarDetails.Count == 0 && !string.IsNullOrEmpty(input1.Text))
            {
                CarDetails.Add(new UIOpenMotionCarDetails()
                {
                    CarNumber = input1.Text,
                    CarType = input2.SelectedKeyValueItem.Value,
                    IsOfficialReceiverAppointed = checkBox1.Checked,
                    CarTypeID = input2.SelectedKeyValueItem.Key
                });
                listView.Items.Add(new ListViewItem(new string[]
                {
                    input1.Text, input2.SelectedKeyValueItem.Value, checkBox1.Checked? "כן": "לא"
                }));
                input1.Text = string.Empty;
                input2.SelectedKeyValueItem = new KeyValuePair<int, string>(4, "רכב");
                input2.Text = "רכב";
                checkBox1.Checked = false;                           
            }
            else if(string.IsNullOrEmpty(input1.Text) && CarDetails.Count == 0)
            {
                strReturn.Append(string.Format("חסר מספר רכב.\n"));
                input1.ForeColor = Color.Red;                
            }
            else
            {
                // Reached when the list already has cars, whatever the entry box holds.
                input1.ForeColor = SystemColors.ControlText;
            }
            return strReturn.ToString();
        }

        /// <summary>
        /// Fills obj.Message from CarDetails and the receiver fields, then returns a list whose
        /// only element is the serialized message.
        /// </summary>
        public List<string> GetXmlMotionDetailsCarOfficialReceiver(BaseOpenMotion obj)
        {
            var strReturn = new List<string>();

            obj.Message.MotionDetailsCarOfficialReceiver = new BaseMotionDetailsCarOfficialReceiver();
            foreach (var car in CarDetails)
            {
                // Booleans are sent as "1" or "0" strings, and the car type as its numeric key.
                obj.Message.MotionDetailsCarOfficialReceiver.CarList.Add(new BaseMotionDetailsCarOfficialReceiver.CarDetails()
                {
                    CarNumber = car.CarNumber,
                    CarType = car.CarTypeID.ToString(),
                    IsOfficialReceiverAppointed = car.IsOfficialReceiverAppointed ? "1" : "0"
                });
            }
            obj.Message.MotionDetailsCarOfficialReceiver.AdditionalAttachmentDesc = input3.Text;

            obj.Message.MotionDetailsCarOfficialReceiver.ReceiverDetails = new BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode()
            {
                IsNewLegalEntity = checkBox2.Checked ? "1" : "0",
                AuthenticationTypeID = "4",
                LegalEntityNumber = input4.Text,
                BankID = input5.Text,
                BankBranchID = input6.Text,
                AccountNumber = input7.Text
            };

            obj.Message.MotionDetailsCarOfficialReceiver.ReceiverGuaranteeDetails = new BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode()
            {
                SecurityTypeId = input8.SelectedKeyValueItem.Key.ToString(),
                SecuritySum = input9.Text.nzDbl().ToString("0.00"),
                SecurityValidity = string.IsNullOrEmpty(input10.Text) ? "" : input10.Text.nzDateTime().ToString().ToDateTime()
            };

            obj.Message.MotionData.Explanation = input11.Text;
            obj.Message.Type = "MotionDetailsCarOfficialReceiver";
            strReturn.Add(obj.Serialze());
            return strReturn;
        }

        /// <summary>
        /// An empty car number only turns the box red and adds nothing. Otherwise the car is stored
        /// with the current type and checkbox, shown as a row ("כן"/"לא" for the checkbox), and the
        /// entry fields are reset to their defaults.
        /// </summary>
        private void linkLabelAddCar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(input1.Text))
            {
                input1.ForeColor = Color.Red;
                return;
            }

            input1.ForeColor = SystemColors.ControlText;
                CarDetails.Add(new UIOpenMotionCarDetails()
                {
                    CarNumber = input1.Text,
                    CarType = input2.SelectedKeyValueItem.Value,
                    IsOfficialReceiverAppointed = checkBox1.Checked,
                    CarTypeID = input2.SelectedKeyValueItem.Key
                });
                listView.Items.Add(new ListViewItem(new string[]
                {
                    input1.Text, input2.SelectedKeyValueItem.Value, checkBox1.Checked? "כן": "לא"
                }));
               input1.Text = string.Empty;
                input2.SelectedKeyValueItem = new KeyValuePair<int, string>(4, "רכב");
                input2.Text = "רכב";
                checkBox1.Checked = false;     
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Goes backwards because removing a list view item shrinks SelectedItems. Counting
            // down keeps the remaining indexes valid.
            for (int i = listView.SelectedItems.Count - 1; i >= 0; i--)
            {               
                // Matches on car number and type text, so with duplicate cars it removes the first
                // matching entry. If nothing matches, Remove gets null and the list is unchanged.
                CarDetails.Remove(CarDetails.FirstOrDefault(m => m.CarNumber == listView.SelectedItems[i].SubItems[0].Text && m.CarType == listView.SelectedItems[i].SubItems[1].Text)); //remove jsut item
                listView.SelectedItems[i].Remove(); //remove listview item
            }                        
        }

        /// <summary>
        /// One car row. CarType holds the display text and CarTypeID the key of the same dropdown
        /// item.
        /// </summary>
        public class UIOpenMotionCarDetails
        {
            public string CarNumber { get; set; }
            public int CarTypeID { get; set; }
            public string CarType { get; set; }
            public bool IsOfficialReceiverAppointed { get; set; }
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
        /// Creates and positions all child controls and wires the add and delete click handlers.
        /// The InputType values set here for input2, input8 and input10 are replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDetailsCarOfficialReceiver));
            this.input6 = new NetHozlapCommon.Input();
            this.input4 = new NetHozlapCommon.Input();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.input5 = new NetHozlapCommon.Input();
            this.input7 = new NetHozlapCommon.Input();
            this.input10 = new NetHozlapCommon.Input();
            this.input8 = new NetHozlapCommon.Input();
            this.input9 = new NetHozlapCommon.Input();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.input11 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input3 = new NetHozlapCommon.Input();
            this.linkLabelAddCar = new System.Windows.Forms.LinkLabel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "סניף";
            this.input6.CaptionLength = 12;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = "";
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input6.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input6.Location = new System.Drawing.Point(480, 286);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(380, 30);
            this.input6.TabIndex = 7;
            this.input6.TextLength = 20;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "זיהוי";
            this.input4.CaptionLength = 12;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input4.Location = new System.Drawing.Point(480, 210);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(380, 30);
            this.input4.TabIndex = 5;
            this.input4.TextLength = 20;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox2.Location = new System.Drawing.Point(480, 176);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox2.Size = new System.Drawing.Size(137, 23);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "האם גורם חדש";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "בנק";
            this.input5.CaptionLength = 12;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input5.Location = new System.Drawing.Point(480, 248);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(380, 30);
            this.input5.TabIndex = 6;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "חשבון";
            this.input7.CaptionLength = 12;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input7.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input7.Location = new System.Drawing.Point(480, 324);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(380, 30);
            this.input7.TabIndex = 8;
            this.input7.TextLength = 20;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input10
            // 
            this.input10.BackColor = System.Drawing.Color.Transparent;
            this.input10.BorderVisible = true;
            this.input10.Caption = "תוקף";
            this.input10.CaptionLength = 10;
            this.input10.DataField = null;
            this.input10.FilePathFilter = null;
            this.input10.FilePathMultiselect = false;
            this.input10.FilePathTitle = "";
            this.input10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input10.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input10.Location = new System.Drawing.Point(10, 286);
            this.input10.Margin = new System.Windows.Forms.Padding(4);
            this.input10.Name = "input10";
            this.input10.ReadOnly = false;
            this.input10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input10.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input10.SelectedKeyValueItem")));
            this.input10.ShowToolTipIcon = false;
            this.input10.Size = new System.Drawing.Size(361, 30);
            this.input10.TabIndex = 11;
            this.input10.TextLength = 20;
            this.input10.ToolTipText = null;
            this.input10.Value = "";
            this.input10.WaterMarkText = "";
            // 
            // input8
            // 
            this.input8.BackColor = System.Drawing.Color.Transparent;
            this.input8.BorderVisible = true;
            this.input8.Caption = "סוג";
            this.input8.CaptionLength = 10;
            this.input8.DataField = null;
            this.input8.FilePathFilter = null;
            this.input8.FilePathMultiselect = false;
            this.input8.FilePathTitle = "";
            this.input8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input8.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input8.Location = new System.Drawing.Point(10, 210);
            this.input8.Margin = new System.Windows.Forms.Padding(4);
            this.input8.Name = "input8";
            this.input8.ReadOnly = false;
            this.input8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input8.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input8.SelectedKeyValueItem")));
            this.input8.ShowToolTipIcon = false;
            this.input8.Size = new System.Drawing.Size(361, 30);
            this.input8.TabIndex = 9;
            this.input8.TextLength = 20;
            this.input8.ToolTipText = null;
            this.input8.Value = "";
            this.input8.WaterMarkText = "";
            // 
            // input9
            // 
            this.input9.BackColor = System.Drawing.Color.Transparent;
            this.input9.BorderVisible = true;
            this.input9.Caption = "סכום";
            this.input9.CaptionLength = 10;
            this.input9.DataField = null;
            this.input9.FilePathFilter = null;
            this.input9.FilePathMultiselect = false;
            this.input9.FilePathTitle = "";
            this.input9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input9.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input9.Location = new System.Drawing.Point(10, 248);
            this.input9.Margin = new System.Windows.Forms.Padding(4);
            this.input9.Name = "input9";
            this.input9.ReadOnly = false;
            this.input9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input9.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input9.SelectedKeyValueItem")));
            this.input9.ShowToolTipIcon = false;
            this.input9.Size = new System.Drawing.Size(361, 30);
            this.input9.TabIndex = 10;
            this.input9.TextLength = 20;
            this.input9.ToolTipText = null;
            this.input9.Value = "";
            this.input9.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(711, 176);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(144, 19);
            this.label4.TabIndex = 81;
            this.label4.Text = "פרטי כונס נכסים:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(271, 176);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(104, 19);
            this.label1.TabIndex = 82;
            this.label1.Text = "פרטי ערובה:";
            // 
            // input11
            // 
            this.input11.BackColor = System.Drawing.Color.Transparent;
            this.input11.BorderVisible = true;
            this.input11.Caption = "נימוקי הבקשה";
            this.input11.CaptionLength = 12;
            this.input11.DataField = null;
            this.input11.FilePathFilter = null;
            this.input11.FilePathMultiselect = false;
            this.input11.FilePathTitle = "";
            this.input11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input11.InputType = NetHozlapCommon.Input.InputTypes.Multiline;
            this.input11.Location = new System.Drawing.Point(10, 360);
            this.input11.Margin = new System.Windows.Forms.Padding(4);
            this.input11.Name = "input11";
            this.input11.ReadOnly = false;
            this.input11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input11.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input11.SelectedKeyValueItem")));
            this.input11.ShowToolTipIcon = false;
            this.input11.Size = new System.Drawing.Size(850, 61);
            this.input11.TabIndex = 12;
            this.input11.TextLength = 75;
            this.input11.ToolTipText = null;
            this.input11.Value = "";
            this.input11.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מספר רכב";
            this.input1.CaptionLength = 9;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input1.Location = new System.Drawing.Point(538, 9);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(322, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 17;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "סוג רכב";
            this.input2.CaptionLength = 7;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input2.Location = new System.Drawing.Point(228, 9);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(302, 30);
            this.input2.TabIndex = 1;
            this.input2.TextLength = 17;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(10, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(214, 23);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "מונה כונס נכסים על הנכס";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "שעבוד נוסף";
            this.input3.CaptionLength = 12;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = NetHozlapCommon.Input.InputTypes.Textbox;
            this.input3.Location = new System.Drawing.Point(8, 142);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(855, 30);
            this.input3.TabIndex = 3;
            this.input3.TextLength = 68;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // linkLabelAddCar
            // 
            this.linkLabelAddCar.AutoSize = true;
            this.linkLabelAddCar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabelAddCar.Location = new System.Drawing.Point(19, 47);
            this.linkLabelAddCar.Name = "linkLabelAddCar";
            this.linkLabelAddCar.Size = new System.Drawing.Size(101, 16);
            this.linkLabelAddCar.TabIndex = 84;
            this.linkLabelAddCar.TabStop = true;
            this.linkLabelAddCar.Text = "הוסף רכב נוסף";
            this.linkLabelAddCar.Click += new System.EventHandler(this.linkLabelAddCar_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnDelete.Location = new System.Drawing.Point(10, 97);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(141, 30);
            this.btnDelete.TabIndex = 85;
            this.btnDelete.Text = "הסר רכב";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // listView
            // 
            this.listView.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(228, 47);
            this.listView.Name = "listView";
            this.listView.RightToLeftLayout = true;
            this.listView.Size = new System.Drawing.Size(632, 89);
            this.listView.TabIndex = 86;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // MotionDetailsCarOfficialReceiver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.linkLabelAddCar);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.input10);
            this.Controls.Add(this.input8);
            this.Controls.Add(this.input9);
            this.Controls.Add(this.input7);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.input6);
            this.Controls.Add(this.input4);
            this.Name = "MotionDetailsCarOfficialReceiver";
            this.Size = new System.Drawing.Size(868, 434);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
