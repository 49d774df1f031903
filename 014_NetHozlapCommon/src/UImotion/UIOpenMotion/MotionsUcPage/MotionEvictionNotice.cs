/*
 * Collects the data for an eviction notice motion: the eviction date, the address (street, city,
 * zip, description, territories flag), the argument text and an integrated-motion flag.
 * InitializeLists turns input6 into a city combo box and input1 into a date picker, and the other
 * methods read those inputs afterward. The same inputs are copied into a P215 or P505 PDF model,
 * or into the open-motion message that is serialized. ValidateMotionEvictionNotice checks only the
 * date. SetAddressDEbtorToInputs fills the address from a debtor record. Both paths share the city
 * list cached in ListCity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using System.Xml.Serialization;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionEvictionNotice : UserControl
    {
        /// <summary>
        /// Holds the list most recently passed to GetDictionaryCities. SetAddressDEbtorToInputs
        /// searches it by id or by name.
        /// </summary>
        List<TelveraCity> ListCity;
        public MotionEvictionNotice()
        {
            InitializeComponent();

        }


        /// <summary>
        /// InitializeLists
        /// </summary>
        public void InitializeLists()
        {
            TelveraRepository telveraRep = new TelveraRepository();

            // The designer creates input6 as a TextBox, so the type is switched here. The items
            // are keyed by city id, so SelectedKeyValueItem.Key is the id and Value is the name.
            input6.InputType = Input.InputTypes.ComboBox;
            input6.FillKeyValueItems(GetDictionaryCities(telveraRep.GetTelveraHozalpCities()));

            telveraRep.Dispose();
            input1.InputType = Input.InputTypes.DateTime;
        }

        /// <summary>
        /// InsertPdfP215_11 
        /// </summary>
        /// <param name="baseModel"></param>
        /// <param name="AttorneyPower"></param>
        /// <returns></returns>
        public object InsertPdfP215_11(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {

            // Header, asker and predicate are taken from the base model. The form is then flagged
            // as motion 11 with a representative creditor.
            P215 objectP215 = new P215();
            //Header
            objectP215.Header = baseModel.Header;
            //Asker
            objectP215.Asker = baseModel.Asker;
            //  Predicate = 
            objectP215.Predicate = baseModel.Predicate;
            //Motion11
            objectP215.IsMotion11 = true;
            objectP215.IsRepresentativeCreditor = true;
            // The date text is copied as typed, not parsed.
            objectP215.Motion11.MessageDateEvacuation = input1.Text;
            if (checkBox3.Checked)
                objectP215.IsTerritories = true;
            else
                objectP215.IsTerritories = false;


            objectP215.StreetAndBuilding = input5.Text; ;
            objectP215.City = input6.SelectedKeyValueItem.Value;
            objectP215.ZipCode = input7.Text;
            objectP215.AddressDesc = input2.Text;

            // Direct debit is filled only when bank id and branch id both convert to positive
            // numbers and the account number is longer than one character. For example, bank 12,
            // branch 600 and account "1234" qualify, but account "5" does not.
            if ( (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0) && (Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0) && (AttorneyPower.AttorneyPower.BankAccountNum.Length > 1))
            {
                objectP215.IsDirectDebitAuthorization = true;
                objectP215.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                objectP215.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                objectP215.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            
            objectP215.Arguments.Arguments = input3.Text;
            objectP215.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return objectP215;
        }

        /// <summary>
        /// InsertPdfP505_11_V2
        /// </summary>
        /// <param name="baseModel"></param>
        /// <param name="AttorneyPower"></param>
        /// <returns></returns>
        public object InsertPdfP505_11_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {

            // Same steps as InsertPdfP215_11, with three differences: the address goes under
            // Motion24, there is no territories flag, and the signature is FullName plus today's
            // date.
            P505 objectP505 = new P505();
            //Header
            objectP505.Header = baseModel.Header;
            //Asker
            objectP505.Asker = baseModel.Asker;
            //  Predicate = 
            objectP505.Predicate = baseModel.Predicate;
            //Motion11
            objectP505.IsMotion11 = true;
            objectP505.IsRepresentativeCreditor = true;
            objectP505.Motion11.MessageDateEvacuation = input1.Text;

            objectP505.Motion24.StreetAndBuilding = input5.Text; ;
            objectP505.Motion24.City = input6.SelectedKeyValueItem.Value;
            objectP505.Motion24.ZipCode = input7.Text;
            objectP505.Motion24.AddressDesc = input2.Text;


            if ((Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0) && (Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0) && (AttorneyPower.AttorneyPower.BankAccountNum.Length > 1))
            {
                objectP505.IsDirectDebitAuthorization = true;
                objectP505.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                objectP505.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                objectP505.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            objectP505.Arguments.Arguments = input3.Text;
            objectP505.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // Produces day/month/year, such as 05/03/2024 for 5 March.
            objectP505.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return objectP505;
        }



        /// <summary>
        /// Returns an empty string when the date is acceptable. Otherwise it returns one Hebrew
        /// line per problem and paints input1 red. The text colour is reset only when both checks
        /// pass.
        /// </summary>
        public string ValidateMotionEvictionNotice()
        {
            string ErrorMessage = string.Empty;
            // The order matters: Convert.ToDateTime runs only after validDateTime has accepted the
            // text. The Saturday check then rejects a valid date that falls on that day.
            if (string.IsNullOrEmpty(input1.Text) || !Helper.validDateTime(input1.Text))
            {
                ErrorMessage += "חסר מועד פינוי.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
                if (Convert.ToDateTime(input1.Text).DayOfWeek.ToString() == "Saturday")
            {
                ErrorMessage += " תאריך שנבחר בשבת.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
                input1.ForeColor = System.Drawing.SystemColors.ControlText;

            return ErrorMessage;

        }



        /// <summary>
        /// Replaces any existing MotionEvictionNotice node on the message and also writes into
        /// MotionData. Returns a list with a single serialized string.
        /// </summary>
        public List<string> GetXmlMotionEvictionNotice(BaseOpenMotion obj)
        {
            List<string> lstPath = new List<string>();
            obj.Message.MotionEvictionNotice = new BaseMotionEvictionNotice();
            obj.Message.MotionEvictionNotice.EvictionDate = Helper.ToDateTime(input1.Text);
            obj.Message.MotionEvictionNotice.ExecutiveTypeID = 3;
            obj.Message.MotionEvictionNotice.EvictionAddress = new BaseMotionEvictionWarrant.EvictionAddressNode();
            // The combo key is the city id, whereas the PDF methods use the city name.
            obj.Message.MotionEvictionNotice.EvictionAddress.CityID = input6.SelectedKeyValueItem.Key;
            obj.Message.MotionEvictionNotice.EvictionAddress.ZipCode = Helper.nzInt(input7.Text);
            obj.Message.MotionEvictionNotice.EvictionAddress.StreetAndBuilding = input5.Text;
            obj.Message.MotionEvictionNotice.EvictionAddress.AddressDesc = input2.Text;
            // Checkbox states are stored as 1 or 0 rather than as booleans.
            obj.Message.MotionEvictionNotice.EvictionAddress.IsTerritories = checkBox3.Checked ? 1 : 0;
            obj.Message.MotionData.Explanation = input3.Text;
            obj.Message.MotionData.IsIntegratedMotion = checkBox4.Checked ? 1 : 0;
            obj.Message.Type = "MotionEvictionNotice";


            lstPath.Add(Helper.Serialze(obj));
            return lstPath;
        }

        Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {
            // Side effect: caches the list for later lookups. Dictionary.Add throws if two cities
            // share an id.
            ListCity = listCity;
            Dictionary<int, string> citiesList = new Dictionary<int, string>();
            foreach (TelveraCity tc in ListCity)
            {
                citiesList.Add(tc.Id, tc.Name);
            }
            return citiesList;
        }


        public void SetAddressDEbtorToInputs(TelveraCaseParty debtor)
        {
            TelveraRepository telveraRep = new TelveraRepository();
            // The returned dictionary is discarded. This call only refreshes ListCity for the
            // lookups below; the combo items are left unchanged.
            GetDictionaryCities(telveraRep.GetTelveraHozalpCities());
            telveraRep.Dispose();


            // The raw text is written first, so input6 shows the debtor's city string even when
            // none of the lookups below finds a match.
            input5.Text = debtor.Address;
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;

            // A non-zero CityID missing from ListCity leaves input6 as its text set it above.
            if (debtor.CityID != 0)
            {
                var cityById = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (cityById != null)
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(cityById.Id, cityById.Name);
            }
            else
                if (debtor.City == "ראשון לציו")
            {
                input6.SelectedKeyValueItem = new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                input6.Text = "ראשון לציון";
            }
            else
            {
                // Falls back to an exact, case-sensitive name match. When nothing matches, the
                // selected item is left as it was.
                var cityByName = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                if (cityByName != null)
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(cityByName.Id, cityByName.Name);
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the note under the checkbox exactly while the integrated-motion box is
            // checked.
            if (checkBox4.Checked)
                label5.Visible = true;
            else
                label5.Visible = false;
        }
    }
}
