/*
 * Builds a seizure-renewal motion from the form controls, in one of two modes picked by
 * radioButton1 or radioButton2, with the holder taken from a list (radioButton3) or typed as an
 * address (radioButton6). InitializeLists must run after construction, since the list lookups in
 * the insert and XML methods read listGorem. The event handlers show, hide and clear controls so
 * that only the inputs for the current choices hold values. The same control state is then read
 * three ways: into P216 or P508 PDF models, into the message serialized by
 * GetXmlMotionRenewedSeizure, and by the two validation methods that return error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using System.Drawing;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using System.Xml.Serialization;
using System.Text;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionRenewedSeizure : UserControl
    {
        #region Properies
        /// <summary>
        /// Holder list loaded in InitializeLists; the PDF and XML methods look up the selected
        /// holder's BankName here by BankCode.
        /// </summary>
        private List<TelveraGorem> listGorem;
        /// <summary>
        /// Property types behind inputAssetType; CanSendByNetwork reads their IsByNetwork flag.
        /// </summary>
        private List<SeizurePropertyType> listPropType;
        #endregion

        public MotionRenewedSeizure()
        {
            // Only builds the controls; no lists are loaded until InitializeLists is called.
            InitializeComponent();
        }

        #region Initialize
        public void InitializeLists()
        {
            listGorem = new List<TelveraGorem>();

            TelveraRepository tim = new TelveraRepository();
            listGorem = tim.GetTelveraHozalpGoremSeizure();

            // The designer creates inputCodeGorem as a text input, so it is switched to a
            // key/value list before items are filled.
            this.inputCodeGorem.InputType = Input.InputTypes.ListKeyValue;
            this.inputCodeGorem.FillKeyValueItems(GetDictionaryItemAndGorem(listGorem));

            #region Cashe Webservice
            // Left as an empty list rather than null, so CanSendByNetwork finds no item until
            // radioButton4 loads the real property types.
            listPropType = new List<SeizurePropertyType>();
            // Set before the city list is requested below.
            wsRepositorySysTable.CurrentUserId = tim.GetLegalUserID();

            this.input4.InputType = Input.InputTypes.ListKeyValue;
            // Cities are sorted by VALUE and keyed by RowKey; ToDictionary throws if two rows
            // share a RowKey.
            this.input4.FillKeyValueItems(wsRepositorySysTable.GetCityList().OrderBy(m => m.VALUE).ToDictionary(x => x.RowKey, x => x.VALUE));
            #endregion
        }
        #endregion

        #region Insert
        //Make object for P216.pdf
        public object InsertPdfP216_55(ObroRix.ViewModel.BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            ObroRix.ViewModel.P216 P216 = new ObroRix.ViewModel.P216();
            // Header, asker and predicate are shared with the caller's base model; everything
            // after this comes from the controls.
            P216.Header = baseModel.Header; P216.Asker = baseModel.Asker; P216.Predicate = baseModel.Predicate;

            P216.IsMotion55 = true;
            P216.Motion55.IsSalary = this.radioButton1.Checked ? true : false;
            P216.Motion55.IsOther = this.radioButton2.Checked ? true : false;

            // Empty when the holder is typed by hand (radioButton6), since no list code exists
            // then.
            P216.CodeAgents = this.radioButton3.Checked ? this.inputCodeGorem.SelectedKeyValueItem.Key.ToString() : "";
            P216.NameAgent = this.radioButton3.Checked ? listGorem.FirstOrDefault(m => m.BankCode == this.inputCodeGorem.SelectedKeyValueItem.Key).BankName : this.input2.Text;

            //Checkbox other property
            if (this.radioButton2.Checked)
                P216.DescriptionProperty = this.radioButton5.Checked ? "כלל הנכסים" : this.inputAssetType.SelectedKeyValueItem.Value;

            // Only the salary mode has a monthly amount; double.Parse throws on text that is not a
            // number, and ToString drops trailing zeros, so "1500.50" becomes "1500.5".
            if (this.radioButton1.Checked)
                P216.Motion55.SumMounth = double.Parse(this.inputTotal.Text).ToString();

            // All three must hold: bank and branch above zero and an account number of at least
            // two characters; otherwise the direct-debit fields stay unset.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                P216.IsDirectDebitAuthorization = true; // pdf יופיע הצ'קבוקס עבור מסמך ה
                P216.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                P216.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                P216.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            // Keeps the name chosen above when radioButton3 is checked, else takes the typed name.
            P216.NameAgent = this.radioButton3.Checked ? P216.NameAgent : this.input2.Text;
            P216.Street = this.input3.Text;
            P216.NumberHome = this.input5.Text;
            // City comes only from a typed address; with a listed holder it is empty.
            P216.City = this.radioButton6.Checked ? this.input4.SelectedKeyValueItem.Value : "";
            P216.ZipCode = this.input6.Text;
            // In the other mode this keeps the asset description set above; in salary mode it is
            // overwritten with the typed address description.
            P216.DescriptionProperty = this.radioButton2.Checked ? P216.DescriptionProperty : this.input8.Text;

            P216.IsInterface = true;
            P216.Arguments.Arguments = this.input1.Text;
            P216.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return P216;
        }

        //Make object for P508.pdf
        public object InsertPdfP508_55_V2(ObroRix.ViewModel.BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Same mapping as InsertPdfP216_55 but without the holder code, the direct-debit block
            // or IsInterface, and with a creation date instead of a signature.
            ObroRix.ViewModel.P508 P508 = new ObroRix.ViewModel.P508();
            P508.Header = baseModel.Header; P508.Asker = baseModel.Asker; P508.Predicate = baseModel.Predicate;

            P508.IsMotion55 = true;
            P508.Motion55.IsSalary = this.radioButton1.Checked ? true : false;
            P508.Motion55.IsOther = this.radioButton2.Checked ? true : false;

            P508.NameAgent = this.radioButton3.Checked ? listGorem.FirstOrDefault(m => m.BankCode == this.inputCodeGorem.SelectedKeyValueItem.Key).BankName : this.input2.Text;

            //Checkbox other property
            if (this.radioButton2.Checked)
                P508.DescriptionProperty = this.radioButton5.Checked ? "כלל הנכסים" : this.inputAssetType.SelectedKeyValueItem.Value;

            if (this.radioButton1.Checked)
                P508.Motion55.SumMounth = double.Parse(this.inputTotal.Text).ToString();

            P508.NameAgent = this.radioButton3.Checked ? P508.NameAgent : this.input2.Text;
            P508.Street = this.input3.Text;
            P508.NumberHome = this.input5.Text;
            P508.City = this.radioButton6.Checked ? this.input4.SelectedKeyValueItem.Value : "";
            P508.ZipCode = this.input6.Text;
            P508.DescriptionProperty = this.radioButton2.Checked ? P508.DescriptionProperty : this.input8.Text;

            P508.Arguments.Arguments = this.input1.Text;
            P508.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The "/" in a custom date format is replaced by the current culture's date separator.
            P508.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return P508;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Returns an empty string when all checks pass, else one line per failed rule. Each rule
        /// also recolours its inputs, red on failure and ControlText otherwise, so a second run
        /// clears marks from an earlier one.
        /// </summary>
        public string ValidateMotionRenewedSeizure()
        {
            StringBuilder errors = new StringBuilder();

            #region Validate combinate
            // A key of 0 is treated as no selection in every list check below.
            if (this.radioButton3.Checked && this.inputCodeGorem.SelectedKeyValueItem.Key == 0)
            {
                errors.AppendLine(string.Format("לא נבחר אף גורם לעיקול. חובה לבחור גורם לעיקול.\n"));
                this.inputCodeGorem.ForeColor = Color.Red;
            }
            else
                this.inputCodeGorem.ForeColor = SystemColors.ControlText;
            #endregion

            // An asset is required only in the other mode with single asset (radioButton4) chosen;
            // all assets needs none.
            if (this.radioButton2.Checked && this.radioButton4.Checked && this.inputAssetType.SelectedKeyValueItem.Key == 0)
            {
                errors.AppendLine(string.Format("חסר נכס.\n"));
                this.inputAssetType.ForeColor = Color.Red;
            }
            else
                this.inputAssetType.ForeColor = SystemColors.ControlText;

            if (this.radioButton1.Checked && string.IsNullOrEmpty(this.inputTotal.Text))
            {
                errors.AppendLine(string.Format(" חסר סכום חודשי.\n"));
                this.inputTotal.ForeColor = Color.Red;
            }
            else if (this.radioButton1.Checked && Helper.nzInt(this.inputTotal.Text) == 0 && Helper.nzDbl(this.inputTotal.Text) == 0)
            {
                errors.AppendLine(string.Format(" סכום החודשי לא בפורמת הנכון.\n"));
                this.inputTotal.ForeColor = Color.Red;
            }
            else
                this.inputTotal.ForeColor = SystemColors.ControlText;

            if (this.radioButton6.Checked)
            {
                // Any empty address part or an unselected city marks all six address inputs red
                // together.
                if (string.IsNullOrEmpty(this.input2.Text) || string.IsNullOrEmpty(this.input3.Text) || string.IsNullOrEmpty(this.input5.Text) ||
                    string.IsNullOrEmpty(this.input6.Text) || string.IsNullOrEmpty(this.input8.Text) || this.input4.SelectedKeyValueItem.Key == 0)
                {
                    errors.AppendLine(string.Format("אחד או יותר מהפרטי של המחזים ריק.\n"));
                    this.input2.ForeColor = Color.Red;
                    this.input3.ForeColor = Color.Red;
                    this.input5.ForeColor = Color.Red;
                    this.input6.ForeColor = Color.Red;
                    this.input8.ForeColor = Color.Red;
                    this.input4.ForeColor = Color.Red;
                }
                else
                {
                    this.input2.ForeColor = SystemColors.ControlText;
                    this.input3.ForeColor = SystemColors.ControlText;
                    this.input5.ForeColor = SystemColors.ControlText;
                    this.input8.ForeColor = SystemColors.ControlText;
                    this.input4.ForeColor = SystemColors.ControlText;
                    this.input6.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                this.input2.ForeColor = SystemColors.ControlText;
                this.input3.ForeColor = SystemColors.ControlText;
                this.input5.ForeColor = SystemColors.ControlText;
                this.input8.ForeColor = SystemColors.ControlText;
                this.input4.ForeColor = SystemColors.ControlText;
                this.input6.ForeColor = SystemColors.ControlText;
            }

            return errors.ToString();
        }

        /// <summary>
        /// Returns an empty string unless a single asset is chosen whose property type has
        /// IsByNetwork equal to 0. An asset id not found in listPropType adds no message.
        /// </summary>
        public string CanSendByNetwork()
        {
            string msg = string.Empty;

            if (this.radioButton2.Checked && this.listPropType != null && this.radioButton4.Checked)
            {
                SeizurePropertyType item = this.listPropType.FirstOrDefault(m => m.PropertyTypeID == this.inputAssetType.SelectedKeyValueItem.Key);
                if (item != null && item.IsByNetwork == 0)
                    msg += string.Format("לא ניתן לשלוח בהגשה ממוחשבת נכס-{0}, ניתן להגיש רק בטופס. ", item.PropertyTypeDesc);
            }

            return msg;
        }
        #endregion

        #region Make Xml
        public List<string> GetXmlMotionRenewedSeizure(BaseOpenMotion obj)
        {
            List<string> arr = new List<string>();

            // A fresh object replaces any earlier one on the message.
            obj.Message.MotionRenewedSeizure = new BaseMotionRenewedSeizure();
            // 1 for salary, 2 for the other mode.
            obj.Message.MotionRenewedSeizure.SeizureTypeID = this.radioButton1.Checked ? 1 : 2;
            obj.Message.MotionRenewedSeizure.HolderCasePartyID = this.radioButton3.Checked ? this.inputCodeGorem.SelectedKeyValueItem.Key.ToString() : "";
            obj.Message.MotionRenewedSeizure.HolderCasePartyDesc = this.radioButton3.Checked ? listGorem.FirstOrDefault(m => m.BankCode == this.inputCodeGorem.SelectedKeyValueItem.Key).BankName : this.input2.Text;
            obj.Message.MotionRenewedSeizure.HolderAddress.AddressDesc = this.radioButton6.Checked ? this.input8.Text : "";
            obj.Message.MotionRenewedSeizure.HolderAddress.CityID = this.radioButton6.Checked ? this.input4.SelectedKeyValueItem.Key.ToString() : "";
            // Street and house number are joined with one space: "Main" and "5" give "Main 5".
            obj.Message.MotionRenewedSeizure.HolderAddress.StreetAndBuilding = this.radioButton6.Checked ? this.input3.Text + " " + this.input5.Text : "";
            obj.Message.MotionRenewedSeizure.HolderAddress.ZipCode = this.radioButton6.Checked ? this.input6.Text : "";
            // Empty when no address is typed; otherwise "1" if radioButton7 is checked, "0" if
            // not.
            obj.Message.MotionRenewedSeizure.HolderAddress.IsTerritories = this.radioButton6.Checked ? this.radioButton7.Checked ? "1" : "0" : "";

            // SeizureEffectId is "1" for all assets, "2" for a single asset, and empty in salary
            // mode.
            if (this.radioButton2.Checked && this.radioButton5.Checked)
            {
                obj.Message.MotionRenewedSeizure.SeizureEffectId = "1";
            }
            else if (this.radioButton2.Checked && this.radioButton4.Checked)
            {
                obj.Message.MotionRenewedSeizure.SeizureEffectId = "2";
                obj.Message.MotionRenewedSeizure.AssetTypeId = this.inputAssetType.SelectedKeyValueItem.Key.ToString();
                // AssetDesc is filled only for asset key 7, the one key for which
                // inputAssetType_EventListChange shows input7.
                if(this.inputAssetType.SelectedKeyValueItem.Key == 7)
                    obj.Message.MotionRenewedSeizure.AssetDesc = this.input7.Text;
            }
            else
            {
                obj.Message.MotionRenewedSeizure.SeizureEffectId = string.Empty;
            }

            // The amount is rounded to a whole number: "1500.6" gives 1501, and Convert.ToInt32
            // rounds a half to the even neighbour, so "2.5" gives 2.
            obj.Message.MotionRenewedSeizure.MonthlyPayment = this.radioButton1.Checked ? Convert.ToInt32(double.Parse(this.inputTotal.Text)).ToString() : string.Empty;
            obj.Message.MotionRenewedSeizure.IsHandDelivery = "1"; // coming to messenger
            // Checking checkBox4 counts only in the other mode; radioButton1 also clears it when
            // salary is chosen.
            obj.Message.MotionData.IsIntegratedMotion = this.radioButton2.Checked && this.checkBox4.Checked ? 1 : 0;
            obj.Message.MotionData.Explanation = this.input1.Text;
            obj.Message.Type = "MotionRenewedSeizure";

            // The list always holds one serialized message.
            arr.Add(Helper.Serialze(obj));

            return arr;
        }

        /// <summary>
        /// Each display text is the code padded to four digits, four spaces, then the name: code 12
        /// gives "0012" then the name. Codes above 9999 are kept whole, and a duplicate BankCode
        /// makes Add throw.
        /// </summary>
        private Dictionary<int, string> GetDictionaryItemAndGorem(List<TelveraGorem> list)
        {
            Dictionary<int, string> items = new Dictionary<int, string>();

            foreach (var item in list)
            {
                items.Add(item.BankCode, item.BankCode.ToString().PadLeft(4, '0') + new string(' ', 4) + item.BankName);
            }

            return items;
        }

        #endregion

        #region Events

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked)
            {
                this.inputTotal.Visible = false;
                this.panel1.Visible = true;
                // Switching into the other mode starts at all assets with the asset list hidden
                // and empty, and shows the combined-request option.
                this.radioButton5.Checked = true;
                this.radioButton4.Checked = false;
                this.inputAssetType.Text = string.Empty;
                this.inputAssetType.Visible = false;
                this.checkBox4.Visible = true;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton4.Checked)
            {
                // The property types are loaded only on the first switch to single asset; after
                // that the input is already a key/value list and keeps its items.
                if (this.inputAssetType.InputType.ToString() != "ListKeyValue")
                {
                    this.inputAssetType.InputType = Input.InputTypes.ListKeyValue;
                    this.inputAssetType.FillKeyValueItems(GetDictionaryPropertyType(SeizurePropertyType.seizurePropertyType));
                }

                this.inputAssetType.Visible = true;
                this.inputAssetType.Focus();
                this.inputAssetType.KeyValueVisibleListShow(true);
                // A new asset choice starts without the free-text asset description.
                this.input7.Visible = false;
                this.input7.Text = string.Empty;
            }
        }

        private Dictionary<int, string> GetDictionaryPropertyType(List<SeizurePropertyType> list)
        {
            // Also stores the list, replacing the empty list from InitializeLists, so
            // CanSendByNetwork checks the same items that were offered.
            listPropType = list;
            Dictionary<int, string> items = new Dictionary<int, string>();
            // Items are added in description order; a duplicate PropertyTypeID makes Add throw.
            foreach (var item in list.OrderBy(m => m.PropertyTypeDesc))
            {
                items.Add(item.PropertyTypeID, item.PropertyTypeDesc);
            }

            return items;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                // panel1 holds the asset controls, so hiding it hides them whatever their own
                // Visible value.
                this.panel1.Visible = false;
                this.inputAssetType.Visible = true;
                
                this.inputTotal.Visible = true;
                this.inputTotal.Text = string.Empty;
                this.checkBox4.Visible = false;
                // Unchecking also fires checkBox4_CheckedChanged, which hides label5 as well.
                this.checkBox4.Checked = false;
                this.label5.Visible = false;
            }
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton5.Checked)
            {
                this.inputAssetType.Visible = false;
                // Clearing here keeps an earlier single-asset choice from lingering.
                this.inputAssetType.Text = string.Empty;

                this.input7.Visible = false;
                this.input7.Text = string.Empty;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton3.Checked)
            {
                this.inputCodeGorem.Visible = true;
                this.panel2.Visible = false;
                // Leaving the typed-address mode clears every address input, and this is the only
                // code that unchecks radioButton7, which sits alone in panel2.
                this.input2.Text = "";
                this.input3.Text = "";
                this.input4.Text = "";
                this.input5.Text = "";
                this.input6.Text = "";
                this.input8.Text = "";
                this.radioButton7.Checked = false;
            }
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton6.Checked)
            {
                this.inputCodeGorem.Visible = false;
                this.panel2.Visible = true;
                // Moves the address panel into the slot of the hidden holder list, from y 159 up
                // to 125.
                this.panel2.Top = this.inputCodeGorem.Top;
            }
        }

        private void inputAssetType_EventListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Only asset key 7 needs the extra description in input7.
            if (this.inputAssetType.SelectedKeyValueItem.Key == 7)
            {
                this.input7.Visible = true;
            }
            else
            {
                this.input7.Visible = false;
            }

            // Cleared on every list change, so a description typed for key 7 never carries over to
            // another asset.
            this.input7.Text = string.Empty;
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // The note in label5 is shown exactly while checkBox4 is checked.
            if (this.checkBox4.Checked)
                this.label5.Visible = true;
            else
                this.label5.Visible = false;
        }
        #endregion
    }
}
