/*
 * Builds the form for a motion to postpone a scheduled sitting and turns its fields into print
 * models and serialized XML. AddCaseNumber must run first: it loads the case's sittings into
 * Sittings, lists only future ones in input5 and copies the chosen sitting's date and time into
 * input3 and input2. Selecting another sitting recopies those values through
 * input5_EventListChange. ValidateSittingDateDelay checks the date and the reasons. The InsertPdf
 * methods and GetXmlSittingDateDelay then read the same fields and look up the selected sitting in
 * Sittings by its dbID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Model.WebApi;
using P212 = ObroRix.ViewModel.P212;
using P400 = ObroRix.ViewModel.P400;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionSittingDateDelay : UserControl
    {
        /// <summary>
        /// Empty until AddCaseNumber replaces it; the list labels, the date/time copying and
        /// CategoryType lookups all search this list by dbID.
        /// </summary>
        private List<WebApiSitting> Sittings = new List<WebApiSitting>();
        private string CaseNumber = "";

        public MotionSittingDateDelay()
        {
            InitializeComponent();
        }

        public void InitializeLists()
        {
            // Only the date field changes type here; input5 becomes a key-value list later, in
            // AddCaseNumber.
            input3.InputType = Input.InputTypes.DateTime;
        }

        private Dictionary<int, string> CreateDictionary()
        {
            var dict
                = new Dictionary<int, string>();
            // Keeps sittings strictly later than now, sorted ascending, so the dictionary's first
            // entry is the earliest upcoming sitting. Past or current sittings never appear. Two
            // future sittings with the same dbID would make Add throw.
            foreach (
                var item in
                    Sittings.Where(m => m.MeetingDate > System.DateTime.Now).OrderBy(m => m.MeetingDate).ToList())
            {
                // Keyed by dbID so the selected key can be mapped back to its WebApiSitting; the
                // label joins type, date as dd/MM/yyyy and start time.
                dict.Add(item.dbID, item.SittingType + " " + item.MeetingDate.ToString("dd/MM/yyyy") + " ב - " + item.StartTime);
            }

            return dict;
        }

        public string ValidateSittingDateDelay()
        {
            // Messages accumulate one per line; an empty result means both checks passed.
            var messageValidateResult = string.Empty;

            if (Helper.validDateTime(input3.Text) == false)
            {
                messageValidateResult += "מועד לדיון חסר או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                // Each check also resets the colour on success, so rerunning validation clears an
                // earlier red mark.
                input3.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input3.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (string.IsNullOrEmpty(input1.Text))
            {
                messageValidateResult += "חובה לציין נימוקים לבקשה.\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return messageValidateResult;
        }

        public object InsertPdfP212_112(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Key 0 is the "nothing selected" value that AddCaseNumber sets when no future sitting
            // exists; CategoryType is then empty instead of a SittingType looked up in Sittings.
            return new P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion112 = true,
                Motion112 =
                {
                    Date = input3.Text,
                    Time = input2.Text,
                    CategoryType = (input5.SelectedKeyValueItem.Key!=0 ? Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).SittingType : "" )
                },
                Arguments =
                {
                    Arguments = input1.Text,
                    Signature = AttorneyPowerName
                }
            };
        }



        /// <summary>
        /// Differs from the P212 form in naming the signer as FullName and stamping today's date as
        /// dd/MM/yyyy.
        /// </summary>
        public object InsertPdfP401_112_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P401
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion112 =true,
                Motion112 =
                {
                    Date = input3.Text,
                    Time = input2.Text,
                    CategoryType = (input5.SelectedKeyValueItem.Key != 0 ? Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).SittingType : "")
                },
                Arguments ={
                    Arguments = input1.Text,
                    FullName = AttorneyPowerName,
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy")
                }
            };
        }

        public List<string> GetXmlSittingDateDelay(BaseOpenMotion obj)
        {
            var xmlList = new List<string>();
            
            // input3 is parsed with Convert.ToDateTime under the current culture, so it must
            // already pass validation or this throws. The time part is input2 plus seconds, so
            // "09:30" becomes "09:30:00.000", and an empty time becomes "00:00:00.000".
            obj.Message.MotionSittingDateDelay = new BaseMotionSittingDateDelay { OriginalSittingDate = System.Convert.ToDateTime(input3.Text).ToString("yyyy-MM-ddT") + (string.IsNullOrEmpty(input2.Text) ? "00:00:00.000" : input2.Text.ToString() + ":00.000") };
            obj.Message.MotionData.Explanation = input1.Text;
            obj.Message.Type = "MotionSittingDateDelay";
            // The whole message object is serialized once, so the list always holds one string.
            xmlList.Add(Helper.Serialze(obj));
            return xmlList;
        }

        /// <summary>
        /// Replaces the sitting list for the case and preselects the earliest future sitting,
        /// copying its date and time into input3 and input2. With no future sittings the list is
        /// emptied, nothing is selected and both fields are cleared. Always returns true.
        /// </summary>
        public bool AddCaseNumber(string caseNumber)
        {
            CaseNumber = caseNumber;
            // Each call replaces the whole list, so sittings from a previous case no longer
            // appear.
            Sittings = wsRepositoryOpenMotion.GetSittingModel(CaseNumber).ToList();
            // The type is switched before FillKeyValueItems so the control can take key-value
            // items.
            input5.InputType = Input.InputTypes.KeyValueForList;
            var dict = CreateDictionary();
            input5.FillKeyValueItems(dict);
            if (dict.Count > 0)
            {
                // Preselects the earliest upcoming sitting and mirrors its label into the visible
                // text.
                input5.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>(dict.First().Key, dict.First().Value);
                  input5.Text=dict.First().Value;
                input3.Text = Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).MeetingDate.ToString("dd/MM/yyyy");
                input2.Text = Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).StartTime;
            }
            else
            {
                // Resets to key 0 so the print models leave CategoryType empty.
                input5.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>(0, "");
                input5.Text = "";
                input3.Text = "";
                input2.Text = "";
            }
            return true;
        }

        /// <summary>
        /// Overwrites whatever date or time the user typed with the newly selected sitting's
        /// values.
        /// </summary>
        private void input5_EventListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            input3.Text = Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).MeetingDate.ToString("dd/MM/yyyy");
            input2.Text = Sittings.FirstOrDefault(m => m.dbID == input5.SelectedKeyValueItem.Key).StartTime;
        }
    }
}
