/*
 * A WinForms user control that gathers a third party's name and address, free-text notes, and a
 * seizure scope of either all assets or one chosen asset. InitializeLists must run before a city
 * can be chosen, because it turns the city input into a key/value list. The asset list is loaded
 * only when radioButton2 is first checked, and the same list is kept in listPropType so
 * CanSendByNetwork can check it. ValidateMotionThirdPartySeizure1 returns the collected errors and
 * paints each failing field red. The same field values are then mapped into a P216 or P508 PDF
 * model, or into a web-service message by GetXmlMotionThirdPartySeizure_56.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionThirdPartySeizure_56 : UserControl
    {
        /// <summary>
        /// Builds only the designer layout; the city list is not loaded here, so callers must also
        /// call InitializeLists.
        /// </summary>
        public MotionThirdPartySeizure_56()
        {
            InitializeComponent();
        }
        #region List
        /// <summary>
        /// Starts null, is replaced by an empty list in InitializeLists, and is replaced again by
        /// the asset-type list in GetDictionaryPropertyType when radioButton2 is checked.
        /// </summary>
        List<SeizurePropertyType> listPropType = null;
        public void InitializeLists()
        {
            TelveraRepository td = new TelveraRepository();
            listPropType = new List<SeizurePropertyType>();
            // The user id is set on the shared sys-table repository before GetCityList is called
            // on it below.
            wsRepositorySysTable.CurrentUserId = td.GetLegalUserID();

            {
                inputInformala.InputType = Input.InputTypes.ListKeyValue;
                // Cities are sorted by display text and keyed by RowKey, so a duplicate RowKey
                // makes ToDictionary throw. The key is later sent as CityID, and validation treats
                // key 0 as no city chosen.
                inputInformala.FillKeyValueItems(wsRepositorySysTable.GetCityList().OrderBy(m => m.VALUE).ToDictionary(x => x.RowKey, x => x.VALUE));
            }
        }
        #endregion

        /// <summary>
        /// Copies header, asker and predicate from baseModel, then fills the motion-56 section and
        /// the address fields from this control's inputs.
        /// </summary>
        public object InsertPdfP216_56(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P216 Pdf = new P216();
            Pdf.Header = baseModel.Header;
            Pdf.Asker = baseModel.Asker;
            Pdf.Predicate = baseModel.Predicate;

            Pdf.IsMotion56 = true;
            // radioButton1 and radioButton2 sit directly on the control, so checking one clears
            // the other and exactly one of these two flags ends up true.
            Pdf.Motion56.IsAsset = radioButton1.Checked ? true : false;
            Pdf.Motion56.IsAssetSpecific = radioButton2.Checked ? true : false;
            if (radioButton2.Checked)// אם בוחר נכס בודד
            {
                // Each flag is set from the selected asset key: 20 sets IsRent, 1
                // IsCurrentAccount, 6 IsSavingsPlan, 3 or 4 IsDeposit, 10 IsProvidentFund. For
                // example, key 4 sets only IsDeposit.
                Pdf.Motion56.IsRent = inputAssetType.SelectedKeyValueItem.Key == 20 ? true : false;
                Pdf.Motion56.IsCurrentAccount = inputAssetType.SelectedKeyValueItem.Key == 1 ? true : false;
                Pdf.Motion56.IsSavingsPlan = inputAssetType.SelectedKeyValueItem.Key == 6 ? true : false;
                Pdf.Motion56.IsDeposit = inputAssetType.SelectedKeyValueItem.Key == 3 || inputAssetType.SelectedKeyValueItem.Key == 4 ? true : false;
                Pdf.Motion56.IsProvidentFund = inputAssetType.SelectedKeyValueItem.Key == 10 ? true : false;
                // Any key outside the six handled above sets IsOther and copies the asset's
                // description. For example, key 15 matches no flag, so Other receives that item's
                // text.
                if (!(inputAssetType.SelectedKeyValueItem.Key == 10 || inputAssetType.SelectedKeyValueItem.Key == 20 || inputAssetType.SelectedKeyValueItem.Key == 1 || inputAssetType.SelectedKeyValueItem.Key == 6 || inputAssetType.SelectedKeyValueItem.Key == 3 || inputAssetType.SelectedKeyValueItem.Key == 4))
                {
                    Pdf.Motion56.IsOther = true;
                    Pdf.Motion56.Other = inputAssetType.SelectedKeyValueItem.Value;
                }
            }

            //חשבון המס לצורך חיוב בסיס רישום 19
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                // Direct debit is filled only when the bank id and branch id convert through
                // Helper.nzInt to values above 0, and the account number is longer than one
                // character.
                Pdf.IsDirectDebitAuthorization = true;
                Pdf.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                Pdf.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                Pdf.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            Pdf.NameAgent = input2.Text;
            Pdf.Street = input3.Text;
            Pdf.NumberHome = input5.Text;
            // The city is stored as the selected item's display text, not its key, and is empty
            // when no text is present.
            Pdf.City = string.IsNullOrEmpty(inputInformala.SelectedKeyValueItem.Value) ? "" : inputInformala.SelectedKeyValueItem.Value;
            Pdf.ZipCode = input6.Text;
            Pdf.DescriptionProperty = input7.Text;

            Pdf.IsInterface = true;
            // The notes field becomes the arguments text, and the attorney's name is used as the
            // signature.
            Pdf.Arguments.Arguments = input1.Text;
            Pdf.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return Pdf;
        }

        /// <summary>
        /// Same asset mapping and address fields as InsertPdfP216_56, but with no direct-debit
        /// section and no IsInterface flag. It also records a full name and today's date instead of
        /// a signature.
        /// </summary>
        public object InsertPdfP508_56_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P508 Pdf = new P508();
            Pdf.Header = baseModel.Header;
            Pdf.Asker = baseModel.Asker;
            Pdf.Predicate = baseModel.Predicate;

            Pdf.IsMotion56 = true;
            Pdf.Motion56.IsAsset = radioButton1.Checked ? true : false;
            Pdf.Motion56.IsAssetSpecific = radioButton2.Checked ? true : false;
            if (radioButton2.Checked)// אם בוחר נכס בודד
            {
                Pdf.Motion56.IsRent = inputAssetType.SelectedKeyValueItem.Key == 20 ? true : false;
                Pdf.Motion56.IsCurrentAccount = inputAssetType.SelectedKeyValueItem.Key == 1 ? true : false;
                Pdf.Motion56.IsSavingsPlan = inputAssetType.SelectedKeyValueItem.Key == 6 ? true : false;
                Pdf.Motion56.IsDeposit = inputAssetType.SelectedKeyValueItem.Key == 3 || inputAssetType.SelectedKeyValueItem.Key == 4 ? true : false;
                Pdf.Motion56.IsProvidentFund = inputAssetType.SelectedKeyValueItem.Key == 10 ? true : false;
                if (!(inputAssetType.SelectedKeyValueItem.Key == 10 || inputAssetType.SelectedKeyValueItem.Key == 20 || inputAssetType.SelectedKeyValueItem.Key == 1 || inputAssetType.SelectedKeyValueItem.Key == 6 || inputAssetType.SelectedKeyValueItem.Key == 3 || inputAssetType.SelectedKeyValueItem.Key == 4))
                {
                    Pdf.Motion56.IsOther = true;
                    Pdf.Motion56.Other = inputAssetType.SelectedKeyValueItem.Value;
                }
            }
            Pdf.NameAgent = input2.Text;
            Pdf.Street = input3.Text;
            Pdf.NumberHome = input5.Text;
            Pdf.City = string.IsNullOrEmpty(inputInformala.SelectedKeyValueItem.Value) ? "" : inputInformala.SelectedKeyValueItem.Value;
            Pdf.ZipCode = input6.Text;
            Pdf.DescriptionProperty = input7.Text;
            
            // The address description is appended to the notes only when it is non-empty. For
            // example, notes "abc" and description "xyz" give "abc תאור הכתובת: xyz".
            Pdf.Arguments.Arguments = input1.Text + (!string.IsNullOrEmpty(input8.Text) ? " תאור הכתובת: " + input8.Text : "");
            Pdf.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The date is formatted as day/month/year with leading zeros, for example 05/03/2024.
            Pdf.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return Pdf;
        }
        /// <summary>
        /// לחיצה על כפתור: נכס ספציפי
        /// launch on radioButton2 click
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so it acts only on the
            // checked state.
            if (radioButton2.Checked)
            {
                // The asset list is loaded only on the first switch to ListKeyValue; checking the
                // button again reuses the items already loaded.
                if (this.inputAssetType.InputType.ToString() != Input.InputTypes.ListKeyValue.ToString())
                {
                    this.inputAssetType.InputType = Input.InputTypes.ListKeyValue;
                    this.inputAssetType.FillKeyValueItems(GetDictionaryPropertyType(SeizurePropertyType.seizurePropertyType));
                }
                inputAssetType.Visible = true;
                inputAssetType.Focus();
                // Opens the dropdown at once so the user can pick an asset immediately.
                inputAssetType.KeyValueVisibleListShow(true);
            }
        }

        /// <summary>
        /// return dictionary from SeizurePropertyType
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        Dictionary<int, string> GetDictionaryPropertyType(List<SeizurePropertyType> list)
        {
            // As a side effect, the given list is stored in listPropType so CanSendByNetwork
            // checks the same items the user sees. Dictionary.Add throws if two items share a
            // PropertyTypeID.
            listPropType = list;
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            foreach (SeizurePropertyType city in list.OrderBy(m => m.PropertyTypeDesc))
                dictionary.Add(city.PropertyTypeID, city.PropertyTypeDesc);
            return dictionary;
        }
        /// <summary>
        /// לחיצה על כפתורהיקף העיקולים
        /// launch on radioButton1 click
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                // Choosing all assets hides the asset input and clears its text.
                inputAssetType.Visible = false;
                inputAssetType.Text = null;
            }
        }
        #region Validate

        /// <summary>
        /// Returns an empty string when every check passes; otherwise it returns one line per
        /// failure. Each field checked is painted red on failure and reset to ControlText on
        /// success.
        /// </summary>
        public string ValidateMotionThirdPartySeizure1()
        {
            string msg = string.Empty;

            // The name is required and may be at most 50 characters.
            if (string.IsNullOrEmpty(input2.Text))
            {
                msg += "חסר שם של הגורם." + "\n";
                input2.ForeColor = Color.Red;
            }
            else if (!string.IsNullOrEmpty(input2.Text) && input2.Text.Length > 50)
            {
                msg += "שם המחזיק לא יעלה על 50 תווים." + "\n";
                input2.ForeColor = Color.Red;
            }
            else input2.ForeColor = SystemColors.ControlText;

            // When street, city, number, zip and address description are all empty, a single
            // combined message is added. When the description is empty but some other address
            // field is filled, street, city, zip and number are each required separately. For
            // example, entering only a zip code yields the street, city and number messages.
            if (string.IsNullOrEmpty(input3.Text) && inputInformala.SelectedKeyValueItem.Key == 0 && string.IsNullOrEmpty(input5.Text) && string.IsNullOrEmpty(input6.Text) && string.IsNullOrEmpty(input8.Text))
            {
                msg += "חובה להזין רחוב ומס' בית + יישוב , או תיאור כתובת." + "\n";
                input8.ForeColor = Color.Red;
                input3.ForeColor = Color.Red;
                inputInformala.ForeColor = Color.Red;
                input5.ForeColor = Color.Red;
                input6.ForeColor = Color.Red;
            }
            else if (string.IsNullOrEmpty(input8.Text))
            {
                input8.ForeColor = SystemColors.ControlText;

                if (string.IsNullOrEmpty(input3.Text))
                {
                    msg += "חובה להזין רחוב." + "\n";
                    input3.ForeColor = Color.Red;
                }
                else input3.ForeColor = SystemColors.ControlText;

                if (inputInformala.SelectedKeyValueItem.Key == 0)
                {
                    msg += "חובה להזין יישוב." + "\n";
                    inputInformala.ForeColor = Color.Red;
                }
                else inputInformala.ForeColor = SystemColors.ControlText;

                if (string.IsNullOrEmpty(input6.Text))
                {
                    msg += "חובה להזין מיקוד." + "\n";
                    input6.ForeColor = Color.Red;
                }
                else input6.ForeColor = SystemColors.ControlText;

                if (string.IsNullOrEmpty(input5.Text))
                {
                    msg += "חובה להזין מס' בית." + "\n";
                    input5.ForeColor = Color.Red;
                }
                else input5.ForeColor = SystemColors.ControlText;
            }
            else
            {
                input8.ForeColor = SystemColors.ControlText;
                input3.ForeColor = SystemColors.ControlText;
                inputInformala.ForeColor = SystemColors.ControlText;
                input5.ForeColor = SystemColors.ControlText;
                input6.ForeColor = SystemColors.ControlText;
            }
            
            // An asset is required only for a single-asset seizure; key 0 means none was chosen.
            if (radioButton2.Checked)
            {
                if (inputAssetType.SelectedKeyValueItem.Key == 0)
                {
                    msg += "חסר נכס." + "\n";
                    inputAssetType.ForeColor = Color.Red;
                }
                else inputAssetType.ForeColor = SystemColors.ControlText;
            }

            return msg;
        }

        /// <summary>
        /// Adds a message for each loaded asset type whose id matches the selection and whose
        /// IsByNetwork is 0. It returns empty when all assets are chosen or the asset list was
        /// never loaded.
        /// </summary>
        public string CanSendByNetwork()
        {
            string msg = string.Empty;
            if (this.radioButton2.Checked && this.listPropType != null)
            {
                foreach (var item in this.listPropType.Where(m => m.PropertyTypeID == this.inputAssetType.SelectedKeyValueItem.Key).ToList())
                {
                    if (item.IsByNetwork == 0)// אם לא ניתן לא שולחים
                        msg += string.Format("לא ניתן לשלוח בהגשה ממוחשבת נכס-{0}, ניתן להגיש רק בטופס. ", item.PropertyTypeDesc);
                } 
            }
            return msg;
        }
        #endregion

        /// <summary>
        /// Xml for send ws
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public List<string> GetXmlMotionThirdPartySeizure_56(BaseOpenMotion obj)
        {
            List<string> list = new List<string>();
            // Replaces any earlier seizure node on the message, so each call rebuilds it from the
            // current inputs.
            obj.Message.MotionThirdPartySeizure = new BaseMotionThirdPartySeizure();
            obj.Message.MotionThirdPartySeizure.HolderCasePartyID = string.Empty;
            obj.Message.MotionThirdPartySeizure.HolderCasePartyDesc = input2.Text;
            obj.Message.MotionThirdPartySeizure.HolderAddress = new BaseMotionThirdPartySeizure.HolderAddressNode1()
            {
                AddressDesc = input8.Text,
                CityID = inputInformala.SelectedKeyValueItem.Key.ToString(),
                IsTerritories = radioButton3.Checked ? "1" : "0",
                StreetAndBuilding = input3.Text + " " + input5.Text,
                ZipCode = input6.Text
            };
            // The seizure effect is 1 for all assets and 2 for a single asset; the asset id and
            // description are added only in the single-asset case.
            obj.Message.MotionThirdPartySeizure.SeizureEffectID = radioButton1.Checked ? 1 : 2;
            if (radioButton2.Checked)
            {
                obj.Message.MotionThirdPartySeizure.AssetTypeID = inputAssetType.SelectedKeyValueItem.Key.ToString();
                obj.Message.MotionThirdPartySeizure.AssetDesc = inputAssetType.SelectedKeyValueItem.Value;
            }
            obj.Message.MotionThirdPartySeizure.IsHandDelivery = "1";

            obj.Message.MotionData.Explanation = input1.Text;

            obj.Message.Type = "MotionThirdPartySeizure";
            obj.Message.MotionData.MotionTypeID = 3;// בקשת עיקול צד ג
            // The whole message is serialized with an empty key/value pair and returned as the
            // list's only element.
            list.Add(Helper.Serialze(obj, new KeyValuePair<string, string>()));
            return list;
        }
    }
}
