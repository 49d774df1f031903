/*
 * A form page for a chattels-seizure motion that gathers the items, the address (street, city, zip
 * code, territories flag, description), the reasons and an integrated-motion flag. The cities come
 * from TelveraRepository, either through InitializeLists or while prefilling from a debtor in
 * SetAddressDEbtorToInputs. Both paths cache the city list in ListCity.
 * ValidateMotionChattelsSeizure checks the required fields. GetXmlMotionChattelsSeizure writes the
 * inputs into the open-motion message and serializes it, and the two InsertPdf methods copy the
 * same inputs into P215 or P504 print view models.
 */
using ObroRix;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionChattelsSeizure : UserControl
    {
        /// <summary>
        /// Set only by GetDictionaryCities; SetAddressDEbtorToInputs searches it by id and by name,
        /// so it calls GetDictionaryCities first to fill it.
        /// </summary>
        private List<TelveraRepository.TelveraCity> ListCity;
        public MotionChattelsSeizure()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Switches the city input to key/value mode and fills its items with id-to-name pairs;
        /// this also fills ListCity as a side effect.
        /// </summary>
        public void InitializeLists() {
            TelveraRepository tr = new TelveraRepository();
            input6.InputType = Input.InputTypes.KeyValue;
            input6.FillKeyValueItems(GetDictionaryCities(tr.GetTelveraHozalpCities()));
            tr.Dispose();
        }


        /// <summary>
        /// The city goes in by name (the selected item's Value), not by id. Bank details are copied
        /// only when Helper.nzInt gives more than zero for both bank id and branch id and the
        /// account number is at least two characters long; for example, account "7" leaves
        /// IsDirectDebitAuthorization unset.
        /// </summary>
        public object InsertPdfP215_01(
            ObroRix.ViewModel.BaseMotion baseModel, 
            UIModelMotion AttorneyPower)
        {
            ObroRix.ViewModel.P215 model = new ObroRix.ViewModel.P215();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion01 = true;
            model.IsClerkHozlap = true;
            model.IsTerritories = this.checkBox3.Checked;
            model.StreetAndBuilding = this.input5.Text;
            model.City = this.input6.SelectedKeyValueItem.Value;
            model.ZipCode = this.input7.Text;
            model.AddressDesc = this.input2.Text;
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 &&
                Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 &&
                AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // The reasons text is signed with the attorney's name from the power of attorney.
            model.Arguments.Arguments = this.input3.Text;
            model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            

            return model;

        }

        /// <summary>
        /// Unlike P215, this model takes its address from the seizure-address and other-address
        /// inputs rather than the panel fields, and stamps today's local date as dd/MM/yyyy.
        /// </summary>
        public object InsertPdfP504_01_V2(
            ObroRix.ViewModel.BaseMotion baseModel,
            UIModelMotion AttorneyPower)
        {

            ObroRix.ViewModel.P504 model = new ObroRix.ViewModel.P504();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion01 = true;
            model.IsClerkHozlap = true;
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 &&
            Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 &&
            AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            model.Address = this.input8.Text;
            model.OtherAddress = this.input9.Text;
            model.Arguments.Arguments = this.input3.Text;
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return model;

        }

        /// <summary>
        /// Each failed check appends one line to the message, so an empty result means every check
        /// passed. Each check also sets its field's colour both ways, which clears a red mark left
        /// by an earlier failed call once the field is filled.
        /// </summary>
        public string ValidateMotionChattelsSeizure()
        {
            string errMsg = string.Empty;
            
            

            if (string.IsNullOrEmpty(input1.Text))
            {
                errMsg += "חסר פרטי מיטלטלין.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // Key 0 means no city is chosen; SetAddressDEbtorToInputs stores key 0 when a debtor's
            // city name matches no known city, so that case is flagged here.
            if (input6.SelectedKeyValueItem.Key == 0)
            {
                errMsg += "חסר ישוב.\n";
                input6.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input6.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (string.IsNullOrEmpty(input7.Text))
            {
                errMsg += "חסר מיקוד.\n";
                input7.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input7.ForeColor = System.Drawing.SystemColors.ControlText;
            }


            return errMsg;
        }

        /// <summary>
        /// Replaces any earlier chattels-seizure section on obj.Message, fills it, and returns the
        /// whole serialized obj as a one-element list. ExecutiveTypeID is fixed at 1, and the zip
        /// code text is converted with Helper.nzInt.
        /// </summary>
        public List<string> GetXmlMotionChattelsSeizure(BaseOpenMotion obj)
        {
            List<string> res = new List<string>();
            obj.Message.MotionChattelsSeizure = new BaseMotionChattelsSeizure();
            obj.Message.MotionChattelsSeizure.ChattelType = this.input1.Text;
            obj.Message.MotionChattelsSeizure.ExecutiveTypeID = 1;
            obj.Message.MotionChattelsSeizure.Address.CityID = this.input6.SelectedKeyValueItem.Key;
            obj.Message.MotionChattelsSeizure.Address.ZipCode = Helper.nzInt(this.input7.Text);
            // Null or empty text becomes "", so these fields are never null when serialized.
            obj.Message.MotionChattelsSeizure.Address.StreetAndBuilding = string.IsNullOrEmpty(input5.Text) ? "" : input5.Text;
            obj.Message.MotionChattelsSeizure.Address.AddressDesc = string.IsNullOrEmpty(input2.Text) ? "" : input2.Text;
            obj.Message.MotionChattelsSeizure.Address.IsTerritories = this.checkBox3.Checked ? 1 : 0;
            obj.Message.MotionData.IsIntegratedMotion = this.checkBox4.Checked? 1 : 0;
            obj.Message.MotionData.Explanation = this.input3.Text;
            obj.Message.Type = "MotionChattelsSeizure";
            res.Add(Helper.Serialze(obj));
            

            return res;

        }


        /// <summary>
        /// Looks up a zip code from the city and street text; if the lookup returns null or empty,
        /// five zeros are written instead.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            TelveraRepository tr = new TelveraRepository();
            var zipCode =  tr.GetTelveraCalculationZipCode(this.input6.Text, this.input5.Text);
            this.input7.Text = string.IsNullOrEmpty(zipCode) ? "00000" : zipCode;
            tr.Dispose();

        }


        /// <summary>
        /// Dictionary.Add throws on a repeated key, so the city list must not contain the same Id
        /// twice.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraRepository.TelveraCity> listCity)
        {
            this.ListCity = listCity;
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (TelveraRepository.TelveraCity city in ListCity)
            {
                dic.Add(city.Id, city.Name);
            }
            return dic;
        }

          /// <summary>
          /// The city list is reloaded only to refresh ListCity; the input's items are not
          /// refilled. When CityID is nonzero but not in the list, the current selection is left
          /// unchanged. Otherwise the name spelled without its final letter is mapped to fixed id
          /// 8300 with corrected display text, and any other name needs an exact match or gets key
          /// 0.
          /// </summary>
          public void SetAddressDEbtorToInputs(TelveraRepository.TelveraCaseParty debtor)
        {
            TelveraRepository tr = new TelveraRepository();
            this.GetDictionaryCities(tr.GetTelveraHozalpCities());
            tr.Dispose();
            this.input5.Text = debtor.Address;
            this.input6.Text = debtor.City;
            this.input7.Text = debtor.ZipCode;

            if (debtor.CityID != 0)
            {
                var cityById = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (cityById != null)
                    this.input6.SelectedKeyValueItem = new KeyValuePair<int, string>(cityById.Id, cityById.Name);
            }
            else { 

                //if its richon let than seve the TimID of richon and change the strings' values to display in the textbox
                if (debtor.City == "ראשון לציו")
                {
                    this.input6.SelectedKeyValueItem = new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                    this.input6.Text = "ראשון לציון";
                }
                else
                {
                    var cityByName = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                    this.input6.SelectedKeyValueItem = cityByName == null
                       ? new KeyValuePair<int, string>(0, debtor.City)
                       : new KeyValuePair<int, string>(cityByName.Id, cityByName.Name);
                }
            }

        }

        /// <summary>
        /// The note saying both motions' documents must be filed is shown only while the
        /// integrated-motion box is checked; GetXmlMotionChattelsSeizure reads the same box.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                label5.Visible = true;
            }
            else {
                label5.Visible = false;
            }
        }
    }
}
