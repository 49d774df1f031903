/*
 * Turns the entries on a WinForms user control into the data for one motion. InitializeLists fills
 * input6 with cities and makes input1 a date field. AddCaseNumber loads source proceedings into
 * input2 and keeps them in List. The two InsertPdf methods copy the control values into P215 or
 * P505 models. GetXmlMotionEvictionWarrant writes them into a BaseOpenMotion message and
 * serializes it. ListCity is replaced on each city fetch, and SetAddressDEbtorToInputs searches it
 * to select a city, so it needs a fetch first.
 */
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionEvictionWarrant : UserControl
    {
        #region Ctor
        /// <summary>
        /// Cities from the last GetDictionaryCities call; SetAddressDEbtorToInputs looks cities up
        /// here by id or by name.
        /// </summary>
        List<TelveraCity> ListCity = new List<TelveraCity>();
        /// <summary>
        /// Proceedings from AddCaseNumber, sorted descending by SourceCaseSequenceNum; the methods
        /// that read input2 map its selected key, a proceeding ID, back to SourceCaseSequenceNum
        /// through this list.
        /// </summary>
        List<WebApiExecutionProceedingModel> List = new List<WebApiExecutionProceedingModel>();
        public MotionEvictionWarrant()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Call before reading input6.SelectedKeyValueItem, since this is where input6 becomes a
        /// city combobox keyed by city id; the repository is disposed right after the single fetch.
        /// </summary>
        public void InitializeLists()
        {
            //FIlling cities list
            var repo = new TelveraRepository();
            var dict1 = GetDictionaryCities(repo.GetTelveraHozalpCities());        
            repo.Dispose();
            input6.InputType = Input.InputTypes.ComboBox;
            input6.FillKeyValueItems(dict1);
            input1.InputType = Input.InputTypes.Date;
        }

        /// <summary>
        /// בקשת פינוי
        /// </summary>
        /// <returns></returns>
        public object InsertPdfP215_24(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var model = new P215();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion24 = true; //בקשה
            model.IsRepresentativeCreditor = true;//מבקש
            // A key of 0 means no entry from List is selected, so the typed input2 text is used;
            // any other key is looked up in List by ID.
            model.Motion24.NumberOfPreliminaryProceedings = string.IsNullOrEmpty(input1.Text) ? "" : input2.SelectedKeyValueItem.Key == 0 ? input2.Text : List.Find(m => m.ID == input2.SelectedKeyValueItem.Key).SourceCaseSequenceNum;
            model.Motion24.FromDate = input1.Text;
            model.IsTerritories = checkBox3.Checked ? true : false;
            model.StreetAndBuilding = input5.Text;
            model.City = input6.SelectedKeyValueItem.Value;
            model.ZipCode = input7.Text;
            model.AddressDesc = input8.Text;
            ///CODE 24
            if (NetHozlapCommon.Shared.Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)//Direct debit authorization
            {
                // Bank details are copied only when BankId and BankBranchId give a positive value
                // through nzInt and the account number has more than one character; otherwise
                // IsDirectDebitAuthorization is not set here.
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // P215 takes only input3 as its arguments text and signs it with the attorney's Name.
            model.Arguments.Arguments = input3.Text;
            model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return model;
        }
        public object InsertPdfP505_24_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Builds the same data as InsertPdfP215_24, but the address goes into Motion24, no
            // territories flag is set, and a creation date is added.
            var model = new P505();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion24 = true; //בקשה
            model.IsRepresentativeCreditor = true;//מבקש
            model.Motion24.NumberOfPreliminaryProceedings = string.IsNullOrEmpty(input1.Text) ? "" : input2.SelectedKeyValueItem.Key == 0 ? input2.Text : List.Find(m => m.ID == input2.SelectedKeyValueItem.Key).SourceCaseSequenceNum;
            model.Motion24.FromDate = input1.Text;
            model.Motion24.StreetAndBuilding = input5.Text;
            model.Motion24.City = input6.SelectedKeyValueItem.Value;
            model.Motion24.ZipCode = input7.Text;
            model.Motion24.AddressDesc = input8.Text;
            ///CODE 24
            if (NetHozlapCommon.Shared.Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)//Direct debit authorization
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            // Joins input3 and input4 with one space, so an empty input4 still leaves a trailing
            // space.
            model.Arguments.Arguments = input3.Text + " "+ input4.Text;
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // In a custom format string the slash is replaced by the current culture's date
            // separator, so the text is day, month and four-digit year joined by that separator.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return model;
        }

        /// <summary>
        /// check if the forms filled correctly
        /// </summary>
        /// <returns></returns>
        public string ValidateMotionEvictionWarrant()
        {
            // Messages accumulate in this string; an empty result means the form passed. Only
            // input1 is checked.
            string error = string.Empty;
            if (string.IsNullOrEmpty(input1.Text) || !Helper.validDateTime(input1.Text))//Eviction date
            {
                error += "חסר מועד פינוי.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else if (Convert.ToDateTime(input1.Text).DayOfWeek.ToString() == "Saturday")
            {
                error += " תאריך שנבחר בשבת.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // Resets the colour so that a field corrected after a failed check no longer shows
                // red.
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }         
            return error;
        }

        /// <summary>
        /// Get all the inputs data and convert it to JSON
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public List<string> GetXmlMotionEvictionWarrant(BaseOpenMotion obj)
        {
            List<string> ret = new List<string>();
            // Replaces any MotionEvictionWarrant node already on obj, so repeated calls do not
            // keep old values.
            obj.Message.MotionEvictionWarrant = new BaseMotionEvictionWarrant();
            // Unlike the InsertPdf methods, this step checks input2 itself for emptiness before
            // resolving the selected proceeding.
            obj.Message.MotionEvictionWarrant.SourceCaseSequenceNum = string.IsNullOrEmpty(input2.Text) ? "" : input2.SelectedKeyValueItem.Key == 0? input2.Text: List.Find(m => m.ID == input2.SelectedKeyValueItem.Key).SourceCaseSequenceNum;
            obj.Message.MotionEvictionWarrant.EvictionDate = Helper.ToDateTime(input1.Text);
            obj.Message.MotionEvictionWarrant.ExecutiveTypeID = 3;
            obj.Message.MotionEvictionWarrant.RemarkEvictionDate= string.IsNullOrEmpty(input4.Text) ? "":input4.Text;
            // The address node is built only when no source proceeding number was found; with a
            // proceeding selected or typed, EvictionAddress is not assigned here.
            if (string.IsNullOrEmpty(obj.Message.MotionEvictionWarrant.SourceCaseSequenceNum))
            {
                obj.Message.MotionEvictionWarrant.EvictionAddress = new BaseMotionEvictionWarrant.EvictionAddressNode();
                // The city is sent by its id key, not its name, so input6 must hold an item chosen
                // from the list filled by InitializeLists.
                obj.Message.MotionEvictionWarrant.EvictionAddress.CityID = input6.SelectedKeyValueItem.Key;
                obj.Message.MotionEvictionWarrant.EvictionAddress.ZipCode = Helper.nzInt(input7.Text);
                obj.Message.MotionEvictionWarrant.EvictionAddress.StreetAndBuilding = input5.Text;
                obj.Message.MotionEvictionWarrant.EvictionAddress.AddressDesc = input8.Text;
                obj.Message.MotionEvictionWarrant.EvictionAddress.IsTerritories = checkBox3.Checked ? 1 : 0;
            }
            obj.Message.MotionData.Explanation = input3.Text;
            obj.Message.Type = "MotionEvictionWarrant";//The type
            // The returned list always holds exactly one serialized message.
            ret.Add(Helper.Serialze(obj));
            return ret;
        }

        /// <summary>
        /// Replaces ListCity as a side effect. Dictionary.Add throws an ArgumentException if two
        /// cities share an Id.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {
            //Get Cities
            ListCity = listCity;
            Dictionary<int, string> ret = new Dictionary<int, string>();
            foreach (var curCity in ListCity)
            {
                ret.Add(curCity.Id, curCity.Name);
            }
            return ret;
        }


        public void SetAddressDEbtorToInputs(TelveraCaseParty debtor)
        {
            // This fetch refreshes ListCity for the lookups below; input6's items are not refilled
            // here.
            var repo = new TelveraRepository();
            var dict1 = GetDictionaryCities(repo.GetTelveraHozalpCities());
            repo.Dispose();
            //Set the value of the debtor address
            input5.Text = debtor.Address;
            // Text is set first and then overwritten by a selection where one is found; if a
            // non-zero CityID is not in ListCity, the selection is left as it was.
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;
            if (debtor.CityID != 0)
            {
                var cityById = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (cityById != null)
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(cityById.Id, cityById.Name);
            }
            else if (debtor.City == "ראשון לציו")
            {
                // A debtor city equal to this literal is mapped to the fixed id 8300 taken from
                // ListCity, and input6 shows the longer literal.
                input6.SelectedKeyValueItem = new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                input6.Text = "ראשון לציון";
            }
            else
            {
                var city = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                // If no city matches the name exactly, a default pair (key 0, null value) is
                // selected.
                input6.SelectedKeyValueItem = city != null ? new KeyValuePair<int, string>(city.Id, city.Name) : new KeyValuePair<int, string>();
            }
        }

        #endregion
        #region  Methods WebService & DataRepository
        /// <summary>
        /// add case number to the inputs
        /// </summary>
        /// <returns></returns>
        public bool AddCaseNumber(string caseNumber)
        {
            //get the data to the combobox of source proceedings
            List = WebApi.wsRepositoryOpenMotion.GetListSourceCaseSequenceNum(caseNumber).ToList().OrderByDescending(m => m.SourceCaseSequenceNum).ToList();
            // An empty result returns false and leaves input2's type and items unchanged, though
            // List is already replaced with the empty list.
            if (List.Count == 0)
                return false;
            input2.InputType = Input.InputTypes.ComboBox;
            // Each item shows the sequence number, proceeding type, holder description and
            // creation date; ToDictionary throws if two proceedings share an ID.
            input2.FillKeyValueItems(List.ToDictionary(m => m.ID, m => m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType + " " + m.HolderCasePartyDesc + " " + m.DateCteated.ToString("dd/MM/yyyy")));
            return true;
        }
        #endregion
        #region  Methods Events
        #endregion
        #region  Methods Deals
        #endregion
        #region  Properties
        #endregion
    }
}
