/*
 * Turns the inputs of a seizure-or-eviction form into outgoing data: a P215 or P504 PDF model, an
 * XML message, or a list of validation errors. The preliminary proceeding number comes either from
 * a combo box filled by AddCaseNumber or from free text, and the fallback address uses a city
 * combo box filled from the repository's city list. The List and ListCity fields hold the rows
 * behind those combo boxes, so AddCaseNumber must run before a nonzero selection in input1 can be
 * resolved, and GetDictionaryCities must run before SetAddressDEbtorToInputs looks up cities.
 */
using DataUI;
using ObroRix.ViewModel;
using NetHozlapCommon;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionExpelSeizure : UserControl
    {
        /// <summary>
        /// Rows fetched by AddCaseNumber; combo keys in input1 are their IDs, mapped back to
        /// SourceCaseSequenceNum by the builders below.
        /// </summary>
        private List<WebApiExecutionProceedingModel> List;
        /// <summary>
        /// Cities last passed through GetDictionaryCities; SetAddressDEbtorToInputs searches them
        /// by Id and by Name.
        /// </summary>
        private List<TelveraCity> ListCity;
        public MotionExpelSeizure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// אתחול רשימת ערים .
        /// </summary>
        public void InitializeLists()
        {
            using (var repository = new TelveraRepository())
            {
                // input6 starts as a text box and becomes a combo box here, so its
                // SelectedKeyValueItem only carries a real city Id after this call.
                input6.InputType = Input.InputTypes.ComboBox;
                input6.FillKeyValueItems(GetDictionaryCities(repository.GetTelveraHozalpCities()));
            }
        }
        /// <summary>
        /// הכנת ישות פי.די.אף לבקשת עיקול מיטלטלין.
        /// </summary>
        /// <param name="baseModel">מידע משותף .</param>
        /// <param name="AttorneyPower">מידע מלא על ייפוי כח .</param>
        public object InsertPdfP215_21(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var MotionPdf = new P215();
            MotionPdf.Header = baseModel.Header;
            MotionPdf.Asker = baseModel.Asker;
            MotionPdf.Predicate = baseModel.Predicate;
            MotionPdf.IsMotion21 = true;
            MotionPdf.IsRepresentativeCreditor = true;

            // A key of 0 is the default empty pair, meaning nothing was picked from the combo box
            // or input1 is still a text box, so the typed text is used instead of a looked-up row.
            MotionPdf.Motion21.NumberOfPreliminaryProceedings = input1.SelectedKeyValueItem.Key == 0
                ? input1.Text
                : List.Find(m => m.ID == input1.SelectedKeyValueItem.Key).SourceCaseSequenceNum;

            MotionPdf.IsTerritories = checkBox3.Checked;
            MotionPdf.StreetAndBuilding = input5.Text;
            MotionPdf.City = input6.SelectedKeyValueItem.Value;
            MotionPdf.ZipCode = input7.Text;
            MotionPdf.AddressDesc = input2.Text;

                        // Direct debit is marked only when both bank and branch ids convert to a
                        // positive number and the account number has at least two characters;
                        // otherwise the bank fields keep whatever P215 sets by default.
                        if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length>1)

            {
                MotionPdf.IsDirectDebitAuthorization = true;
                MotionPdf.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                MotionPdf.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                MotionPdf.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            MotionPdf.Arguments.Arguments = input3.Text;
            MotionPdf.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return MotionPdf;
        }
                /// <summary>
        /// הכנת ישות פי.די.אף P504 כולל נתוני ייפוי כח
        /// </summary>
        /// <param name="baseModel">מידע משותף .</param>
        /// <param name="AttorneyPower">מידע מלא על ייפוי כח .</param>
        public object InsertPdfP504_21_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var MotionPdf = new P504();
            MotionPdf.Header = baseModel.Header;
            MotionPdf.Asker = baseModel.Asker;
            MotionPdf.Predicate = baseModel.Predicate;
            MotionPdf.IsMotion21 = true;
            MotionPdf.IsRepresentativeCreditor = true;
            // Same key-0 rule as in InsertPdfP215_21: typed text, otherwise the matching row's
            // SourceCaseSequenceNum.
            MotionPdf.Motion21.NumberOfPreliminaryProceedings = input1.SelectedKeyValueItem.Key == 0
                 ? input1.Text
                 : List.Find(m => m.ID == input1.SelectedKeyValueItem.Key).SourceCaseSequenceNum;

            // P504 takes the two free-text addresses (input8, input9) instead of the structured
            // address panel used by P215.
            MotionPdf.Address = input8.Text;
            MotionPdf.OtherAddress = input9.Text;

            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                MotionPdf.IsDirectDebitAuthorization = true;
                MotionPdf.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                MotionPdf.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                MotionPdf.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            MotionPdf.Arguments.Arguments = input3.Text;
            MotionPdf.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The creation date is today's date at the time the model is built, formatted as
            // day/month/year.
            MotionPdf.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return MotionPdf;
        }

        /// <summary>
        /// הוספת מספר תיק המערכת.
        /// </summary>
        /// <param name="caseNumber">מספר תיק .</param>
        public bool AddCaseNumber(string caseNumber)
        {
            // Rows are ordered by SourceCaseSequenceNum from highest to lowest, so the combo box
            // lists them in that order.
            List = NetHozlapCommon.WebApi.wsRepositoryOpenMotion.GetListSourceCaseSequenceNum(caseNumber).ToList().OrderByDescending(m => m.SourceCaseSequenceNum).ToList();
            if (List.Count == 0)
            {
                // With no rows, input1 keeps its current type and content and the caller learns
                // that nothing was found.
                return false;
            }
            input1.InputType = Input.InputTypes.ComboBox;
            // Each item shows sequence number, proceeding type, holder description and creation
            // date; ToDictionary throws if two rows share an ID.
            input1.FillKeyValueItems(List.ToDictionary(m => m.ID, m => $"{m.SourceCaseSequenceNum} {m.ExecutionProceedingType} {m.HolderCasePartyDesc} {m.DateCteated.ToString("dd/MM/yyyy")}"));
            return true;
        }

        /// <summary>
        /// בדיקת ולידציה .
        /// </summary>
        public string ValidateMotionExpelSeizure()
        {
            string InputErrors = string.Empty;
            // The first message appears only when the proceeding number, street and city are all
            // empty.
            if (string.IsNullOrEmpty(input1.Text) && string.IsNullOrEmpty(input5.Text)
                && string.IsNullOrEmpty(input6.Text))
            {
                InputErrors += "חסר מספר הליך מקדים .\n"; input1.ForeColor = System.Drawing.Color.Red;
            }
            else { input1.ForeColor = System.Drawing.SystemColors.ControlText; }
            // The second message needs only a missing proceeding number plus a missing street or
            // city; for example, empty input1, street "x" and empty city gives only this message.
            // An empty result means the form passed.
            if (string.IsNullOrEmpty(input1.Text)
                && (string.IsNullOrEmpty(input5.Text) || string.IsNullOrEmpty(input6.Text)))
            {
                InputErrors += "חסר כתובת לביצוע.\n";
                input5.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input6.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return InputErrors;
        }

        /// <summary>
        /// החזרת סטרינג של הייבוא.
        /// </summary>
        /// <param name="obj">יישות ייבוא .</param>
        /// <returns>מחזיר מחרוזת ייבוא .</returns>
        public List<String> GetXmlMotionExpelSeizure(BaseOpenMotion obj)
        {
            List<string> XmlString = new List<string>();
            obj.Message.MotionExpelSeizure = new BaseMotionExpelSeizure();
            obj.Message.MotionExpelSeizure.ExecutiveTypeID = 3;
            // Resolved with the same key-0 rule as the PDF builders.
            obj.Message.MotionExpelSeizure.SourceCaseSequenceNum = input1.SelectedKeyValueItem.Key == 0
           ? input1.Text
           : List.Find(m => m.ID == input1.SelectedKeyValueItem.Key).SourceCaseSequenceNum;
            // The structured address node is attached only when no proceeding number is present;
            // otherwise the message carries the number alone.
            if (string.IsNullOrEmpty(obj.Message.MotionExpelSeizure.SourceCaseSequenceNum))
            {
                obj.Message.MotionExpelSeizure.Address = new BaseMotionEvictionWarrant.EvictionAddressNode();
                obj.Message.MotionExpelSeizure.Address.IsTerritories = checkBox3.Checked ? 1 : 0;
                // CityID is the combo key, so it is 0 unless a city was selected in input6.
                obj.Message.MotionExpelSeizure.Address.CityID = input6.SelectedKeyValueItem.Key;
                obj.Message.MotionExpelSeizure.Address.ZipCode = Helper.nzInt(input7.Text);
                obj.Message.MotionExpelSeizure.Address.AddressDesc = input2.Text;
                obj.Message.MotionExpelSeizure.Address.StreetAndBuilding = input5.Text;
            }
            obj.Message.MotionData.Explanation = input3.Text;
            obj.Message.Type = "MotionExpelSeizure";
            // The whole message object, not just the seizure part, is serialized, and the list
            // always holds exactly this one string.
            XmlString.Add(Helper.Serialze(obj));
            return XmlString;
        }

        

        /// <summary>
        /// הפיכת רשימת ערים .
        /// </summary>
        /// <param name="listCity">ערים</param>
        /// <returns>דיקשינרי של ערים</returns>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {
            // Stores the list as a side effect, which is what keeps ListCity in step with the last
            // city list fetched.
            ListCity = listCity;
            var City = new Dictionary<int, string>();
            foreach (var item in ListCity)
            {
                // Dictionary.Add throws if two cities share an Id.
                City.Add(item.Id, item.Name);
            }
            return City;
        }

        /// <summary>
        /// מילוי הכתובת של החייב .
        /// </summary>
        /// <param name="debtor">חייב.</param>
        public void SetAddressDEbtorToInputs(TelveraCaseParty debtor)
        {
            // Fetches the cities again only to refresh ListCity; the returned dictionary is
            // discarded and input6's items are left as they were.
            using (var Repository = new TelveraRepository())
                GetDictionaryCities(Repository.GetTelveraHozalpCities());

            // Raw text is set first, so the fields keep the debtor's values even when no city
            // selection can be matched below.
            input5.Text = debtor.Address;
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;

            // Matching order: by CityID when nonzero, then the one special-cased spelling, then an
            // exact name match; if all fail, only the typed city text remains.
            if (debtor.CityID != 0)
            {
                var cityById = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (cityById != null)
                    input6.SelectedKeyValueItem =
                        new KeyValuePair<int, string>(
                            cityById.Id,
                            cityById.Name);
            }
            else if (debtor.City == "ראשון לציו")
            {
                // The debtor's city text equal to this literal is mapped to the entry with Id
                // 8300, and the text is replaced by the longer spelling.
                input6.SelectedKeyValueItem =
                    new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m => m.Id == 8300).Name);
                input6.Text = "ראשון לציון";
            }
            else
            {
                // Name matching is exact and case-sensitive, so any difference in spelling or
                // spacing leaves no selection.
                var city = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                if (city != null)
                {
                    input6.SelectedKeyValueItem =
                        new KeyValuePair<int, string>(city.Id, city.Name);
                }
            }
        }
    }
}
