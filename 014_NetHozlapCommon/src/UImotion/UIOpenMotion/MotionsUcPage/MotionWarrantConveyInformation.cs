/*
 * Lets the user build a list of information sources, either one at a time from the search input or
 * in whole groups from a context menu, and remove them again while a fee total is kept up to date.
 * The chosen sources are then written into a P213 PDF model or into a serialized open-motion
 * message. Two pieces of state move together: a dictionary keyed by source ID and the list box
 * lines, matched index for index, so every add and remove touches both. InitializeLists must run
 * before any other member, because it creates the dictionary and loads the source catalogue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionWarrantConveyInformation : UserControl
    {
        
        /// <summary>
        /// Full source catalogue loaded in InitializeLists; group additions filter it and the XML
        /// export looks up entity types in it.
        /// </summary>
        private List<InfoTypeToInfoSource> listInfoSource;
        /// <summary>
        /// Chosen sources, keyed by the search-input key (a negated key marks a repeated source
        /// ID); its enumeration order is relied on to match the list box order.
        /// </summary>
        Dictionary<int, string> listBoxDictionaryGorem;
        public MotionWarrantConveyInformation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the empty selection and fills the search input from the catalogue; until this
        /// runs the dictionary is null and every add, remove or export throws.
        /// </summary>
        public void InitializeLists()
        {
            listBoxDictionaryGorem = new Dictionary<int, string>();

           

            // The user ID is set on the repository before the catalogue query that follows.
            wsRepositorySysTable.CurrentUserId = new TelveraRepository().GetLegalUserID();
            listInfoSource = wsRepositorySysTable.GetInfoTypeToInfoSource().ToList();
            inputCodeGorem.InputType = Input.InputTypes.SearchTextForSourceEntity;
            inputCodeGorem.FillKeyValueItems(GetDictionaryInfoTypeToInfoSource(listInfoSource));
            txtTotal.Text = "0" + " ש\"ח";
        }

        /// <summary>
        /// Removes the selected source and moves the selection to the row above. For example, with
        /// five rows and row 3 selected, row 3 goes and row 2 is selected. If row 0 was removed and
        /// rows remain, the new first row is selected. With nothing selected, Ind is -2, so nothing
        /// is removed or selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int Ind = listBoxCodeAgent.SelectedIndex-1;
            if (listBoxCodeAgent.SelectedIndex != -1)
            {
                // The dictionary entry is found by the list box index, which only works while both
                // collections hold the same items in the same order.
                listBoxDictionaryGorem.Remove(listBoxDictionaryGorem.ElementAt(listBoxCodeAgent.SelectedIndex).Key);
                // Rebuilding copies the remaining entries in their current order, so later Adds
                // append after them instead of filling the freed slot and breaking the index match
                // with the list box.
                listBoxDictionaryGorem = new Dictionary<int, string>(listBoxDictionaryGorem);
                listBoxCodeAgent.Items.RemoveAt(listBoxCodeAgent.SelectedIndex);
                
            }
            if(Ind > -1)
                listBoxCodeAgent.SelectedIndex = Ind; 
            if (Ind == -1 && listBoxCodeAgent.Items.Count != 0)
                listBoxCodeAgent.SelectedIndex = 0;

            RecalculationTotalPrice();
        }

        private void linkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppendGorem(true);
        }

        /// <summary>
        /// Adds the source picked in the search input. The duplicate message is shown only when
        /// IsByEventArgs is true. The input is always cleared afterwards, even when nothing was
        /// added.
        /// </summary>
        private void AppendGorem(bool IsByEventArgs)
        {
            if (!ExistItem(IsByEventArgs))
            { 
                // An empty selection is the default KeyValuePair, whose Value is null, so this
                // skips the case where nothing was picked.
                if (inputCodeGorem.SelectedKeyValueItem.Value != null)
                {
                    var newItem = inputCodeGorem.SelectedKeyValueItem;
                    listBoxDictionaryGorem.Add(newItem.Key, newItem.Value);
                    listBoxCodeAgent.Items.Add(inputCodeGorem.Text);
                }
            }
            // Resetting to the default pair also makes the next ExistItem check look up key 0.
            inputCodeGorem.SelectedKeyValueItem = new KeyValuePair<int, string>();
            inputCodeGorem.Text = null;

            RecalculationTotalPrice();
        }

        public void RecalculationTotalPrice()
        {
            // Each chosen source adds 8 to the fee, so 3 sources show "24" with the currency
            // suffix.
            int total = listBoxDictionaryGorem.Count * 8;
            txtTotal.Text = total + " ש\"ח  ";
        }

        /// <summary> Append Gorem to list </summary>
        private void AppendGorem(int goremCodeId, string goremName, string entityType, bool calculateTotals = true)
        {
            // Group additions skip sources that are already chosen and show no message, so adding
            // overlapping groups never duplicates a row.
            if (!listBoxDictionaryGorem.ContainsKey(goremCodeId))
            {
                listBoxDictionaryGorem.Add(goremCodeId, goremName);
                // Builds the same display text as the search input: three sources in a group give
                // lines like "007  name    type". PadLeft only pads, so an ID of 1234 stays four
                // digits.
                listBoxCodeAgent.Items.Add(goremCodeId.ToString().PadLeft(3, '0') + new string(' ', 2) + goremName + new string(' ', 4) + entityType);
            }           
        }
        /// <summary>
        /// Adds every catalogue source whose InfoEntityTypeID equals groupCodeId; 0 adds the whole
        /// catalogue. The total is recomputed once, after the loop.
        /// </summary>
        private void AppendGoremListByGroupId(int groupCodeId)
        {

            List<InfoTypeToInfoSource> gorimList = new List<InfoTypeToInfoSource>();
            if (groupCodeId != 0)
            {
                var queryResult =
                        from m in listInfoSource
                        where m.InfoEntityTypeID == groupCodeId
                        select m;

                gorimList = queryResult.ToList();
            }
            else
                gorimList = listInfoSource;

            foreach (var itemInfoSource in gorimList)
                AppendGorem(itemInfoSource.InfoSourceID, itemInfoSource.InfoSourseDesc, itemInfoSource.EntityType, false);
            
            RecalculationTotalPrice();
        }

        /// <summary>
        /// Convert the list of information sources to a dictionary for the search input
        /// </summary>
        private Dictionary<int, string> GetDictionaryInfoTypeToInfoSource(List<InfoTypeToInfoSource> list)
        {
            Dictionary<int, string> listAccountAgentInformation = new Dictionary<int, string>();
            foreach (var item in list)
            {
                // Display text is the ID padded to three digits, two spaces, the description, four
                // spaces, the entity type; ID 5 gives "005  desc    type".
                var infovalue = item.InfoSourceID.ToString().PadLeft(3, '0') + new string(' ', 2) + item.InfoSourseDesc + new string(' ', 4) + item.EntityType;
                try
                {
                    listAccountAgentInformation.Add(item.InfoSourceID, infovalue);
                }
                catch (Exception)
                {
                    // A source ID that appears a second time in the list gets a negated key, so
                    // both rows can still be offered in the search input; a later occurrence of
                    // the same ID replaces that entry.
                    listAccountAgentInformation[-item.InfoSourceID] = infovalue;
                }
            }
            return listAccountAgentInformation;
        }

        /// <summary>
        /// Looks up the key currently selected in the search input and can warn the user; the
        /// caller decides whether the message appears.
        /// </summary>
        private bool ExistItem(bool forceMsgBoxOnExist)
        {
            bool isExist = listBoxDictionaryGorem.ContainsKey(inputCodeGorem.SelectedKeyValueItem.Key);
            if (isExist && forceMsgBoxOnExist)
            {
                string message = "הגורם " + inputCodeGorem.Text + " כבר קיים ברשימה.";
                string title = "Error Detected in Input";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, title, buttons);
            }
            return isExist;
        }

        /// <summary>
        /// Returns text from the first chosen source only, or "" when none are chosen.
        /// </summary>
        public string GetNameGorem() 
        {
            foreach (var item in listBoxDictionaryGorem)
            {
                var firstSpaceIndex = item.Value.IndexOf(' ');
                // The substring starts at the first space, so the result keeps the leading spaces:
                // "007  desc    type" gives "  desc    type".
                return  firstSpaceIndex != -1 ? item.Value.Substring(firstSpaceIndex) : item.Value;
            }
            return "";
        }

        /// <summary>
        /// Returns the key of the first chosen source only; a negated duplicate key comes back with
        /// its minus sign, and "" means none are chosen.
        /// </summary>
        public string GetCodeGorem()
        {
            foreach (var item in listBoxDictionaryGorem)
            {
                var key = item.Key;
                return key.ToString();
            }
            return "";

        }

        /// <summary>
        /// Returns an empty string when valid, otherwise the error text.
        /// </summary>
        public string ValidateMotionWarrantConveyInformation()
        {
            string validation = string.Empty;
            // Commits a source that was picked in the search but not yet added, without the
            // duplicate message, before checking for an empty list; as a side effect the search
            // input is cleared.
            AppendGorem(false);

            if (listBoxDictionaryGorem.Count == 0)
                validation += string.Format("לא נבחר אף גורם. חובה לבחור גורם .\n");
            return validation;
        }
        /// <summary>
        /// Builds the P213 PDF model from the base motion header, the chosen sources and the
        /// attorney details. The attorney name is split at its first space: "A B C" gives FirstName
        /// "A" and LastName " B C" with its leading space. A name with no space fills both fields
        /// with the whole name.
        /// </summary>
        public object InsertPdfP213_98(BaseMotion baseModel, UIModelMotion attorneyPower, bool IsSendByNetwork)
        {

            var pdfObj = new P213
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion98 = true,
                IsVoucher=false,

                Agents = GetListCodeAgents(),     // UI model write its list of gorem into model.

                LicenseNum = attorneyPower.AttorneyPower.LicenseNumber,
                FirstName = attorneyPower.AttorneyPower.Name.IndexOf(' ') != -1 ? attorneyPower.AttorneyPower.Name.Substring(0, attorneyPower.AttorneyPower.Name.IndexOf(' ')) : attorneyPower.AttorneyPower.Name,
                LastName = attorneyPower.AttorneyPower.Name.IndexOf(' ') != -1 ? attorneyPower.AttorneyPower.Name.Substring(attorneyPower.AttorneyPower.Name.IndexOf(' ')) : attorneyPower.AttorneyPower.Name,
                PhoneNumder = attorneyPower.AttorneyPower.FirmPhoneNumber,
                Email = ""
            };
            // Bank details and the direct-debit flag are set only when both bank IDs parse above
            // zero and the account number is longer than one character.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                pdfObj.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                pdfObj.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                pdfObj.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                pdfObj.IsDirectDebitAuthorization = true;
            }
            
            
            pdfObj.IsMotion99 = true;
            if (IsSendByNetwork == true)
                pdfObj.DescToNetwork = "גורמים נוספים בתקשורת.";
            pdfObj.Arguments.Signature = attorneyPower.AttorneyPower.Name;
            pdfObj.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The creation date is formatted as day/month/four-digit year, for example
            // "05/03/2024".
            pdfObj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return pdfObj;
        }

        /// <summary>
        /// Each dictionary key becomes one agent entry as it stands, including negated keys for
        /// repeated source IDs.
        /// </summary>
        private List<P213.CodeAgents> GetListCodeAgents()
        {
            List<P213.CodeAgents> CodeAgentsList = new List<P213.CodeAgents>();

            foreach (KeyValuePair<int,string> item in listBoxDictionaryGorem)
            {
                CodeAgentsList.Add(new P213.CodeAgents { AgentsID = item.Key, Agents = true });
            }

            return CodeAgentsList;
        }

        /// <summary>
        /// Writes every chosen source into the message, fills the additional-source fields with
        /// empty text, and serializes the whole object into a one-element list.
        /// </summary>
        public List<string> GetXmlWarrantConveyInformation(Model.OpenMotion.BaseOpenMotion obj)
        {
            var listXml = new List<string>();

            obj.Message.MotionWarrantConveyInformation = new Model.OpenMotion.BaseMotionWarrantConveyInformation() { InformationSources = new List<Model.OpenMotion.BaseMotionWarrantConveyInformation.InformationEntity>() };

            // Math.Abs restores the real ID for a negated key. A negated key holds the last
            // duplicate, so its entity type comes from the last catalogue row with that ID, while
            // a positive key comes from the first.
            foreach (var item in listBoxDictionaryGorem)
            {
                obj.Message.MotionWarrantConveyInformation.InformationSources.Add(new Model.OpenMotion.BaseMotionWarrantConveyInformation.InformationEntity()
                {
                    InfoSourceID = Math.Abs(item.Key).ToString(),
                    InfoEntityType = (item.Key < 0 ? listInfoSource.LastOrDefault(m => m.InfoSourceID == -item.Key) : listInfoSource.FirstOrDefault(m => m.InfoSourceID == item.Key)).InfoEntityTypeID.ToString(),
                    IsPermmitedToWinner = "1"
                });
            }

            
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.CityID = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.IsAdditionalDataOpenToWinner = "0";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.OtherInformationSource = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.OtherInformationSourceInformationTypes = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.POBOX = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.StreetAndBuilding = "";
            obj.Message.MotionWarrantConveyInformation.AdditionalInfoSource.ZipCode = "";

            listXml.Add(Helper.Serialze(obj));
            return listXml;
        }

        

        /// <summary>
        /// Enter adds the picked source with the duplicate message, just as the link does.
        /// </summary>
        private void inputCodeGorem_EventKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                AppendGorem(true);
            }
        }

        private void inputCodeGorem_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Menu items map in order to group IDs 1 through 12, and the final item adds everything
        /// with ID 0.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            ContextMenu contextMenu = new ContextMenu(new MenuItem[] {
                        new MenuItem("מקורות הכנסה", new EventHandler(MenuItemClick_GoremSourcesOfIncome)),
                        new MenuItem("נכסים כספיים", new EventHandler(MenuItemClick_GoremMonetaryAssets)),
                        new MenuItem("נכסים- אחר", new EventHandler(MenuItemClick_GoremOtherAssets)),
                        new MenuItem("כלי רכב", new EventHandler(MenuItemClick_GoremVehicles)),
                        new MenuItem("חובות והוצאות", new EventHandler(MenuItemClick_GoremObligationsAndExpenses)),
                        new MenuItem("פירוקים", new EventHandler(MenuItemClick_GoremLiquidation)),
                        new MenuItem("יציאות וכניסות מישראל", new EventHandler(MenuItemClick_GoremExitsAndEntriesFromIsrael)),
                        new MenuItem("כתובות", new EventHandler(MenuItemClick_GoremAddress)),
                        new MenuItem("מידע מבית משפט", new EventHandler(MenuItemClick_GoremCourtInfo)),
                        new MenuItem("מידע- אחר", new EventHandler(MenuItemClick_GoremInfoOther)),
                        new MenuItem("תנועות עו\"ש", new EventHandler(MenuItemClick_GoremMovements)),
                        new MenuItem("נכסים - בנקים", new EventHandler(MenuItemClick_GoremAssetsBanks)),
                        new MenuItem("-"),
                        new MenuItem("כל הגורמים", new EventHandler(MenuItemClick_GoremAll)),
                      
                    });

            contextMenu.RightToLeft = RightToLeft.Yes;
            // Shown with its top at the button's height, so the menu opens just below the button.
            contextMenu.Show(btnAddGroup, new Point(0, btnAddGroup.Height));
        }

        private void MenuItemClick_GoremSourcesOfIncome(object sender, EventArgs e)
        {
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
            AppendGoremListByGroupId(0);
        }

        /// <summary>
        /// Clears the dictionary and every list box row, last to first, then shows a zero total.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBoxDictionaryGorem = new Dictionary<int, string>();
            for (int i = listBoxCodeAgent.Items.Count - 1; i >= 0; i--)
            {
                listBoxCodeAgent.Items.RemoveAt(i);
            }
            listBoxCodeAgent.ClearSelected(); 
            RecalculationTotalPrice();
        }

      
    }
}
