/*
 * Lets the user edit a creditor's or debtor's name and address, then turns the entries into either
 * a PDF model or a serialized change-of-details message. SetSelectDebtorCreditor fills the two
 * party combos and loads one party into the text inputs through SetInfoChanged. SetInfoChanged
 * stores that party in SelectParty as the baseline and reloads ListCity so the city combo can be
 * matched. GetXmlChangeFactorDetailsNotRep compares every input against SelectParty, so a party
 * must be loaded before it is called. The radio buttons and the party combos reload the inputs
 * whenever the chosen side or party changes.
 */
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using ObroRix.ViewModel;

    using NetHozlapCommon.Data;
    using NetHozlapCommon.Model.OpenMotion;
    using NetHozlapCommon.Shared;

    using TelveraCaseParty = NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty;
    using TelveraCity = NetHozlapCommon.Data.TelveraRepository.TelveraCity;

    #endregion

    public class MotionChangeFactorDetailsNotRep : UserControl
    {
        #region Fields

        /// <summary>
        /// Cities from the most recent repository read, replaced on every call to
        /// GetDictionaryCities; SetInfoChanged searches it by Id or by exact Name.
        /// </summary>
        private List<TelveraCity> ListCity;

        /// <summary>
        /// Party loaded when radioButton2 is checked; it starts as the first debtor, or an empty
        /// party for an empty array, and is replaced when the debtor combo selection changes.
        /// </summary>
        private TelveraCaseParty Debtor;

        /// <summary>
        /// Party loaded when radioButton1 is checked; it is set the same way as Debtor, from the
        /// creditor array and combo.
        /// </summary>
        private TelveraCaseParty Creditor;

        /// <summary>
        /// Baseline for change detection: each field is sent as changed only when its input differs
        /// from this party's stored value.
        /// </summary>
        private TelveraCaseParty SelectParty;

        /// <summary>
        /// Arrays as passed to SetSelectDebtorCreditor; the combo handlers look parties up in them
        /// by OrdinalNumber, the key used in the combos.
        /// </summary>
        private TelveraCaseParty[] ListCreditor;

        private TelveraCaseParty[] ListDebtor;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MotionChangeFactorDetailsNotRep" /> class.
        /// </summary>
        public MotionChangeFactorDetailsNotRep()
        {
            // InitializeComponent sets radioButton1.Checked before attaching its CheckedChanged
            // handler, so no party is loaded during construction and the creditor side starts
            // selected.
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The initialize lists.
        /// </summary>
        public void InitializeLists()
        {
            // The repository is disposed once the cities are read; afterwards input4 is a combo
            // keyed by city Id with the city name as display text.
            using (var t = new TelveraRepository())
            {
                this.input4.InputType = Input.InputTypes.Combo;
                this.input4.FillKeyValueItems(this.GetDictionaryCities(t.GetTelveraHozalpCities()));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Besides building the Id-to-name map, this stores the list in ListCity, which
        /// SetInfoChanged relies on; Dictionary.Add throws ArgumentException if two cities share an
        /// Id.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {
            this.ListCity = listCity;
            var result = new Dictionary<int, string>();
            foreach (var i in this.ListCity)
            {
                result.Add(i.Id, i.Name);
            }

            return result;
        }

        /// <summary>
        /// The insert pdf.
        /// </summary>
        /// <param name="baseModel">
        /// The base model.
        /// </param>
        /// <param name="AttorneyPowerName">
        /// The attorney power name.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        public object InsertPdfP219_307(BaseMotion baseModel, string AttorneyPowerName)
        {
            // The nested Arguments initializer sets properties on the object the new P219 already
            // holds rather than creating one. The city is sent as the selected combo item's name
            // (Value), not its Id, and no zip code or party side is included.
            var model = new P219
                            {
                                Header = baseModel.Header,
                                Asker = baseModel.Asker,
                                Predicate = baseModel.Predicate,
                                IsMotion307 = true,
                                Motion100 = new P219.Motion100Node
                                                {
                                                    FirstName = this.input1.Text,
                                                    LastName = this.input2.Text,
                                                    Address = this.input3.Text,
                                                    City = this.input4.SelectedKeyValueItem.Value
                                                },
                                Arguments = { Arguments = this.input6.Text, Signature = AttorneyPowerName }
                            };
            return model;
        }

        public object InsertPdfP411_307_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Motion307 and Arguments use nested initializers, so they fill objects P411 already
            // holds. Both radio flags are copied, so exactly one is normally true. DateCreated is
            // the current local time formatted as two-digit day, two-digit month and four-digit
            // year.
            var model = new P411
                            {
                                Header = baseModel.Header,
                                Asker = baseModel.Asker,
                                Predicate = baseModel.Predicate,
                                IsMotion307 = true,
                                Motion307 =
                                    {
                                        IsCreditor = this.radioButton1.Checked,
                                        IsDebtor = this.radioButton2.Checked,
                                        FirstName = this.input1.Text,
                                        LastName = this.input2.Text,
                                        Address = this.input3.Text,
                                        City = this.input4.SelectedKeyValueItem.Value,
                                        ZipCode = this.input5.Text,
                                    },
                                Arguments =
                                    {
                                        Arguments = this.input6.Text,
                                        FullName = AttorneyPowerName,
                                        DateCreated = DateTime.Now.ToString("dd/MM/yyyy")
                                    }
                            };
            return model;
        }
        /// <summary>
        /// The get xml change factor details.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public List<string> GetXmlChangeFactorDetailsNotRep(BaseOpenMotion obj)
        {
            // The list always holds exactly one serialized string.
            var result = new List<string>();

            // New nodes are created on every call, so values from an earlier call on the same
            // message are overwritten rather than merged.
            obj.Message.MotionChangeFactorDetailsNotRep = new BaseMotionChangeFactorDetailsNotRep();

            obj.Message.MotionChangeFactorDetailsNotRep.IdentificationData =
                new BaseMotionChangeFactorDetailsNotRep.IdentificationDataNode();

            // Each field is compared with SelectParty by ordinal string equality. Stored "abc"
            // with typed "abd" gives FirstName "abd" and flag "1"; typed "abc" gives "" and "0". A
            // null SelectParty throws here.
            obj.Message.MotionChangeFactorDetailsNotRep.IdentificationData.FirstName =
                this.SelectParty.FirstName != this.input1.Text ? this.input1.Text : "";
            obj.Message.MotionChangeFactorDetailsNotRep.IdentificationData.IsFirstNameChanged =
                this.SelectParty.FirstName != this.input1.Text ? "1" : "0";

            obj.Message.MotionChangeFactorDetailsNotRep.IdentificationData.LastName =
                this.SelectParty.LastName != this.input2.Text ? this.input2.Text : "";
            obj.Message.MotionChangeFactorDetailsNotRep.IdentificationData.IsLastNameChanged =
                this.SelectParty.LastName != this.input2.Text ? "1" : "0";

            obj.Message.MotionChangeFactorDetailsNotRep.AddressData =
                new BaseMotionChangeFactorDetailsNotRep.AddressDataNode();

            // Street and building follow the same rule against the party's Address.
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.StreetAndBuilding =
                this.SelectParty.Address != this.input3.Text ? this.input3.Text : "";
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsStreetAndBuildingChanged =
                this.SelectParty.Address != this.input3.Text ? "1" : "0";

            // Compared by city name, but the city Id (the combo key) is what gets sent. With no city
            // selected (a stored name the list does not hold), the city is unchanged.
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.CityID =
                this.input4.SelectedKeyValueItem.Key != 0 && this.SelectParty.City != this.input4.SelectedKeyValueItem.Value
                    ? this.input4.SelectedKeyValueItem.Key.ToString()
                    : "";
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsCityChanged =
                this.input4.SelectedKeyValueItem.Key != 0 && this.SelectParty.City != this.input4.SelectedKeyValueItem.Value ? "1" : "0";

            // Zip code follows the same rule; it may have been filled by the zip lookup link.
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.ZipCode =
                this.SelectParty.ZipCode != this.input5.Text ? this.input5.Text : "";
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsZipCodeChanged =
                this.SelectParty.ZipCode != this.input5.Text ? "1" : "0";

            // The territory checkbox has no stored baseline. When checked it always sends "1" and
            // "1"; when unchecked it sends "" and "0". SetInfoChanged clears it on every party
            // load.
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsTerritories = this.checkBox1.Checked ? "1" : "";

            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsIsTerrritoriesChanged =
                this.checkBox1.Checked ? "1" : "0";
            // The address description is also compared with nothing stored, so any non-empty text
            // counts as changed.
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.AddressDesc =
                string.IsNullOrEmpty(this.input7.Text) ? "" : this.input7.Text;
            obj.Message.MotionChangeFactorDetailsNotRep.AddressData.IsAddressDescChanged =
                string.IsNullOrEmpty(this.input7.Text) ? "0" : "1";
            // This control has no bank inputs, so the credit account node is always sent empty
            // with every changed flag "0".
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData =
                new BaseMotionChangeFactorDetailsNotRep.CreditAccountDataNode();
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.AccountNumber = "";
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.BankBranchID = "";
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.BankID = "";
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.IsAccountNumberChanged = "0";
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.IsBankBranchIDChanged = "0";
            obj.Message.MotionChangeFactorDetailsNotRep.CreditAccountData.IsBankIDChanged = "0";

            // Type is set before serializing so that it is part of the serialized message.
            obj.Message.Type = "MotionChangeFactorDetailsNotRep";
            result.Add(Helper.Serialze(obj));

            return result;
        }

        /// <summary>
        /// The set selected debtor creditor.
        /// </summary>
        public void SetSelectDebtorCreditor(TelveraCaseParty[] creditor, TelveraCaseParty[] debtor)
        {
            // The arrays must be stored before SetCreditorDebtorToInput, which reads them.
            ListCreditor = creditor;
            ListDebtor = debtor;
            SetCreditorDebtorToInput();

            // An empty array yields an empty party, so later SetInfoChanged calls get a non-null
            // party; a null array makes FirstOrDefault throw.
            Creditor = creditor.FirstOrDefault() ?? new TelveraCaseParty();
            Debtor = debtor.FirstOrDefault() ?? new TelveraCaseParty();

            // Only the side currently checked is loaded into the inputs; the other side loads when
            // its radio button is chosen.
            if (this.radioButton1.Checked)
            {
                this.SetInfoChanged(Creditor);
            }
            else if (this.radioButton2.Checked)
            {
                this.SetInfoChanged(Debtor);
            }
        }

        /// <summary>
        /// The set creditor debtor to input.
        /// </summary>
        private void SetCreditorDebtorToInput()
        {
            // Each combo is filled first, then its text, value and selected item are set to the
            // array's first party, so the selection matches Creditor and Debtor.
            this.inputCreditor1.InputType = Input.InputTypes.Combo;
            var dictCreditor = GetDictionaryIDAndParties(ListCreditor);
            this.inputCreditor1.FillKeyValueItems(dictCreditor);

            this.inputDebtor2.InputType = Input.InputTypes.Combo;
            var dictDebtor = GetDictionaryIDAndParties(ListDebtor);
            this.inputDebtor2.FillKeyValueItems(dictDebtor);

            // For a first creditor with OrdinalNumber 3 named "A B", Text becomes "A B", Value "3"
            // and the selected item (3, "A B"); an empty array gives "", "" and key 0.
            inputCreditor1.Text = ListCreditor.Count() == 0 ? "" : ListCreditor.First().FirstName + " " + ListCreditor.First().LastName;
            inputCreditor1.Value = ListCreditor.Count() == 0 ? "" : ListCreditor.First().OrdinalNumber.ToString();

            inputDebtor2.Text = ListDebtor.Count() == 0 ? "" : ListDebtor.First().FirstName + " " + ListDebtor.First().LastName;
            inputDebtor2.Value = ListDebtor.Count() == 0 ? "" : ListDebtor.First().OrdinalNumber.ToString();

            this.inputCreditor1.SelectedKeyValueItem =
                new KeyValuePair<int, string>(ListCreditor.Count() == 0 ? 0 : ListCreditor.First().OrdinalNumber, inputCreditor1.Text);
            this.inputDebtor2.SelectedKeyValueItem = new KeyValuePair<int, string>(
                ListDebtor.Count() == 0 ? 0 : ListDebtor.First().OrdinalNumber,
                inputDebtor2.Text);
        }

        /// <summary>
        /// Keys are OrdinalNumber and text is "First Last"; on a duplicate OrdinalNumber only the
        /// first party is kept.
        /// </summary>
        private Dictionary<int, string> GetDictionaryIDAndParties(TelveraCaseParty[] list)
        {
            var result = new Dictionary<int, string>();

            foreach (var t in list)
            {
                if (!result.ContainsKey(t.OrdinalNumber))
                {
                    result.Add(t.OrdinalNumber, string.Format("{0} {1}", t.FirstName, t.LastName));
                }
            }

            return result;
        }

        /// <summary>
        /// The set info changed.
        /// </summary>
        /// <param name="party">
        /// The party.
        /// </param>
        private void SetInfoChanged(TelveraCaseParty party)
        {
            // SelectParty is set first so that later change detection compares against this party;
            // the cities are re-read to refresh ListCity, and the returned dictionary is
            // discarded.
            this.SelectParty = party;
            using (var t = new TelveraRepository())
            {
                this.GetDictionaryCities(t.GetTelveraHozalpCities());
            }

            // Text inputs are overwritten with the stored values, so edits made for the previous
            // party are lost.
            this.checkBox1.Checked = false;
            this.input1.Text = party.FirstName;
            this.input2.Text = party.LastName;
            this.input3.Text = party.Address;
            this.input4.Text = party.City;
            this.input5.Text = party.ZipCode;

            // The city is resolved in order: by CityID when it is non-zero and found in ListCity;
            // otherwise by the special-cased name below; otherwise by exact name match.
            if (party.CityID != 0)
            {
                var cityById = this.ListCity.FirstOrDefault(m => m.Id == party.CityID);
                if (cityById != null)
                    this.input4.SelectedKeyValueItem = new KeyValuePair<int, string>(
                        cityById.Id,
                        cityById.Name);
            }
            else if (party.City == "ראשון לציו")
            {
                // This name is mapped to the list entry with Id 8300, and the shown text is
                // replaced with a fixed spelling.
                this.input4.SelectedKeyValueItem = new KeyValuePair<int, string>(
                    8300,
                    this.ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                this.input4.Text = "ראשון לציון";
            }
            else
            {
                // When no city name matches, FirstOrDefault returns null and reading Id throws;
                // the catch leaves input4's previous selection unchanged.
                try
                {
                    this.input4.SelectedKeyValueItem = new KeyValuePair<int, string>(
                        this.ListCity.FirstOrDefault(m => m.Name == party.City).Id,
                        this.ListCity.FirstOrDefault(m => m.Name == party.City).Name);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Looks up a zip code from the city text and street text; a null or empty result clears
        /// the zip field.
        /// </summary>
        private void linkLabel1_Click_1(object sender, EventArgs e)
        {
            using (var t = new TelveraRepository())
            {
                var zipCode = t.GetTelveraCalculationZipCode(this.input4.Text, this.input3.Text);
                this.input5.Text = string.IsNullOrEmpty(zipCode) ? "" : zipCode;
            }
        }

        /// <summary>
        /// The radio button 1_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this button is checked and when it is cleared, so
            // this runs on either change.
            this.inputCreditor1.Visible = true;
            this.inputDebtor2.Visible = false;

            this.SetInfoChanged(Creditor);
        }

        /// <summary>
        /// The radio button 2_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the creditor handler but for the debtor side; this is also reached when
            // radioButton2 is cleared.
            this.inputCreditor1.Visible = false;
            this.inputDebtor2.Visible = true;
            this.SetInfoChanged(Debtor);
        }

        /// <summary>
        /// The get creditor debtor.
        /// </summary>
        /// <param name="isCreditor">
        /// The is creditor.
        /// </param>
        /// <returns>
        /// </returns>
        public KeyValuePair<int, string> GetCreditorDebtor(bool isCreditor)
        {
            // Returns the selected combo item (OrdinalNumber, "First Last") for the requested
            // side, regardless of which radio button is checked.
            if (isCreditor)
            {
                return this.inputCreditor1.SelectedKeyValueItem;
            }

            return this.inputDebtor2.SelectedKeyValueItem;
        }

        private void inputDebtor2_EventListChange(object sender, ListChangedEventArgs e)
        {
            // The combo key is the party's OrdinalNumber. With duplicates, the first array entry
            // wins, which matches the entry GetDictionaryIDAndParties kept.
            Debtor = ListDebtor.FirstOrDefault(m => m.OrdinalNumber == inputDebtor2.SelectedKeyValueItem.Key);
            SetInfoChanged(Debtor);
        }

        private void inputCreditor1_EventListChange(object sender, ListChangedEventArgs e)
        {
            // Same lookup for the creditor side, then the creditor's details are loaded.
            Creditor = ListCreditor.FirstOrDefault(m => m.OrdinalNumber == inputCreditor1.SelectedKeyValueItem.Key);
            SetInfoChanged(Creditor);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Standard designer disposal: releases components when disposing, then defers to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. radioButton1 starts checked and inputDebtor2
        /// starts hidden, matching the creditor-first default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionChangeFactorDetailsNotRep));
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.input5 = new Input();
            this.input4 = new Input();
            this.input3 = new Input();
            this.input2 = new Input();
            this.input1 = new Input();
            this.inputDebtor2 = new Input();
            this.inputCreditor1 = new Input();
            this.input7 = new Input();
            this.input6 = new Input();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabel1.Location = new System.Drawing.Point(330, 287);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel1.Size = new System.Drawing.Size(85, 19);
            this.linkLabel1.TabIndex = 30;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "אתר מיקוד";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click_1);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.Location = new System.Drawing.Point(713, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton1.Size = new System.Drawing.Size(70, 27);
            this.radioButton1.TabIndex = 32;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "זוכה";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton2.Location = new System.Drawing.Point(713, 49);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(70, 27);
            this.radioButton2.TabIndex = 33;
            this.radioButton2.Text = "חייב";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.checkBox1.Location = new System.Drawing.Point(662, 86);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(121, 23);
            this.checkBox1.TabIndex = 37;
            this.checkBox1.Text = "תושב שטחים";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // input5
            // 
            this.input5.BackColor = System.Drawing.Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "מיקוד";
            this.input5.CaptionLength = 10;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = "";
            this.input5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input5.InputType = Input.InputTypes.String;
            this.input5.Location = new System.Drawing.Point(422, 276);
            this.input5.Margin = new System.Windows.Forms.Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input5.SelectedKeyValueItem")));
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new System.Drawing.Size(361, 30);
            this.input5.TabIndex = 36;
            this.input5.TextLength = 20;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "יישוב";
            this.input4.CaptionLength = 10;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.String;
            this.input4.Location = new System.Drawing.Point(422, 238);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(361, 30);
            this.input4.TabIndex = 35;
            this.input4.TextLength = 20;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input3
            // 
            this.input3.BackColor = System.Drawing.Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "רחוב ובית";
            this.input3.CaptionLength = 10;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = "";
            this.input3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input3.InputType = Input.InputTypes.String;
            this.input3.Location = new System.Drawing.Point(422, 200);
            this.input3.Margin = new System.Windows.Forms.Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input3.SelectedKeyValueItem")));
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new System.Drawing.Size(361, 30);
            this.input3.TabIndex = 34;
            this.input3.TextLength = 20;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "שם משפחה";
            this.input2.CaptionLength = 10;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = "";
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input2.InputType = Input.InputTypes.String;
            this.input2.Location = new System.Drawing.Point(422, 162);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(361, 30);
            this.input2.TabIndex = 33;
            this.input2.TextLength = 20;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "שם פרטי";
            this.input1.CaptionLength = 10;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = "";
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input1.InputType = Input.InputTypes.String;
            this.input1.Location = new System.Drawing.Point(422, 124);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(361, 30);
            this.input1.TabIndex = 32;
            this.input1.TextLength = 20;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // inputDebtor2
            // 
            this.inputDebtor2.BackColor = System.Drawing.Color.Transparent;
            this.inputDebtor2.BorderVisible = true;
            this.inputDebtor2.Caption = "";
            this.inputDebtor2.CaptionLength = 1;
            this.inputDebtor2.DataField = null;
            this.inputDebtor2.FilePathFilter = null;
            this.inputDebtor2.FilePathMultiselect = false;
            this.inputDebtor2.FilePathTitle = null;
            this.inputDebtor2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputDebtor2.InputType = Input.InputTypes.String;
            this.inputDebtor2.Location = new System.Drawing.Point(335, 49);
            this.inputDebtor2.Margin = new System.Windows.Forms.Padding(4);
            this.inputDebtor2.Name = "inputDebtor2";
            this.inputDebtor2.ReadOnly = false;
            this.inputDebtor2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputDebtor2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputDebtor2.SelectedKeyValueItem")));
            this.inputDebtor2.ShowToolTipIcon = false;
            this.inputDebtor2.Size = new System.Drawing.Size(371, 30);
            this.inputDebtor2.TabIndex = 41;
            this.inputDebtor2.TextLength = 30;
            this.inputDebtor2.ToolTipText = null;
            this.inputDebtor2.Value = "";
            this.inputDebtor2.Visible = false;
            this.inputDebtor2.WaterMarkText = "";
            this.inputDebtor2.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.inputDebtor2_EventListChange);
            // 
            // inputCreditor1
            // 
            this.inputCreditor1.BackColor = System.Drawing.Color.Transparent;
            this.inputCreditor1.BorderVisible = true;
            this.inputCreditor1.Caption = "";
            this.inputCreditor1.CaptionLength = 1;
            this.inputCreditor1.DataField = null;
            this.inputCreditor1.FilePathFilter = null;
            this.inputCreditor1.FilePathMultiselect = false;
            this.inputCreditor1.FilePathTitle = null;
            this.inputCreditor1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.inputCreditor1.InputType = Input.InputTypes.String;
            this.inputCreditor1.Location = new System.Drawing.Point(335, 16);
            this.inputCreditor1.Margin = new System.Windows.Forms.Padding(4);
            this.inputCreditor1.Name = "inputCreditor1";
            this.inputCreditor1.ReadOnly = false;
            this.inputCreditor1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.inputCreditor1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("inputCreditor1.SelectedKeyValueItem")));
            this.inputCreditor1.ShowToolTipIcon = false;
            this.inputCreditor1.Size = new System.Drawing.Size(371, 30);
            this.inputCreditor1.TabIndex = 40;
            this.inputCreditor1.TextLength = 30;
            this.inputCreditor1.ToolTipText = null;
            this.inputCreditor1.Value = "";
            this.inputCreditor1.WaterMarkText = "";
            this.inputCreditor1.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.inputCreditor1_EventListChange);
            // 
            // input7
            // 
            this.input7.BackColor = System.Drawing.Color.Transparent;
            this.input7.BorderVisible = true;
            this.input7.Caption = "תאור כתובת";
            this.input7.CaptionLength = 10;
            this.input7.DataField = null;
            this.input7.FilePathFilter = null;
            this.input7.FilePathMultiselect = false;
            this.input7.FilePathTitle = "";
            this.input7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input7.InputType = Input.InputTypes.String;
            this.input7.Location = new System.Drawing.Point(125, 310);
            this.input7.Margin = new System.Windows.Forms.Padding(4);
            this.input7.Name = "input7";
            this.input7.ReadOnly = false;
            this.input7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input7.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input7.SelectedKeyValueItem")));
            this.input7.ShowToolTipIcon = false;
            this.input7.Size = new System.Drawing.Size(658, 30);
            this.input7.TabIndex = 37;
            this.input7.TextLength = 50;
            this.input7.ToolTipText = null;
            this.input7.Value = "";
            this.input7.WaterMarkText = "";
            // 
            // input6
            // 
            this.input6.BackColor = System.Drawing.Color.Transparent;
            this.input6.BorderVisible = true;
            this.input6.Caption = "הערות";
            this.input6.CaptionLength = 10;
            this.input6.DataField = null;
            this.input6.FilePathFilter = null;
            this.input6.FilePathMultiselect = false;
            this.input6.FilePathTitle = "";
            this.input6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input6.InputType = Input.InputTypes.String;
            this.input6.Location = new System.Drawing.Point(125, 348);
            this.input6.Margin = new System.Windows.Forms.Padding(4);
            this.input6.Name = "input6";
            this.input6.ReadOnly = false;
            this.input6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input6.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input6.SelectedKeyValueItem")));
            this.input6.ShowToolTipIcon = false;
            this.input6.Size = new System.Drawing.Size(658, 30);
            this.input6.TabIndex = 38;
            this.input6.TextLength = 50;
            this.input6.ToolTipText = null;
            this.input6.Value = "";
            this.input6.WaterMarkText = "";
            // 
            // MotionChangeFactorDetailsNotRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input6);
            this.Controls.Add(this.input7);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.inputDebtor2);
            this.Controls.Add(this.inputCreditor1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input5);
            this.Controls.Add(this.input3);
            this.Controls.Add(this.input4);
            this.Name = "MotionChangeFactorDetailsNotRep";
            this.Size = new System.Drawing.Size(817, 402);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Triggers the zip code lookup from the city and street inputs.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;

        /// <summary>
        /// Selects the creditor side; radioButton2 selects the debtor side.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;

        private System.Windows.Forms.RadioButton radioButton2;

        /// <summary>
        /// Territory flag, sent without comparison to the stored party.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// Zip code input.
        /// </summary>
        private Input input5;

        /// <summary>
        /// City input; InitializeLists turns it into a combo keyed by city Id.
        /// </summary>
        private Input input4;

        private Input input3;

        private Input input2;

        /// <summary>
        /// First name; input2 holds the last name and input3 the street and building.
        /// </summary>
        private Input input1;

        /// <summary>
        /// Debtor picker, shown only while radioButton2 is checked; inputCreditor1 is the creditor
        /// picker.
        /// </summary>
        private Input inputDebtor2;

        private Input inputCreditor1;

        /// <summary>
        /// Free-text address description; input6 holds remarks used only in the PDF models.
        /// </summary>
        private Input input7;

        private Input input6;
    }
}
