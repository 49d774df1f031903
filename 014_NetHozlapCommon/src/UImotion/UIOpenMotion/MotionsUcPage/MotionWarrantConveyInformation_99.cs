/*
 * Lets the user pick information sources, keeps the picks in a dictionary whose entries line up
 * row for row with a list box, and shows a total of 8 per pick in txtTotal. InitializeLists must
 * run first: it loads the source rows through the system-table web service, fills the combo box
 * from them and creates the dictionary the other methods read. Sources are added one at a time
 * from the combo box, by link click or Enter, or by group through a context menu. They are removed
 * singly or all at once, and each of these paths ends by recomputing the total.
 * ValidateMotionWarrantConveyInformation commits any pending combo selection before checking that
 * something was chosen. InsertPdfP213_99 and GetXmlWarrantConveyInformation turn the dictionary
 * into output by mapping its keys back to rows in listInfoSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Model;
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionWarrantConveyInformation_99 : UserControl
    {
        /// <summary>
        /// Every source row loaded by InitializeLists; group filtering and the ID lookups in the
        /// output builders search this list, so it must be filled before any of them run.
        /// </summary>
        List<InfoTypeToInfoSource> listInfoSource = null;
        /// <summary>
        /// Chosen sources keyed by InfoSourceID, or by its negation for a repeated ID. Delete finds
        /// entries by list-box row position, so entries must stay in the same order as
        /// listBoxCodeAgent's items. Its Count alone drives the total.
        /// </summary>
        private Dictionary<int, string> listBoxDictionaryGorem = null;



        public MotionWarrantConveyInformation_99()
        {
            InitializeComponent();
        }

        // this control can be used alone, so it must initialize its lists in the code behind.
        public void InitializeLists()
        {
            listBoxDictionaryGorem = new Dictionary<int, string>();
            // The user ID is set on the repository before the fetch on the next line, which
            // depends on it.
            wsRepositorySysTable.CurrentUserId = new Data.TelveraRepository().GetLegalUserID();
            listInfoSource = wsRepositorySysTable.GetInfoTypeToInfoSource().ToList<InfoTypeToInfoSource>();
            this.inputCodeGorem.InputType = NetHozlapCommon.Input.InputTypes.TYPE_COMBOBOX;
            // The input is switched to a combo box before it is filled, so the key/value items
            // land in a selectable list.
            this.inputCodeGorem.FillKeyValueItems(GetDictionaryInfoTypeToInfoSource(listInfoSource));
            this.txtTotal.Text = "0 ש\"ח";
        }
     

        private void btnDelete_Click(object sender, EventArgs e)
        {
           


            // The target row is worked out before removal. Removing row 2 of four reselects row 1.
            // Removing row 0 gives -1, which falls to the row-0 case below. With no selection this
            // is -2, so neither reselect branch runs.
            int toLast = listBoxCodeAgent.SelectedIndex - 1;
            if (listBoxCodeAgent.SelectedIndex != -1)
            {
                // ElementAt uses the selected row index as a position in the dictionary, which
                // only works while the dictionary and the list box share order.
                listBoxDictionaryGorem.Remove(listBoxDictionaryGorem.ElementAt(listBoxCodeAgent.SelectedIndex).Key);
                // The remaining entries are copied into a fresh dictionary before the matching
                // list-box row is removed.
                listBoxDictionaryGorem = listBoxDictionaryGorem.ToDictionary(p => p.Key, p => p.Value);
                listBoxCodeAgent.Items.RemoveAt(listBoxCodeAgent.SelectedIndex);
            }
            if (toLast > -1)
                listBoxCodeAgent.SelectedIndex = toLast;

            if (toLast == -1 && listBoxCodeAgent.Items.Count != 0)
                listBoxCodeAgent.SelectedIndex = 0;



            RecalculationTotalPrice();
               }

        private void linkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppendGorem(true);
        }

        /// <summary>
        /// IsByEventArgs only chooses whether a duplicate pops up a warning. Either way, the combo
        /// is cleared and the total recomputed afterwards.
        /// </summary>
        private void AppendGorem(bool IsByEventArgs)
        {
            if (!ExistItem(IsByEventArgs))
            {
                // A cleared combo holds a default pair whose Value is null, so an Enter or a
                // validation with nothing picked adds nothing.
                if (inputCodeGorem.SelectedKeyValueItem.Value != null)
                {
                    KeyValuePair<int, string> selected = inputCodeGorem.SelectedKeyValueItem;
                    listBoxDictionaryGorem.Add(selected.Key, selected.Value);
                    // The row shows the combo's text, while the dictionary stores the selected
                    // item's value.
                    listBoxCodeAgent.Items.Add(inputCodeGorem.Text);
                }
            }
            // The reset happens even when the pick was a duplicate, so the user always starts from
            // an empty input.
            inputCodeGorem.SelectedKeyValueItem = new KeyValuePair<int, string>();
            inputCodeGorem.Text = null;

            RecalculationTotalPrice();
        }

        // new 22/12/2016 - 99.9
        public void RecalculationTotalPrice()
        {
            // The total is count times 8, so three chosen sources show 24.
            int Total = listBoxDictionaryGorem.Count * 8;
            this.txtTotal.Text = Total.ToString() + " ש\"ח  "; // RTL space.
        }

        /// <summary>
        /// Used for group additions. A code already present is skipped without a message. The row
        /// text is the code padded to three digits, two spaces, the name, four spaces and the
        /// entity type: code 7 becomes "007  name    type".
        /// </summary>
        private void AppendGorem(int goremCodeId, string goremName, string entityType, bool calculateTotals = true)
        {
            if (listBoxDictionaryGorem.ContainsKey(goremCodeId))
                return;

            listBoxDictionaryGorem.Add(goremCodeId, goremName);
            listBoxCodeAgent.Items.Add(goremCodeId.ToString().PadLeft(3, '0') + new string(' ', 2) + goremName + new string(' ', 4) + entityType);
        }

        private void AppendGoremListByGroupId(int groupCodeId)
        {
            IEnumerable<InfoTypeToInfoSource> goremGroup = new List<InfoTypeToInfoSource>();

            #region By Group Selection
            // Group IDs 1 to 12 filter rows by InfoEntityTypeID, and 0 takes every loaded row.
            if (groupCodeId != 0)
            {
                goremGroup = listInfoSource.Where(m => m.InfoEntityTypeID == groupCodeId).ToList();
            }
            #endregion

            #region All GROUPS (0 value select)
            else
            {
                goremGroup = listInfoSource;
            }
            #endregion

            foreach (InfoTypeToInfoSource gorem in goremGroup)
            {
                AppendGorem(gorem.InfoSourceID, gorem.InfoSourseDesc, gorem.EntityType, false);
            }

            // The total is recomputed once, after the whole group has been added.
            RecalculationTotalPrice();
        }

        private Dictionary<int, string> GetDictionaryInfoTypeToInfoSource(List<InfoTypeToInfoSource> list)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (var item in list)
            {
                try
                {
                    // The display text uses the same layout as group-added rows. Dictionary.Add
                    // throws on a repeated InfoSourceID, which sends the row to the catch.
                    dic.Add(item.InfoSourceID, item.InfoSourceID.ToString().PadLeft(3, '0') + new string(' ', 2) + item.InfoSourseDesc + new string(' ', 4) + item.EntityType);
                }
                catch (Exception)
                {
                    // A repeated InfoSourceID is stored under its negated key so the combo box
                    // still lists it; a later occurrence of the same ID replaces that entry.
                    dic[-item.InfoSourceID] = item.InfoSourceID.ToString().PadLeft(3, '0') + new string(' ', 2) + item.InfoSourseDesc + new string(' ', 4) + item.EntityType;
                }

            }
            return dic;
        }

        private bool ExistItem(bool forceMsgBoxOnExist)
        {
            // With nothing selected the key is the default 0, so this looks for an entry keyed 0.
            bool isExist = listBoxDictionaryGorem.ContainsKey(inputCodeGorem.SelectedKeyValueItem.Key);
            if (isExist)
            {
                if (forceMsgBoxOnExist)
                {
                    string strWarning = "הגורם " + inputCodeGorem.Text + " כבר קיים ברשימה.";
                    string strHeadWarning = "Error Detected in Input";
                    MessageBoxButtons ButtonsWarning = MessageBoxButtons.OK;
                    MessageBox.Show(strWarning, strHeadWarning, ButtonsWarning);
                }
            }
            return isExist;
        }

        /// <summary>
        /// Only the first entry is read. The returned text starts at that entry's first space, so
        /// leading spaces are kept, and a value with no space is returned whole. An empty selection
        /// gives "".
        /// </summary>
        public string GetNameGorem()
        {
            foreach (var item in listBoxDictionaryGorem)
            {
                int getOnlyNameGorem = item.Value.IndexOf(' ');
                return ((getOnlyNameGorem != -1) ? item.Value.Substring(getOnlyNameGorem) : item.Value);
            }
            return "";
        }

        /// <summary>
        /// Returns the first entry's key as text, which is negative for an entry stored under a
        /// negated ID, or "" when nothing is chosen.
        /// </summary>
        public string GetCodeGorem()
        {
            foreach (var item in listBoxDictionaryGorem)
            {
                int returnCode = item.Key;
                return returnCode.ToString();
            }
            return "";
        }

        public string ValidateMotionWarrantConveyInformation()
        {
            string errorMessage = string.Empty;

            // A source still sitting in the combo is committed without a warning before the
            // emptiness check, so a typed pick counts as chosen.
            AppendGorem(false);

            if (listBoxDictionaryGorem.Count == 0)
            {
                errorMessage += string.Format("לא נבחר אף גורם. חובה לבחור גורם .\n");
            }

            return errorMessage;
        }

        /// <summary>
        /// Copies header, asker and predicate from the base model, marks the form as a motion 99
        /// and fills in the attorney's details. The object is returned untyped.
        /// </summary>
        public object InsertPdfP213_99(BaseMotion baseModel, UIModelMotion attorneyPower, bool IsSendByNetwork)
        {
            P213 p213 = new P213();

            p213.Header = baseModel.Header;
            p213.Asker = baseModel.Asker;
            p213.Predicate = baseModel.Predicate;
            p213.IsMotion99 = true;
            p213.IsVoucher = false;
            p213.Motion99 = GetListCodeAgents();
            p213.LicenseNum = Helper.nzInt(attorneyPower.AttorneyPower.LicenseNumber).ToString();
            // The first name is the text before the first space. The last name on the next line
            // keeps that space: "A B" gives "A" and " B". A name with no space fills both fields
            // with the whole name.
            p213.FirstName = attorneyPower.AttorneyPower.Name.IndexOf(' ') != -1 ? attorneyPower.AttorneyPower.Name.Substring(0, attorneyPower.AttorneyPower.Name.IndexOf(' ')) : attorneyPower.AttorneyPower.Name;
            p213.LastName = attorneyPower.AttorneyPower.Name.IndexOf(' ') != -1 ? attorneyPower.AttorneyPower.Name.Substring(attorneyPower.AttorneyPower.Name.IndexOf(' ')) : attorneyPower.AttorneyPower.Name;
            p213.PhoneNumder = attorneyPower.AttorneyPower.FirmPhoneNumber;
            p213.Email = "";

            // Attorney bank account is existing.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p213.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                p213.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                p213.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                p213.IsDirectDebitAuthorization = true;
            }

            if (IsSendByNetwork)
                p213.DescToNetwork = "גורמים נוספים בתקשורת.";

            // The signature is the attorney's full name as stored.
            p213.Arguments.Signature = attorneyPower.AttorneyPower.Name;
            return p213;
        }

        private List<P213.Motion99Node> GetListCodeAgents()
        {
            List<P213.Motion99Node> node = new List<P213.Motion99Node>();
            foreach (var item in  listBoxDictionaryGorem)
            {
                // Math.Abs maps a negated key back to its real InfoSourceID, and FirstOrDefault
                // takes the first row with that ID.
                node.Add(new P213.Motion99Node()
                {
                    NameAgents = listInfoSource.FirstOrDefault(m => m.InfoSourceID ==  Math.Abs(item.Key)).InfoSourseDesc.ToString(),
                    NumberInformation = "",
                });
            }
            return node;
        }

        // 13/01/2016
        public List<string> GetXmlWarrantConveyInformation(BaseOpenMotion obj)
        {

            // The list always holds exactly one serialized message.
            List<string> ListBaseMessage = new List<string>();
            // The section is created fresh on every call, so earlier calls leave nothing behind in
            // obj.
            obj.Message.MotionWarrantConveyInformation = new BaseMotionWarrantConveyInformation();
            obj.Message.MotionWarrantConveyInformation.InformationSources = new List<BaseMotionWarrantConveyInformation.InformationEntity>();
            foreach (var item in listBoxDictionaryGorem)
            {
                // A negated key marks the later duplicate, so LastOrDefault picks the last row
                // with that ID, while a positive key uses the first. Each source is sent with
                // IsPermmitedToWinner "1".
                obj.Message.MotionWarrantConveyInformation.InformationSources.Add(
                    new BaseMotionWarrantConveyInformation.InformationEntity()
                    {
                        InfoSourceID = Math.Abs(item.Key).ToString(),
                        InfoEntityType = (item.Key < 0 ? listInfoSource.LastOrDefault(m => m.InfoSourceID == -item.Key) : listInfoSource.FirstOrDefault(m => m.InfoSourceID == item.Key)).InfoEntityTypeID.ToString(),
                        IsPermmitedToWinner = "1"
                    }
                    );
            }

            // create additional fields.
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.CityID = "";
            // The additional-source block is sent with empty strings and a "0" flag.
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.IsAdditionalDataOpenToWinner = "0";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.OtherInformationSource = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.OtherInformationSourceInformationTypes = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.POBOX = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.StreetAndBuilding = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.ZipCode = "";



            // Serialze and add to BaseMessage list.
            ListBaseMessage.Add(Helper.Serialze(obj));
            return ListBaseMessage;

        }

        private void inputCodeGorem_EventKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter adds the current pick the same way the link does, including the duplicate
            // warning.
            if (e.KeyChar == '\r') { AppendGorem(true); }
        }

        // 19/02/18 - 99.9.
        private void inputCodeGorem_Load(object sender, EventArgs e)
        {

        }

        /* 19/02/18 - menu instead add button (99.9)  */
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on each click. Its entries map in order to group IDs 1 through
            // 12, then a separator, then the all-groups entry, which maps to 0.
            var mnu = new ContextMenu(new MenuItem[]
                                         {
                                             new MenuItem("מקורות הכנסה", MenuItemClick_GoremSourcesOfIncome),
                                             new MenuItem("נכסים כספיים", MenuItemClick_GoremMonetaryAssets),
                                             new MenuItem("נכסים- אחר", MenuItemClick_GoremOtherAssets),
                                             new MenuItem("כלי רכב", MenuItemClick_GoremVehicles),
                                             new MenuItem("חובות והוצאות", MenuItemClick_GoremObligationsAndExpenses),
                                             new MenuItem("פירוקים", MenuItemClick_GoremLiquidation),
                                             new MenuItem("יציאות וכניסות מישראל", MenuItemClick_GoremExitsAndEntriesFromIsrael),    
                                             new MenuItem("כתובות", MenuItemClick_GoremAddress),
                                             new MenuItem("מידע מבית משפט", MenuItemClick_GoremCourtInfo),
                                             new MenuItem("מידע- אחר", MenuItemClick_GoremInfoOther),                                                                                                                                 
                                             new MenuItem("תנועות עו\"ש", MenuItemClick_GoremMovements),
                                             new MenuItem("נכסים - בנקים", MenuItemClick_GoremAssetsBanks),
                                             new MenuItem("-"),
                                             new MenuItem("כל הגורמים", MenuItemClick_GoremAll)
                                         })
            {RightToLeft = RightToLeft.Yes};

            // The menu opens at the button's bottom-left corner.
            mnu.Show(btnAddGroup, new Point(0, btnAddGroup.Height));
        }

        private void MenuItemClick_GoremSourcesOfIncome(object sender, EventArgs e)
        {
            // Each handler below passes its menu entry's group ID to AppendGoremListByGroupId.
            AppendGoremListByGroupId(1);
        }

        private void MenuItemClick_GoremMonetaryAssets(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(2);
        }

        private void MenuItemClick_GoremOtherAssets(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(3);
        }

        private void MenuItemClick_GoremVehicles(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(4);
        }

        private void MenuItemClick_GoremObligationsAndExpenses(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(5);
        }

        private void MenuItemClick_GoremLiquidation(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(6);
        }

        private void MenuItemClick_GoremExitsAndEntriesFromIsrael(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(7);
        }

        private void MenuItemClick_GoremAddress(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(8);
        }

        private void MenuItemClick_GoremCourtInfo(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(9);
        }
        private void MenuItemClick_GoremInfoOther(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(10);
        }

        private void MenuItemClick_GoremMovements(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(11);
        }

        private void MenuItemClick_GoremAssetsBanks(object sender, EventArgs e)
        {
            AppendGoremListByGroupId(12);
        }

        private void MenuItemClick_GoremAll(object sender, EventArgs e)
        {
            // Zero adds every loaded source, skipping any already chosen.
            AppendGoremListByGroupId(0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // 99.9 create new dictionary.
            listBoxDictionaryGorem = new Dictionary<int, string>();

            // 99.9 remove all items at list-box.
            for (int i = listBoxCodeAgent.Items.Count - 1;  i >= 0; i--)
            {
                // Rows are removed from the end, so the indices still to be visited stay valid.
                listBoxCodeAgent.Items.RemoveAt(i);
            }

            // clean selection if exists...
            listBoxCodeAgent.ClearSelected();

            // With the dictionary replaced by an empty one, the total becomes 0.
            RecalculationTotalPrice();
        }

    }
}
