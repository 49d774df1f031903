/*
 * Collects the data for one motion that covers a list of execution proceedings in a case, and
 * turns it into PDF view models and serialized XML messages. The host calls InitializeLists first,
 * which creates the selection list and loads the delivery-type, property-type and seizure-holder
 * data, and then AddCaseNumber, which loads the case's proceedings into input1. Proceedings join
 * the selection one at a time through input1, by a list change or the Enter key, or in groups by
 * state through the button's context menu. Each selected proceeding sits at the same index in
 * ListDictionarySelectSourceNumber and in the list box, so every add and remove must touch both.
 * For selected rows whose HolderID is 192 or 9003, input5 appears and writes the chosen holder
 * back into the row; ValidateMotionThirdPartySeizureRealization then checks the form, and the
 * InsertPdf and GetXml methods read the inputs for a given source number.
 */
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.WebApi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionThirdPartySeizureRealization : UserControl
    {
        /// <summary>
        /// Set by GetDictionaryPropertyType to the list whose entries fill input3.
        /// </summary>
        private List<SeizurePropertyType> listPropType;
        /// <summary>
        /// Proceedings of the current case, loaded by AddCaseNumber in descending
        /// SourceCaseSequenceNum order; it is null until AddCaseNumber runs, so every method that
        /// reads it depends on that call.
        /// </summary>
        private List<WebApiExecutionProceedingModelWithState> AllSourceCaseSequenceNum;
        /// <summary>
        /// Holder entries loaded in InitializeLists; SetFillKeyValueItemsTo_Input5 filters them by
        /// CentralHolderID to fill input5 for one row.
        /// </summary>
        private List<WebApiSeizureHoldersForMotion8> SeizureHoldersForMotion;
        /// <summary>
        /// Selected proceedings, index-aligned with the list box items: list box row i describes
        /// entry i here, and the handlers rely on this when they index by SelectedIndex.
        /// InitializeLists creates it.
        /// </summary>
        public List<ListDictionarySourceNumber> ListDictionarySelectSourceNumber;
        private IContainer components;
        private Input input2;
        private Input input4;
        private Input input1;
        private Input input3;
        private LinkLabel linkExPosigion;
        private Button button;
        private ListBox listBoxSourceCaseSequenceNum;
        private Button btnDelete;
        private Label label3;
        private Label label5;
        private Input input5;
                /// <summary>
                /// Flipped by linkExPosigion_LinkClicked and decides which text the link shows
                /// next.
                /// </summary>
                private bool IsAllSourceCaseSequenceNum = true;
                /// <summary>
                /// Holds the list box index recorded by AddComments and the list box click handler;
                /// -1 means no row.
                /// </summary>
                private int LastSelectIndex;

        public MotionThirdPartySeizureRealization()
        {
            InitializeComponent();
            LastSelectIndex = -1;
        }

        /// <summary>
        /// Must run before any method that touches ListDictionarySelectSourceNumber or
        /// SeizureHoldersForMotion. Calling it again replaces the selection list with an empty one
        /// while the list box keeps its items, so it belongs before any rows are added.
        /// </summary>
        public void InitializeLists()
        {
            this.ListDictionarySelectSourceNumber = new List<ListDictionarySourceNumber>();

            // input2 and input3 are switched from the String type set in InitializeComponent to
            // combo boxes before being filled.
            this.input2.InputType = Input.InputTypes.ComboBox;
            this.input2.FillKeyValueItems(DeliveryType.deliveryType);
            this.input3.InputType = Input.InputTypes.ComboBox;
            this.input3.FillKeyValueItems(this.GetDictionaryPropertyType(SeizurePropertyType.seizurePropertyType));
            // Loaded once here because input5 is refilled from this list each time a row that
            // needs a holder is shown.
            this.SeizureHoldersForMotion = wsRepositoryOpenMotion.GetSeizureHoldersForMotion8().ToList<WebApiSeizureHoldersForMotion8>();
            // input5 becomes a combo here but is filled per row, in SetFillKeyValueItemsTo_Input5.
            this.input5.InputType = Input.InputTypes.ComboBox;
        }

        /// <summary>
        /// Loads the case's proceedings, calling the service with 3 as its second argument, and
        /// when any exist turns input1 into a combo keyed by proceeding ID. On an empty result it
        /// returns false, leaves input1 as it was and keeps AllSourceCaseSequenceNum as an empty
        /// list.
        /// </summary>
        public bool AddCaseNumber(string caseNumber)
        {
            // SourceCaseSequenceNum is a string, so the descending sort compares text: "9" comes
            // before "10".
            this.AllSourceCaseSequenceNum = (from m in wsRepositoryOpenMotion.GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(caseNumber, 3)
                                             orderby m.SourceCaseSequenceNum descending
                                             select m).ToList<WebApiExecutionProceedingModelWithState>();
            if (AllSourceCaseSequenceNum.Count == 0)
            {

                return false;
            }
            else
            {
                this.input1.InputType = Input.InputTypes.ComboBox;
                // The label is number, type and holder description, then a comma, the state and
                // the creation date as dd/MM/yyyy. ToDictionary throws ArgumentException if two
                // proceedings share an ID.
                this.input1.FillKeyValueItems(this.AllSourceCaseSequenceNum.ToDictionary((WebApiExecutionProceedingModelWithState m) => m.ID, (WebApiExecutionProceedingModelWithState m) => m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType + " " + m.HolderCasePartyDesc + "," + m.ExecutionProceedingState + " " + m.DateCteated.ToString("dd/MM/yyyy")));
                return true;
            }
        }

        /// <summary>
        /// Builds input3's items keyed by PropertyTypeID and adds them in PropertyTypeDesc order;
        /// Dictionary.Add throws ArgumentException on a repeated ID.
        /// </summary>
        private Dictionary<int, string> GetDictionaryPropertyType(List<SeizurePropertyType> list)
        {
            this.listPropType = list;
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            IEnumerable<SeizurePropertyType> enumerable;
            enumerable = from m in list
                         orderby m.PropertyTypeDesc
                         select m;


            foreach (SeizurePropertyType propertyType in enumerable)
            {
                dictionary.Add(propertyType.PropertyTypeID, propertyType.PropertyTypeDesc);
            }
            return dictionary;
        }

        /// <summary>
        /// Returns the error messages, one per line; an empty string means the form passed. Besides
        /// checking, it colors invalid inputs red, may add input1's current selection as a row, and
        /// may move the list box selection.
        /// </summary>
        public string ValidateMotionThirdPartySeizureRealization()
        {

            StringBuilder stringBuilder = new StringBuilder();
            // With no rows selected, input1 must at least have text. If it does, its current
            // selection is added as a row first, so the holder checks below see that row.
            if ((this.ListDictionarySelectSourceNumber.Count == 0) && string.IsNullOrEmpty(this.input1.Text))
            {
                stringBuilder.Append(string.Format("חסר מספר הליך.\n", new object[0]));
                this.input1.ForeColor = Color.Red;
            }
            else if ((this.ListDictionarySelectSourceNumber.Count == 0) && !string.IsNullOrEmpty(this.input1.Text))
            {
                this.AppendSourceNumbers();
            }
            else
            {
                this.input1.ForeColor = SystemColors.ControlText;
            }

            // Key 0 is the combo's empty selection.
            if (this.input2.SelectedKeyValueItem.Key == 0)
            {
                stringBuilder.Append(string.Format("לא נבחר אופן המצאה.\n", new object[0]));
                this.input2.ForeColor = Color.Red;
            }
            else
            {
                this.input2.ForeColor = SystemColors.ControlText;
            }
            if (this.input3.SelectedKeyValueItem.Key == 0)
            {
                stringBuilder.Append(string.Format("לא נבחר נכס.\n", new object[0]));
                this.input3.ForeColor = Color.Red;
            }
            else
            {
                this.input3.ForeColor = SystemColors.ControlText;
            }

            // Rows under holder 192 or 9003 need a holder picked in input5, and their
            // HolderCasePartyID stays 0 until input5_EventListChange stores one. Example: rows "A"
            // (192, party 0) and "B" (192, party 5) produce the message for "A" only.
            List<ListDictionarySourceNumber> list = (from m in ListDictionarySelectSourceNumber
                                                     where m.HolderID == 192 && m.HolderCasePartyID == 0
                                                     select m).ToList<ListDictionarySourceNumber>();
            List<ListDictionarySourceNumber> list2;
            if (list.Count > 0)
            {
                // The offending numbers are joined with ", ", for example "12, 15".
                string str = string.Join(", ", (from m in list
                                                select m.SourceCaseSequenceNum).ToArray<string>());
                stringBuilder.Append("חובה לבחור בית המשפט (" + str + ")\n");
                input5.ForeColor = Color.Red;
            }
            list2 = (from m in ListDictionarySelectSourceNumber
                     where m.HolderID == 9003 && m.HolderCasePartyID == 0
                     select m).ToList<ListDictionarySourceNumber>();
            if (list2.Count > 0)
            {
                string str2 = string.Join(", ", (from m in list2
                                                 select m.SourceCaseSequenceNum).ToArray<string>());
                stringBuilder.Append("חובה לבחור גורם ממשלתי (" + str2 + ")\n");
                input5.ForeColor = Color.Red;
            }

            if ((list.Count == 0 && list2.Count == 0))
            {
                input5.ForeColor = SystemColors.ControlText;
            }
            else
            {
                     // Selects the first row still missing a holder and calls AddComments so
                     // input5 shows for it. IndexOf finds that exact object because
                     // ListDictionarySourceNumber keeps reference equality.
                     ListDictionarySourceNumber data = (from m in ListDictionarySelectSourceNumber where (m.HolderID == 192 || m.HolderID == 9003) && m.HolderCasePartyID == 0 select m).FirstOrDefault();                int index = ListDictionarySelectSourceNumber.IndexOf(data);
                listBoxSourceCaseSequenceNum.SelectedIndex = index;
                this.AddComments();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the P216 view model from the base motion, input3's property text, input4's
        /// arguments and the attorney record.
        /// </summary>
        public object InsertPdfP216_57(ObroRix.ViewModel.BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // The proceeding number comes from the proceeding whose ID is selected in input1. With
            // no selection (key 0), input1's typed text is used as it stands.
            ObroRix.ViewModel.P216 p216 = new ObroRix.ViewModel.P216
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion57 = true,
                DescriptionProperty = this.input3.SelectedKeyValueItem.Value,
                IsInterface = true,
                Motion57 = { NumberOfPreliminaryProceedings = (this.input1.SelectedKeyValueItem.Key != 0) ? this.AllSourceCaseSequenceNum.FirstOrDefault<WebApiExecutionProceedingModelWithState>(m => m.ID == this.input1.SelectedKeyValueItem.Key).SourceCaseSequenceNum : this.input1.Text }
            };
            // Direct-debit fields are set only when the bank and branch IDs are positive after
            // Helper.nzInt and the account number has at least two characters. Otherwise they are
            // not set here.
            if ((Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0) && ((Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0) && (AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)))
            {
                p216.IsDirectDebitAuthorization = true;
                p216.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                p216.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                p216.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            p216.Arguments.Arguments = this.input4.Text;
            // The attorney's name serves as the signature.
            p216.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return p216;
        }

        /// <summary>
        /// Builds the P508 view model for one source number. Unlike P216, the proceeding number is
        /// the sourceNumber argument rather than input1's selection.
        /// </summary>
        public object InsertPdfP508_57_V2(ObroRix.ViewModel.BaseMotion baseModel, UIModelMotion AttorneyPower, string sourceNumber)
        {
            // The matching proceeding only supplies NameAgent, which is empty when no proceeding
            // has this number.
            WebApiExecutionProceedingModelWithState state = (from m in this.AllSourceCaseSequenceNum
                                                             where m.SourceCaseSequenceNum == sourceNumber
                                                             select m).FirstOrDefault<WebApiExecutionProceedingModelWithState>();
            // input2's key sets at most one delivery flag: 4 sets IsSend, 8 sets IsSendHand, any
            // other nonzero key sets IsSendOther and copies the selected text into DescOther, and
            // key 0 sets none. Example: key 5 with text "X" gives IsSendOther true and DescOther
            // "X".
            return new ObroRix.ViewModel.P508
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion57 = true,
                DescriptionProperty = this.input3.SelectedKeyValueItem.Value,
                IsSend = this.input2.SelectedKeyValueItem.Key == 4,
                IsSendHand = this.input2.SelectedKeyValueItem.Key == 8,
                IsSendOther = (((this.input2.SelectedKeyValueItem.Key != 4) && (this.input2.SelectedKeyValueItem.Key != 8)) && (this.input2.SelectedKeyValueItem.Key != 0)),
                DescOther = ((this.input2.SelectedKeyValueItem.Key != 4) && ((this.input2.SelectedKeyValueItem.Key != 8) && (this.input2.SelectedKeyValueItem.Key != 0))) ? this.input2.SelectedKeyValueItem.Value : "",
                NameAgent = (state != null) ? state.HolderCasePartyDesc : "",
                Motion57 = { NumberOfPreliminaryProceedings = sourceNumber },
                Arguments = {
                Arguments = this.input4.Text,
                FullName = AttorneyPower.AttorneyPower.Name,
                DateCreated = DateTime.Now.ToString("dd/MM/yyyy")
             }
            };
        }

        /// <summary>
        /// Fills obj.Message for one source number and returns a list holding its single serialized
        /// string. obj is changed in place, so a later call overwrites these fields.
        /// </summary>
        public List<string> GetXmlMotionThirdPartySeizureRealization(BaseOpenMotion obj, string sourceNumber)
        {
            List<string> list = new List<string>();
            // The selected row for this number supplies the holder. HolderCasePartyID is sent only
            // for rows under holder 192 or 9003 and is empty otherwise, including when no row
            // matches; HolderCasePartyDesc is sent empty.
            ListDictionarySourceNumber data = (from m in this.ListDictionarySelectSourceNumber where m.SourceCaseSequenceNum == sourceNumber select m).FirstOrDefault();

            obj.Message.MotionThirdPartySeizureRealization = new BaseMotionThirdPartySeizureRealization
            {
                SourceCaseSequenceNum = sourceNumber,
                NotificationTypeID = this.input2.SelectedKeyValueItem.Key,
                AssetDesc = this.input3.SelectedKeyValueItem.Value,
                HolderCasePartyID = (data != null && (data.HolderID == 192 || data.HolderID == 9003)) ? data.HolderCasePartyID.ToString() : "",
                HolderCasePartyDesc = ""
            };
            obj.Message.MotionData.Explanation = this.input4.Text;
            obj.Message.Type = "MotionThirdPartySeizureRealization";
            list.Add(Helper.Serialze(obj, new KeyValuePair<string, string>()));
            return list;
        }

        public void SetCaseSequenceNumFromInput(string caseSequenceNum)
        {
            input1.Text = caseSequenceNum;
        }

        /// <summary>
        /// Clears input1 and refills it from all loaded proceedings with a shorter label (number,
        /// type, holder description). Both branches fill the same items; the flag only switches the
        /// link text and then flips. The link starts hidden in InitializeComponent.
        /// </summary>
        private void linkExPosigion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Resets the selection to key 0 and empty text before the items change.
            this.input1.SelectedKeyValueItem = new KeyValuePair<int, string>();
            this.input1.Text = string.Empty;
            this.input1.Show();
            if (this.IsAllSourceCaseSequenceNum)
            {
                this.input1.FillKeyValueItems(this.AllSourceCaseSequenceNum.ToDictionary((WebApiExecutionProceedingModelWithState m) => m.ID, (WebApiExecutionProceedingModelWithState m) => m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType + " " + m.HolderCasePartyDesc));
                this.linkExPosigion.Text = "לבחור מכל הרשימת העליכים בתיק";
                this.IsAllSourceCaseSequenceNum = false;
            }
            else
            {
                this.input1.FillKeyValueItems(this.AllSourceCaseSequenceNum.ToDictionary((WebApiExecutionProceedingModelWithState m) => m.ID, (WebApiExecutionProceedingModelWithState m) => m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType + " " + m.HolderCasePartyDesc));
                this.linkExPosigion.Text = "לבחור מרשימה של העליכים למימוש";
                this.IsAllSourceCaseSequenceNum = true;
            }
        }

        /// <summary>
        /// Offers three ways to add proceedings by state. The menu is right-to-left and opens 50
        /// pixels below the button's top-left corner.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            ContextMenu menu = new ContextMenu(new MenuItem[] { new MenuItem("כל רשומי העיקול בסטטוס: נרשם עיקול", new EventHandler(this.MenuItemClick_StatusSignedUp)), new MenuItem("כל רשומי העיקול בסטטוס: אין יתרת זכות", new EventHandler(this.MenuItemClick_StatusNoBalance)), new MenuItem("כל רשומי העיקול בסטטוס: נרשם", new EventHandler(this.MenuItemClick_StatusAllSigned)) })
            {
                RightToLeft = RightToLeft.Yes
            };
            menu.Show(this.button, new Point(0, 50));
        }

        /// <summary>
        /// Adds proceedings in state 21.
        /// </summary>
        private void MenuItemClick_StatusSignedUp(object sender, EventArgs e)
        {
            this.AddGroup(21);
        }

        /// <summary>
        /// Adds proceedings in state 92.
        /// </summary>
        private void MenuItemClick_StatusNoBalance(object sender, EventArgs e)
        {
            this.AddGroup(92);
        }

        /// <summary>
        /// Adds both states. AddGroup skips numbers that are already selected, so running both
        /// never duplicates a row.
        /// </summary>
        private void MenuItemClick_StatusAllSigned(object sender, EventArgs e)
        {
            this.AddGroup(21);
            this.AddGroup(92);
        }

        /// <summary>
        /// Enter in input1 adds its current selection, the same as a list change does.
        /// </summary>
        private void input1_EventKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.AppendSourceNumbers();
            }
        }

        /// <summary>
        /// Adds each loaded proceeding whose StateId equals stateId and whose number is not yet
        /// selected, appending to the list and the list box in step. New rows start with
        /// HolderCasePartyID 0 and empty holder text, and keep AdditionalCommnets only for holder
        /// 192 or 9003.
        /// </summary>
        private void AddGroup(int stateId)
        {
            foreach (WebApiExecutionProceedingModelWithState state in (from m in this.AllSourceCaseSequenceNum
                                                                       where m.StateId == stateId
                                                                       select m).ToList<WebApiExecutionProceedingModelWithState>())
            {
                WebApiExecutionProceedingModelWithState model = state;
                if ((from m in this.ListDictionarySelectSourceNumber
                     where m.SourceCaseSequenceNum == model.SourceCaseSequenceNum
                     select m).FirstOrDefault<ListDictionarySourceNumber>() == null)
                {
                    this.ListDictionarySelectSourceNumber.Add(new ListDictionarySourceNumber
                    {
                        SourceCaseSequenceNum = model.SourceCaseSequenceNum,
                        Descriptions = model.SourceCaseSequenceNum + " " + model.ExecutionProceedingType + " " + model.HolderCasePartyDesc + "," + model.ExecutionProceedingState + " " + model.DateCteated.ToString("dd/MM/yyyy"),
                        HolderID = model.HolderID,
                        HolderCasePartyID = 0,
                        HolderCasePartyDesc = "",
                        AdditionalCommnets = (model.HolderID == 192 || model.HolderID == 9003) ? model.AdditionalCommnets : ""
                    });
                    this.listBoxSourceCaseSequenceNum.Items.Add(model.SourceCaseSequenceNum + " " + model.ExecutionProceedingType + " " + model.HolderCasePartyDesc + "," + model.ExecutionProceedingState + " " + model.DateCteated.ToString("dd/MM/yyyy"));
                }
            }
            // Selects the first row only when nothing is selected, so an existing selection is
            // kept.
            if (this.listBoxSourceCaseSequenceNum.SelectedIndex == -1 && this.listBoxSourceCaseSequenceNum.Items.Count > 0)
            {
                this.listBoxSourceCaseSequenceNum.SelectedIndex = 0;
            }
            // Refreshes input5 and label3 for whichever row is now selected.
            this.AddComments();
        }

        /// <summary>
        /// Adds the proceeding whose ID is selected in input1. It returns without change when no
        /// proceeding has that ID or when the number is already selected.
        /// </summary>
        private void AppendSourceNumbers()
        {
            WebApiExecutionProceedingModelWithState state = (from m in this.AllSourceCaseSequenceNum
                                                             where m.ID == this.input1.SelectedKeyValueItem.Key
                                                             select m).FirstOrDefault<WebApiExecutionProceedingModelWithState>();
            if (state == null)
            {
                return;
            }
            if ((from m in this.ListDictionarySelectSourceNumber
                 where m.SourceCaseSequenceNum == state.SourceCaseSequenceNum
                 select m).FirstOrDefault<ListDictionarySourceNumber>() == null)
            {
                this.ListDictionarySelectSourceNumber.Add(new ListDictionarySourceNumber
                {
                    SourceCaseSequenceNum = state.SourceCaseSequenceNum,
                    Descriptions = state.SourceCaseSequenceNum + " " + state.ExecutionProceedingType + " " + state.HolderCasePartyDesc + "," + state.ExecutionProceedingState + " " + state.DateCteated.ToString("dd/MM/yyyy"),
                    HolderID = state.HolderID,
                    HolderCasePartyID = 0,
                    HolderCasePartyDesc = "",
                    AdditionalCommnets = (state.HolderID == 192 || state.HolderID == 9003) ? state.AdditionalCommnets : ""
                });
                // The list box shows input1's label, which has the full format from AddCaseNumber
                // or the shorter one after the link is used; Descriptions stores the full format.
                this.listBoxSourceCaseSequenceNum.Items.Add(this.input1.SelectedKeyValueItem.Value);
                // Count - 1 points at the new row only while the list and the list box hold the
                // same number of items.
                this.listBoxSourceCaseSequenceNum.SelectedIndex = this.ListDictionarySelectSourceNumber.Count - 1;
                this.AddComments();
            }
        }

        /// <summary>
        /// Shows input5 and label3 for the selected row when its holder is 192 or 9003, and hides
        /// them for other rows. With no selection it leaves their visibility unchanged, unlike
        /// listBoxSourceCaseSequenceNum_Click.
        /// </summary>
        private void AddComments()
        {
            if (this.listBoxSourceCaseSequenceNum.SelectedIndex != -1)
            {
                // Indexing the list by the list box index relies on the two staying aligned.
                ListDictionarySourceNumber item = this.ListDictionarySelectSourceNumber[this.listBoxSourceCaseSequenceNum.SelectedIndex];
                if ((item.HolderID == 192) || (item.HolderID == 9003))
                {
                    this.SetFillKeyValueItemsTo_Input5(item);
                    // label3 shows the row's number and its additional comments.
                    this.label3.Text = item.SourceCaseSequenceNum + " - " + item.AdditionalCommnets;
                    this.Visible_label3_input5(true);
                }
                else
                {
                    this.Visible_label3_input5(false);
                }
            }
            this.LastSelectIndex = this.listBoxSourceCaseSequenceNum.SelectedIndex;
        }

        /// <summary>
        /// Removes the selected row from both collections, then selects the row above it, or the
        /// new first row when the top row was removed. Example: removing index 2 selects index 1;
        /// removing index 0 of three rows selects index 0, the former second row. With nothing
        /// selected, index is -2 and nothing is removed or selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = this.listBoxSourceCaseSequenceNum.SelectedIndex - 1;
            if (this.listBoxSourceCaseSequenceNum.SelectedIndex != -1)
            {
                this.ListDictionarySelectSourceNumber.RemoveAt(index + 1);
                this.listBoxSourceCaseSequenceNum.Items.RemoveAt(this.listBoxSourceCaseSequenceNum.SelectedIndex);
            }
            if (index > -1)
            {
                this.listBoxSourceCaseSequenceNum.SelectedIndex = index;
            }
            if ((index == -1) && (this.listBoxSourceCaseSequenceNum.Items.Count != 0))
            {
                this.listBoxSourceCaseSequenceNum.SelectedIndex = 0;
            }
            this.AddComments();
        }

        /// <summary>
        /// Each change of input1's selection adds that proceeding, so picking an item is enough;
        /// AppendSourceNumbers ignores numbers already selected.
        /// </summary>
        private void input1_EventListChange(object sender, ListChangedEventArgs e)
        {
            this.AppendSourceNumbers();
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prepares input5 for one row. The caption depends on whether the holder is 192, and the
        /// items are the loaded holders whose CentralHolderID equals the row's HolderID, keyed by
        /// their own HolderID. The row's stored choice is then restored, which is key 0 and empty
        /// text when none was made.
        /// </summary>
        private void SetFillKeyValueItemsTo_Input5(ListDictionarySourceNumber item)
        {
            if (item.HolderID == 192)
            {
                input5.Caption = "בחר בית המשפט שבו נתפסו כספי";
            }
            else
            {
                input5.Caption = "בחר גורם ממשלתי";
            }
            // ToDictionary throws ArgumentException if two matching holders share a HolderID.
            input5.FillKeyValueItems((from m in SeizureHoldersForMotion
                                      where m.CentralHolderID == item.HolderID
                                      select m).ToDictionary((WebApiSeizureHoldersForMotion8 m) => m.HolderID, (WebApiSeizureHoldersForMotion8 m) => m.HolderDesc));
            this.input5.SelectedKeyValueItem = new KeyValuePair<int, string>(item.HolderCasePartyID, item.HolderCasePartyDesc);
            input5.Text = item.HolderCasePartyDesc;
        }
        /// <summary>
        /// Shows or hides label3 and input5 as a pair.
        /// </summary>
        private void Visible_label3_input5(bool visible)
        {
            label3.Visible = visible;
            input5.Visible = visible;
        }

        /// <summary>
        /// Uses the same display logic as AddComments, but with no selection it also hides input5
        /// and label3.
        /// </summary>
        private void listBoxSourceCaseSequenceNum_Click(object sender, EventArgs e)
        {
            if (this.listBoxSourceCaseSequenceNum.SelectedIndex != -1)
            {
                ListDictionarySourceNumber item = this.ListDictionarySelectSourceNumber[this.listBoxSourceCaseSequenceNum.SelectedIndex];
                if ((item.HolderID == 192) || (item.HolderID == 9003))
                {
                    this.SetFillKeyValueItemsTo_Input5(item);
                    this.label3.Text = item.SourceCaseSequenceNum + " - " + item.AdditionalCommnets;
                    this.Visible_label3_input5(true);
                }
                else
                {
                    this.Visible_label3_input5(false);
                }

            }
            else
            {
                this.Visible_label3_input5(false);
            }
            this.LastSelectIndex = this.listBoxSourceCaseSequenceNum.SelectedIndex;
        }

        /// <summary>
        /// Stores input5's choice in the selected row. This is what moves HolderCasePartyID off 0,
        /// so the check in ValidateMotionThirdPartySeizureRealization passes and
        /// GetXmlMotionThirdPartySeizureRealization sends the ID.
        /// </summary>
        private void input5_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (this.listBoxSourceCaseSequenceNum.SelectedIndex != -1)
            {
                this.ListDictionarySelectSourceNumber[this.listBoxSourceCaseSequenceNum.SelectedIndex].HolderCasePartyID = this.input5.SelectedKeyValueItem.Key;
                this.ListDictionarySelectSourceNumber[this.listBoxSourceCaseSequenceNum.SelectedIndex].HolderCasePartyDesc = this.input5.SelectedKeyValueItem.Value;
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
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
        /// Creates and lays out the child controls and wires their events. input1, input2, input3
        /// and input5 start as type String, and InitializeLists or AddCaseNumber switch them to
        /// combos later. input5 and linkExPosigion start hidden, and each Input's
        /// SelectedKeyValueItem is read from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionThirdPartySeizureRealization));
            this.input2 = new Input();
            this.input4 = new Input();
            this.input1 = new Input();
            this.input3 = new Input();
            this.linkExPosigion = new LinkLabel();
            this.button = new Button();
            this.listBoxSourceCaseSequenceNum = new ListBox();
            this.btnDelete = new Button();
            this.label3 = new Label();
            this.label5 = new Label();
            this.input5 = new Input();
            base.SuspendLayout();
            this.input2.BackColor = Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "אופן המצאה";
            this.input2.CaptionLength = 10;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.input2.InputType = Input.InputTypes.String;
            this.input2.Location = new Point(0x176, 0xe8);
            this.input2.Margin = new Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input2.SelectedKeyValueItem");
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new Size(0x19e, 0x1d);
            this.input2.TabIndex = 1;
            this.input2.TextLength = 0x1c;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            this.input4.BackColor = Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 15;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input4.ForeColor = SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new Point(0, 0x145);
            this.input4.Margin = new Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input4.SelectedKeyValueItem");
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new Size(0x30f, 0x5c);
            this.input4.TabIndex = 3;
            this.input4.TextLength = 60;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            this.input1.BackColor = Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "מס' ההליך";
            this.input1.CaptionLength = 9;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input1.InputType = Input.InputTypes.String;
            this.input1.Location = new Point(0, 15);
            this.input1.Margin = new Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input1.SelectedKeyValueItem");
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new Size(0x312, 30);
            this.input1.TabIndex = 0;
            this.input1.TextLength = 0x40;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            this.input1.EventKeyPress += new Input.InputKeyPressEventHandler(this.input1_EventKeyPress);
            this.input1.EventListChange += new Input.InputListChangeEventHandler(this.input1_EventListChange);
            this.input3.BackColor = Color.Transparent;
            this.input3.BorderVisible = true;
            this.input3.Caption = "בחר נכס";
            this.input3.CaptionLength = 7;
            this.input3.DataField = null;
            this.input3.FilePathFilter = null;
            this.input3.FilePathMultiselect = false;
            this.input3.FilePathTitle = null;
            this.input3.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input3.InputType = Input.InputTypes.String;
            this.input3.Location = new Point(0, 0xe8);
            this.input3.Margin = new Padding(4);
            this.input3.Name = "input3";
            this.input3.ReadOnly = false;
            this.input3.RightToLeft = RightToLeft.Yes;
            this.input3.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input3.SelectedKeyValueItem");
            this.input3.ShowToolTipIcon = false;
            this.input3.Size = new Size(0x179, 0x1d);
            this.input3.TabIndex = 2;
            this.input3.TextLength = 0x1b;
            this.input3.ToolTipText = null;
            this.input3.Value = "";
            this.input3.WaterMarkText = "";
            this.linkExPosigion.AutoSize = true;
            this.linkExPosigion.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.linkExPosigion.Location = new Point(0x61, 0x9b);
            this.linkExPosigion.Name = "linkExPosigion";
            this.linkExPosigion.Size = new Size(0x73, 0x10);
            this.linkExPosigion.TabIndex = 4;
            this.linkExPosigion.TabStop = true;
            this.linkExPosigion.Text = "כל ההליכים בתיק";
            this.linkExPosigion.Visible = false;
            this.linkExPosigion.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkExPosigion_LinkClicked);
            this.button.FlatAppearance.BorderColor = Color.Gray;
            this.button.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.button.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.button.FlatStyle = FlatStyle.Flat;
            this.button.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.button.Location = new Point(0x1a2, 0xc3);
            this.button.Name = "button";
            this.button.Size = new Size(0xb1, 30);
            this.button.TabIndex = 5;
            this.button.Text = "הוסף רשימת הליכים";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new EventHandler(this.button_Click);
            this.listBoxSourceCaseSequenceNum.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listBoxSourceCaseSequenceNum.ForeColor = SystemColors.ControlText;
            this.listBoxSourceCaseSequenceNum.FormattingEnabled = true;
            this.listBoxSourceCaseSequenceNum.ItemHeight = 0x13;
            this.listBoxSourceCaseSequenceNum.Location = new Point(3, 0x33);
            this.listBoxSourceCaseSequenceNum.Name = "listBoxSourceCaseSequenceNum";
            this.listBoxSourceCaseSequenceNum.RightToLeft = RightToLeft.Yes;
            this.listBoxSourceCaseSequenceNum.ScrollAlwaysVisible = true;
            this.listBoxSourceCaseSequenceNum.Size = new Size(780, 0x89);
            this.listBoxSourceCaseSequenceNum.TabIndex = 12;
            this.listBoxSourceCaseSequenceNum.Click += new EventHandler(this.listBoxSourceCaseSequenceNum_Click);
            this.btnDelete.FlatAppearance.BorderColor = Color.Gray;
            this.btnDelete.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.btnDelete.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.btnDelete.Location = new Point(0x259, 0xc3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0xb6, 30);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "הסר עיקול מרשימה";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 7f);
            this.label3.Location = new Point(3, 0x12f);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 12);
            this.label3.TabIndex = 0x12;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(0x297, 0x12f);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0, 0x12);
            this.label5.TabIndex = 0x14;
            this.input5.BackColor = Color.Transparent;
            this.input5.BorderVisible = true;
            this.input5.Caption = "לבית המשפט  שבו נתפסו כספי";
            this.input5.CaptionLength = 0x1c;
            this.input5.Cursor = Cursors.Default;
            this.input5.DataField = null;
            this.input5.FilePathFilter = null;
            this.input5.FilePathMultiselect = false;
            this.input5.FilePathTitle = null;
            this.input5.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xb1);
            this.input5.InputType = Input.InputTypes.String;
            this.input5.Location = new Point(0, 0x10d);
            this.input5.Margin = new Padding(4);
            this.input5.Name = "input5";
            this.input5.ReadOnly = false;
            this.input5.RightToLeft = RightToLeft.Yes;
            this.input5.SelectedKeyValueItem = (KeyValuePair<int, string>)resources.GetObject("input5.SelectedKeyValueItem");
            this.input5.ShowToolTipIcon = false;
            this.input5.Size = new Size(0x311, 0x1d);
            this.input5.TabIndex = 0x15;
            this.input5.TextLength = 50;
            this.input5.ToolTipText = null;
            this.input5.Value = "";
            this.input5.Visible = false;
            this.input5.WaterMarkText = "";
            this.input5.EventListChange += new Input.InputListChangeEventHandler(this.input5_EventListChange);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.input5);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.listBoxSourceCaseSequenceNum);
            base.Controls.Add(this.button);
            base.Controls.Add(this.linkExPosigion);
            base.Controls.Add(this.input3);
            base.Controls.Add(this.input1);
            base.Controls.Add(this.input4);
            base.Controls.Add(this.input2);
            base.Name = "MotionThirdPartySeizureRealization";
            base.Size = new Size(0x32d, 0x1b7);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// One selected proceeding, a row in ListDictionarySelectSourceNumber; Descriptions holds
        /// the full label text.
        /// </summary>
        public class ListDictionarySourceNumber
        {
            public string SourceCaseSequenceNum { get; set; }

            public string Descriptions { get; set; }

            /// <summary>
            /// HolderID 192 or 9003 marks a row that needs a holder chosen in input5.
            /// </summary>
            public int HolderID { get; set; }

            /// <summary>
            /// Holder ID chosen in input5; it is 0 until a choice is stored.
            /// </summary>
            public int HolderCasePartyID { get; set; }

            public string HolderCasePartyDesc { get; set; }

            /// <summary>
            /// Filled only for rows under holder 192 or 9003 and shown in label3.
            /// </summary>
            public string AdditionalCommnets { get; set; }
        }
    }
}
