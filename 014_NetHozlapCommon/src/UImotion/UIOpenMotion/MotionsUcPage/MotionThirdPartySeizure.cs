/*
 * A Windows Forms control that lets the user build a list of seizure holders, shows the fee for
 * them, and turns that list into print and message payloads. InitializeLists must run first,
 * because it creates the dictionaries and loads the holder table and the holder-to-central map
 * that every other method reads. Holders enter by combobox, Enter key or group menu, and all of
 * these pass through FilterGoremCentral. That method keeps listBoxDictionaryGorem and the list box
 * items in step. RecalculationTotalPrice and GetFilterListGorems collapse holders that map to a
 * central holder, and InsertPdfP300 stores the third-party model that GetXmlModel later reads.
 */
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    #region Declarations
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using ObroRix.ViewModel;
    using NetHozlapCommon.Data;
    using NetHozlapCommon.Shared;
    using NetHozlapCommon.Model.OpenMotion;
    using NetHozlapCommon.Model;
    using TelveraGorem = NetHozlapCommon.Data.TelveraRepository.TelveraGorem;
    #endregion

    public class MotionThirdPartySeizure : UserControl
    {
        #region Declarations

        /// <summary>
        /// Every holder loaded from the repository, used to look up names and central holders by
        /// BankCode.
        /// </summary>
        List<TelveraGorem> listGorem;
        /// <summary>
        /// Selected holders keyed by code, holding the plain name; each key has exactly one
        /// matching text line in listBoxCodeAgent.
        /// </summary>
        Dictionary<int, string> listBoxDictionaryGorem;
        MotionThirdPartySeizure1.UIMotionThirdParty ModelThirdParty;
        /// <summary>
        /// Fee after central collapsing, rewritten by each RecalculationTotalPrice call and read by
        /// InsertPdfP300.
        /// </summary>
        public float Total = 0;

        /// <summary>
        /// Maps a holder code to its central holder code; a lookup that misses returns the default
        /// pair, so a key of 0 means "no central holder".
        /// </summary>
        Dictionary<int, int> listGoremsCentral;

        private IContainer components = null;
        private Label label4;
        private DataUI.InputData.TextBoxEX txtTotal;
        private Input inputCodeGorem;
        private Button btnDelete;
        private LinkLabel linkLabelAddAgent;
        private ListBox listBoxCodeAgent;
        private Button btnAddGroup;
        private Label label5;
        private Label label1;
        private CheckBox checkBox4;
        private Label label2;
        #endregion
        public MotionThirdPartySeizure()
        {
            this.InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// This function initializes all lists in the uc.
        /// </summary>
        public void InitializeLists()
        {
            // The dictionaries are recreated, so calling this again clears the tracked selection
            // but not the list box items.
            listBoxDictionaryGorem = new Dictionary<int, string>();
            listGorem = new List<TelveraGorem>();
            TelveraRepository telveraRep = new TelveraRepository();
            listGorem = telveraRep.GetTelveraHozalpGoremSeizure();
            // The designer sets a textbox type, so the combobox type must be set before its items
            // are filled.
            inputCodeGorem.InputType = Input.InputTypes.Combobox;
            inputCodeGorem.FillKeyValueItems(GetDictionaryItemAndGorem(listGorem));
            ModelThirdParty = new MotionThirdPartySeizure1.UIMotionThirdParty();
            this.txtTotal.Text = "0 ש\"ח";
            this.listGoremsCentral = NetHozlapCommon.Data.SysTable.SeizureHolderCentral.seizureHolderCentral;
        }

        #endregion

        #region Events

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The neighbour index is taken before removal. Removing item 3 then selects item 2,
            // and removing item 0 selects the new first item if one remains. With no selection the
            // value is -2, so neither branch below runs.
            int indexBeforeSelect = listBoxCodeAgent.SelectedIndex - 1;
            if (listBoxCodeAgent.SelectedIndex != -1)
            {
                // The holder code is read from the start of the selected list box text, which
                // always begins with the code followed by spaces.
                string selectedText = listBoxCodeAgent.SelectedItem.ToString();
                listBoxDictionaryGorem.Remove(int.Parse(selectedText.Substring(0, selectedText.IndexOf(' '))));
                listBoxCodeAgent.Items.RemoveAt(listBoxCodeAgent.SelectedIndex);
            }
            if (indexBeforeSelect > -1)
            {
                listBoxCodeAgent.SelectedIndex = indexBeforeSelect;
            }
            if (indexBeforeSelect == -1 && listBoxCodeAgent.Items.Count != 0)
            {
                listBoxCodeAgent.SelectedIndex = 0;
            }
            RecalculationTotalPrice();
        }

        private void linkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppendGorem(true);
        }

        /// <summary>
        /// With IsByEventArgs false a duplicate is skipped silently, which lets validation add a
        /// pending selection without a message box. The combobox is cleared in every case.
        /// </summary>
        private void AppendGorem(bool IsByEventArgs)
        {
            if (!this.ExistItem(IsByEventArgs))
            {
                if (inputCodeGorem.SelectedKeyValueItem.Value != null)
                {
                    KeyValuePair<int, string> item = inputCodeGorem.SelectedKeyValueItem;
                    FilterGoremCentral(item.Key);
                }
            }

            this.RecalculationTotalPrice();
            inputCodeGorem.SelectedKeyValueItem = new KeyValuePair<int, string>();
            inputCodeGorem.Text = null;
        }

        /// <summary>
        /// Duplicate codes are ignored. The code is padded to four digits, so 7 shows as "0007
        /// name", the same prefix btnDelete_Click parses back.
        /// </summary>
        private void AppendGorem(int goremCodeId, string goremName, bool calculateTotals = true)
        {
            if (listBoxDictionaryGorem.ContainsKey(goremCodeId))
            { return; }
            listBoxDictionaryGorem.Add(goremCodeId, goremName);
            listBoxCodeAgent.Items.Add(goremCodeId.ToString("0000") + new string(' ', 4) + goremName);
            if (calculateTotals)
            { this.RecalculationTotalPrice(); }
        }

        /// <summary>
        /// Each holder of the group passes through the same central filtering as a single pick, and
        /// the total is recomputed once at the end rather than per holder.
        /// </summary>
        private void AppendGoremListByGroupId(int groupCodeId)
        {
            TelveraRepository telveraRep = new TelveraRepository();
            var listGoremsThatStillExist = telveraRep.GetTelveraHozalpGoremSeizureGroup(groupCodeId);
            foreach (TelveraGorem item in listGoremsThatStillExist)
            {
                FilterGoremCentral(item.BankCode);
            }

            this.RecalculationTotalPrice();
        }

        /// <summary>
        /// Fill a list of offices
        /// </summary>
        private Dictionary<int, string> GetDictionaryItemAndGorem(List<TelveraGorem> list)
        {
            // Dictionary.Add throws if the table holds the same BankCode twice. Display text for
            // code 42 is "0042    name".
            Dictionary<int, string> listGorem = new Dictionary<int, string>();
            foreach (TelveraGorem item in list)
            {
                listGorem.Add(item.BankCode, item.BankCode.ToString().PadLeft(4, '0') + new string(' ', 4) + item.BankName);
            }
            return listGorem;
        }

        /// <summary>
        /// Adds one holder to both the dictionary and the list box. A holder without a central
        /// mapping is added plainly unless already listed. A mapped holder not yet listed is added
        /// only if its central holder is in listGorem, with the central code and name appended to
        /// the line. The dictionary still stores the holder's own code and name.
        /// </summary>
        private void FilterGoremCentral(int goremID)
        {
            TelveraGorem telveraGorem = listGorem.FirstOrDefault(m => m.BankCode == goremID);// TelveraGorem by id in DB
            KeyValuePair<int, int> goremCentral = listGoremsCentral.FirstOrDefault(m => m.Key == goremID);
            if (goremCentral.Key == 0 && !listBoxDictionaryGorem.ContainsKey(telveraGorem.BankCode))
            {
                listBoxDictionaryGorem.Add(telveraGorem.BankCode, telveraGorem.BankName);
                listBoxCodeAgent.Items.Add(telveraGorem.BankCode.ToString("0000") + new string(' ', 4) + telveraGorem.BankName);
            }
            else if (listBoxDictionaryGorem.FirstOrDefault(m=>m.Key == goremCentral.Key).Key == 0)
            {
                TelveraGorem item = listGorem.FirstOrDefault(m => m.BankCode == goremCentral.Value);
                if (item != null)
                {
                    listBoxDictionaryGorem.Add(telveraGorem.BankCode, telveraGorem.BankName);
                    listBoxCodeAgent.Items.Add(telveraGorem.BankCode.ToString("0000") + new string(' ', 4) + telveraGorem.BankName + " - יישלח לגורם מרכז - " + item.BankCode.ToString("0000") + new string(' ', 4) + item.BankName);
                }
            }
            
        }

        #endregion

        #region private methods

        /// <summary>
        /// Each listed holder counts once, unless a central mapping matches it as either the mapped
        /// holder or the central holder; all such holders share one entry per central code. Holders
        /// A and B mapped to C plus an unmapped D give a pre-filter fee of 3*8=24 and a Total of
        /// 2*8=16.
        /// </summary>
        private void RecalculationTotalPrice()
        {

            List<int> listGoremCode = new List<int>();
            Total = 0;
            foreach (var item in listBoxDictionaryGorem)
            {
                KeyValuePair<int, int> goremCentral = listGoremsCentral.FirstOrDefault(m => m.Key == item.Key || m.Value == item.Key);
                if (goremCentral.Key != 0)
                {
                    if (!listGoremCode.Contains(goremCentral.Value))
                    { listGoremCode.Add(goremCentral.Value); }
                }
                else
                {
                    listGoremCode.Add(item.Key);
                }
            }
            int totalPreFilter = listBoxDictionaryGorem.Count * 8;
            Total = listGoremCode.Count * 8;

            // The two explanatory labels show only when collapsing lowered the fee; otherwise they
            // are emptied.
            if (totalPreFilter > Total)
            {
                this.label5.Text = "סה\"כ אגרה בגין הגורמים שנבחרו " + totalPreFilter.ToString() + " ש\"ח  ";
                this.label1.Text = "לאחר טיוב לגורם המרכז, סכום האגרה לתשלום " + Total.ToString() + " ש\"ח  ";
            }
            else
            {
                this.label5.Text = "";
                this.label1.Text = "";
            }

            this.txtTotal.Text = Total.ToString() + " ש\"ח  ";
        }

        private bool ExistItem(bool forceMsgBoxOnExist)
        {
            // With nothing chosen the selected item is the default pair, so the check is made
            // against key 0.
            bool exist = listBoxDictionaryGorem.ContainsKey(inputCodeGorem.SelectedKeyValueItem.Key);
            if (exist)
            {
                if (forceMsgBoxOnExist)
                {
                    string message = "הגורם " + inputCodeGorem.Text + " כבר קיים ברשימה.";
                    string title = "Error Detected in Input";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, title, buttons);
                }
            }
            return exist;
        }

        /// <summary>
        /// Gives 8 when any loaded row with this code has FreeFlag above 0, and 0 when the code is
        /// missing or every matching row has no flag.
        /// </summary>
        private float GetPrice(int codeGorem)
        {
            foreach (TelveraGorem item in listGorem)
            {
                if (item.BankCode == codeGorem && item.FreeFlag > 0)
                {
                    return 8;
                }
            }
            return 0;
        }

        public string GetNameGorem()
        {
            // Only the first entry is read, and an empty list gives an empty string. The name is
            // returned as stored.
            foreach (KeyValuePair<int, string> item in listBoxDictionaryGorem)
            {
                int indexOfWhiteSpaceCodeValue = item.Value.IndexOf(' ');
                if (indexOfWhiteSpaceCodeValue != -1)
                { return item.Value; }
                else
                { return item.Value; }
            }
            return "";
        }

        public string GetCodeGorem()
        {
            // Only the first entry is read, and its code comes back unpadded, so 7 returns "7". An
            // empty list gives an empty string.
            foreach (KeyValuePair<int, string> item in listBoxDictionaryGorem)
            {
                int key = item.Key;

                return key.ToString();
            }
            return "";
        }

        public string ValidateMotionThirdPartySeizure()
        {
            string errorMessage = string.Empty;
            // The pending combobox choice is added first, so a holder picked but not yet confirmed
            // counts toward the check. An empty return value means the input is valid.
            this.AppendGorem(false);
            if (listBoxDictionaryGorem.Count == 0)
            {
                errorMessage += string.Format("לא נבחר אף גורם לעיקול. חובה לבחור גורם לעיקול.\n");
            }
            return errorMessage;
        }

        public object InsertPdfP300(UIModelMotion model, MotionThirdPartySeizure1.UIMotionThirdParty modelThirdParty, bool IsSendByNetwork)
        {

            ObroRix.ViewModel.P300 result = new ObroRix.ViewModel.P300();
            // Stored here because GetXmlModel reads this field, so this call must come before it
            // for the new model to take effect.
            ModelThirdParty = modelThirdParty;
            result.DateOfMotion = DateTime.Now;
            result.CaseNum = !string.IsNullOrEmpty(model.CurrentCase.CaseHozNum) ?
                model.CurrentCase.CaseHozNum : string.Empty;
            result.UnitName = model.CurrentCase.UnitId != null ?
                NetHozlapCommon.Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(model.CurrentCase.UnitId)).Value : string.Empty;
            // The unit lookup yields null when the unit id is not in the table, so null is
            // normalised to empty.
            result.UnitName = result.UnitName ?? string.Empty;
            result.CaseNumFromUnitedCase = string.Empty;
            result.PhoneNumberCreditor = model.Creditor.PhoneNumber;
            result.PhoneNumberDebtor = model.Debtor.PhoneNumber;
            result.PhoneNumderLaw = string.Empty;
            result.EmailCreditor = model.Creditor.Email;
            result.EmailDebtor = model.Debtor.Email;
            result.EmailLaw = string.Empty;
            result.FullNameLaw = model.AttorneyPower.Name;
            result.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            result.SideNumber = model.Creditor.OrdinalNumber.ToString();
            result.IsMotion56 = true;

            result.CreditorFirstName = model.Creditor.FirstName != string.Empty ? model.Creditor.FirstName : string.Empty;
            result.CreditorLastName = model.Creditor.LastName != string.Empty ? model.Creditor.LastName : string.Empty;
            result.DebtorFirstName = model.Debtor.FirstName != string.Empty ? model.Debtor.FirstName : string.Empty;
            result.DebtorLastName = model.Debtor.LastName != string.Empty ? model.Debtor.LastName : string.Empty;
            result.DebtorNumber = model.Debtor.OrdinalNumber.ToString() != string.Empty ? model.Debtor.OrdinalNumber.ToString() : string.Empty;

            result.TotalAmount = string.IsNullOrEmpty(modelThirdParty.Total) ? "" : "הנכסים לעיקול בסך : " + modelThirdParty.Total;
            result.Finance = modelThirdParty.IsFinance;
            result.AllAssets = modelThirdParty.IsAllAssets;
            result.IsTaxOther = string.IsNullOrEmpty(modelThirdParty.OtherProperty) ? false : true;
            result.OtherProperty = modelThirdParty.OtherProperty;
            result.IsVoucher = false;
            result.Agents = GetListCodeAgents();
            // The attorney name is split at its first space. "A B" gives "A" as the first name and
            // " B", with the leading space kept, as the last name. A name without a space fills
            // both fields whole.
            result.AgentsFirstName = model.AttorneyPower.Name.IndexOf(' ') != -1 ?
                model.AttorneyPower.Name.Substring(0, model.AttorneyPower.Name.IndexOf(' ')) : model.AttorneyPower.Name;
            result.AgentsLastName = model.AttorneyPower.Name.IndexOf(' ') != -1 ?
                model.AttorneyPower.Name.Substring(model.AttorneyPower.Name.IndexOf(' ')) : model.AttorneyPower.Name;
            result.NumberLicenseAdvocate = Helper.nzInt(model.AttorneyPower.LicenseNumber).ToString();
            // Bank details and the direct-debit flag are set only when bank and branch ids are
            // positive and the account number has more than one character.
            if (Helper.nzInt(model.AttorneyPower.BankId) > 0 &&
                Helper.nzInt(model.AttorneyPower.BankBranchId) > 0 &&
                model.AttorneyPower.BankAccountNum.Length > 1)
            {
                result.BankId = model.AttorneyPower.BankId.ToString();
                result.BankBranchId = Helper.nzInt(model.AttorneyPower.BankBranchId).ToString();
                result.AccountNumber = model.AttorneyPower.BankAccountNum;
                result.IsDirectDebitAuthorization = true;
            }
            if (IsSendByNetwork)
            {
                result.Quentity = "כמות";
                result.Total = "מחיר";
                // The quantity counts every listed holder before collapsing, while the price is
                // the collapsed Total; a Total of 16 prints as "16.00".
                result.QuentityItem = listBoxDictionaryGorem.Count().ToString();
                result.TotalItem = this.Total.ToString("#0.00");
            }
            result.FullNameLaw = model.AttorneyPower.Name;
            result.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return result;
        }

        private List<P300.CodeAgents> GetListCodeAgents()
        {
            // One entry per listed holder, with no central collapsing.
            List<P300.CodeAgents> result = new List<P300.CodeAgents>();
            foreach (var item in listBoxDictionaryGorem)
            {
                result.Add(new P300.CodeAgents()
                {
                    AgentsID = item.Key,
                    Agents = true
                });
            }
            return result;
        }

        public List<string> GetXmlModel(BaseOpenMotion obj, int ActID, ref TelveraRepository repTelvera)
        {
            // The same obj is reused for each target, and its seizure block and motion data are
            // overwritten before each serialization, so each string captures one holder. Each pass
            // also calls InsertActMotionID, so the repository is written once per target holder.
            List<string> result = new List<string>();
            foreach (int goremID in GetFilterListGorems().Distinct().ToList())
            {
                WaitScreenMaker.SetSmallCaption("מכין בקשה לגורם " + goremID);
                obj.Message.MotionThirdPartySeizure = new BaseMotionThirdPartySeizure()
                {
                    HolderCasePartyID = goremID.ToString(),
                    SeizureEffectID = ModelThirdParty.IsAllAssets ? 1 : 2,
                    AssetTypeID = ModelThirdParty.OtherPropertyID,
                    AssetDesc = ModelThirdParty.OtherProperty,
                    IsHandDelivery = "0"
                };
                obj.Message.Type = "MotionThirdPartySeizure";
                obj.Message.MotionData.IdentificationFromSystem = Helper.SoftwareCompanyIndex+"_"+repTelvera.InsertActMotionID(ActID, goremID);
                obj.Message.MotionData.IsIntegratedMotion = checkBox4.Checked ? 1 : 0;
                result.Add(Helper.Serialze(obj));
            }

            return result;
        }

        /// <summary>
        /// Mapped holders are replaced by their central code, added once. Unlike
        /// RecalculationTotalPrice this matches only on the mapped side, so a listed central holder
        /// is added again as itself. GetXmlModel's Distinct removes that repeat.
        /// </summary>
        public List<int> GetFilterListGorems()
        {
            List<int> returnList = new List<int>();
            foreach (var item in listBoxDictionaryGorem)
            {
                KeyValuePair<int, int> goremCentral = listGoremsCentral.FirstOrDefault(m => m.Key == item.Key);
                if (goremCentral.Key != 0)
                {
                    if (!returnList.Contains(goremCentral.Value))
                    { returnList.Add(goremCentral.Value); }
                }
                else
                {
                    returnList.Add(item.Key);
                }
            }
            return returnList;
        }
        #endregion

        private void inputCodeGorem_EventKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key, which adds the current choice like the link does.
            if (e.KeyChar == 13)
            { AppendGorem(true); }
        }

        private void inputCodeGorem_Load(object sender, EventArgs e)
        {

        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // Each menu item loads one group id: 2, 3 and 4 for the named groups, 0 for all
            // holders. The "-" item is a separator.
            ContextMenu cm = new ContextMenu(new MenuItem[] {
                                                        new MenuItem("כל הבנקים", new System.EventHandler(this.MenuItemClick_GoremBanks)),
                                                        new MenuItem("כל חברות האשראי", new System.EventHandler(this.MenuItemClick_GoremCredit)),
                                                        new MenuItem("כל חברות הביטוח", new System.EventHandler(this.MenuItemClick_GoremInsure)),
                                                        new MenuItem("-"),
                                                        new MenuItem("כל הגורמים", new System.EventHandler(this.MenuItemClick_GoremAll))});
            cm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // The menu opens just under the button's lower edge.
            cm.Show(this.btnAddGroup, new System.Drawing.Point(0, this.btnAddGroup.Height));
        }


        private void MenuItemClick_GoremFree(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(1);
        }

        private void MenuItemClick_GoremBanks(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(2);
        }

        private void MenuItemClick_GoremCredit(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(3);
        }

        private void MenuItemClick_GoremInsure(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(4);
        }

        private void MenuItemClick_GoremAll(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(0);
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // The note label is shown only while the combined-motion box is checked, and
            // GetXmlModel sends the same flag as IsIntegratedMotion.
            if (checkBox4.Checked)
            {
                this.label2.Visible = true;
            }
            else
            {
                this.label2.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposing from code releases the designer component container; the base call
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The selected combobox item is restored from the resource file, and the
        /// input starts as a textbox until InitializeLists switches it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionThirdPartySeizure));
            this.label4 = new System.Windows.Forms.Label();
            this.txtTotal = new DataUI.InputData.TextBoxEX();
            this.inputCodeGorem = new Input();
            this.btnDelete = new System.Windows.Forms.Button();
            this.linkLabelAddAgent = new System.Windows.Forms.LinkLabel();
            this.listBoxCodeAgent = new System.Windows.Forms.ListBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(134, 281);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(50, 19);
            this.label4.TabIndex = 15;
            this.label4.Text = "מחיר:";
            this.label4.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.txtTotal.Location = new System.Drawing.Point(51, 280);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(77, 20);
            this.txtTotal.TabIndex = 14;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTotal.WaterMarkText = "";
            // 
            // inputCodeGorem
            // 
            this.inputCodeGorem.BackColor = System.Drawing.Color.Transparent;
            this.inputCodeGorem.BorderVisible = true;
            this.inputCodeGorem.Caption = "בחר גורם לעיקול";
            this.inputCodeGorem.CaptionLength = 14;
            this.inputCodeGorem.DataField = null;
            this.inputCodeGorem.FilePathFilter = null;
            this.inputCodeGorem.FilePathMultiselect = false;
            this.inputCodeGorem.FilePathTitle = "";
            this.inputCodeGorem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputCodeGorem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputCodeGorem.InputType = Input.InputTypes.Textbox;
            this.inputCodeGorem.Location = new System.Drawing.Point(195, 43);
            this.inputCodeGorem.Margin = new System.Windows.Forms.Padding(4);
            this.inputCodeGorem.Name = "inputCodeGorem";
            this.inputCodeGorem.ReadOnly = false;
            this.inputCodeGorem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputCodeGorem.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputCodeGorem.SelectedKeyValueItem")));
            this.inputCodeGorem.ShowToolTipIcon = false;
            this.inputCodeGorem.Size = new System.Drawing.Size(578, 30);
            this.inputCodeGorem.TabIndex = 0;
            this.inputCodeGorem.TextLength = 38;
            this.inputCodeGorem.ToolTipText = null;
            this.inputCodeGorem.Value = "";
            this.inputCodeGorem.WaterMarkText = "";
            this.inputCodeGorem.EventKeyPress += new Input.InputKeyPressEventHandler(this.inputCodeGorem_EventKeyPress);
            this.inputCodeGorem.Load += new System.EventHandler(this.inputCodeGorem_Load);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnDelete.Location = new System.Drawing.Point(582, 279);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(182, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "הסר גורם לעיקול";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // linkLabelAddAgent
            // 
            this.linkLabelAddAgent.AutoSize = true;
            this.linkLabelAddAgent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabelAddAgent.Location = new System.Drawing.Point(48, 57);
            this.linkLabelAddAgent.Name = "linkLabelAddAgent";
            this.linkLabelAddAgent.Size = new System.Drawing.Size(103, 16);
            this.linkLabelAddAgent.TabIndex = 1;
            this.linkLabelAddAgent.TabStop = true;
            this.linkLabelAddAgent.Text = "הוסף גורם נוסף";
            this.linkLabelAddAgent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
            // 
            // listBoxCodeAgent
            // 
            this.listBoxCodeAgent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxCodeAgent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBoxCodeAgent.FormattingEnabled = true;
            this.listBoxCodeAgent.ItemHeight = 19;
            this.listBoxCodeAgent.Location = new System.Drawing.Point(51, 80);
            this.listBoxCodeAgent.Name = "listBoxCodeAgent";
            this.listBoxCodeAgent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listBoxCodeAgent.ScrollAlwaysVisible = true;
            this.listBoxCodeAgent.Size = new System.Drawing.Size(713, 194);
            this.listBoxCodeAgent.TabIndex = 11;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnAddGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.btnAddGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnAddGroup.Location = new System.Drawing.Point(380, 279);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(182, 30);
            this.btnAddGroup.TabIndex = 3;
            this.btnAddGroup.Text = "הוסף קבוצת גורמים";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(51, 351);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(713, 27);
            this.label5.TabIndex = 16;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(51, 378);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(713, 27);
            this.label1.TabIndex = 17;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox4.Location = new System.Drawing.Point(416, 316);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox4.Size = new System.Drawing.Size(347, 23);
            this.checkBox4.TabIndex = 48;
            this.checkBox4.Text = "בקשה משולבת (עיקול ומימוש בבקשה אחד) ";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(81, 322);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(329, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "* יש להגיש את כלל המסמכים הנדרשים להגשת שתי הבקשות.";
            this.label2.Visible = false;
            // 
            // MotionThirdPartySeizure
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.inputCodeGorem);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.linkLabelAddAgent);
            this.Controls.Add(this.listBoxCodeAgent);
            this.Name = "MotionThirdPartySeizure";
            this.Size = new System.Drawing.Size(830, 418);
            this.Tag = "MotionThirdPartySeizure_ExistEntity";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
