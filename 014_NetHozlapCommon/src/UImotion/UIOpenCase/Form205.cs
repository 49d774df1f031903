/*
 * Loads one case from TelveraRepository into a wizard form, checks that it is complete enough to
 * submit, and reshapes some inputs when the user changes certain combo selections. The case-ID
 * constructor first chains to the parameterless one, which builds the wizard, loads cities and
 * sets combo defaults. It then reads the case, its creditor and debtor parties, assistants and
 * check details, and hands the parties and checks to the Add_ methods. Finally it chooses the end
 * layout: an error page when label7 already has text, when no unit resolves, or when a party or
 * check list is empty, and a normal page otherwise.
 */
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenCase;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form205 : Form
    {
        /// <summary>
        /// Wizard host that BindWizPanel sets up; SetEndPageToLayoutForm hides its back and cancel
        /// buttons on the final layout.
        /// </summary>
        private DataUI.DataPanels.WizardPanel Wiz;
        private List<NetHozlapCommon.Data.TelveraRepository.TelveraCase> ListCase;
        private List<NetHozlapCommon.Data.TelveraRepository.TelveraCity> ListCity;
        /// <summary>
        /// Creditor, debtor and check entries are keyed by int; the dictionaries are created in the
        /// parameterless constructor before any Add_ call can run.
        /// </summary>
        private Dictionary<int, WinCasesNode> ListBoxCreditors;
        private Dictionary<int, CaseDebtor> ListBoxDebtors;
        private List<NetHozlapCommon.Data.TelveraRepository.TelveraCaseAssistant> ListAssistants;
        private Dictionary<int, FundsCaseCheckCaseDetailNode> ListBoxCheck;
        private int TelveraCaseID;
        private IContainer components;

        /// <summary>
        /// Because of the this() chain, InitializeComponent, LoadData and the three dictionaries
        /// are all ready before the repository data is loaded here.
        /// </summary>
        public Form205(int telveraCaseID) : this()
        {
            this.TelveraCaseID = telveraCaseID;

            var telveraRepository = new NetHozlapCommon.Data.TelveraRepository();

            // ListCase must be loaded before the unit lookup below, which reads only its first
            // entry.
            ListCase = telveraRepository.GetTelveraHozalpCases(telveraCaseID);

            //זוכה
            var lTelveraCaseParty = telveraRepository.GetTelveraHozalpCaseParties(telveraCaseID, true).ToArray();
            // The true/false argument to GetTelveraHozalpCaseParties selects creditors here and
            // debtors below; both arrays are kept for the counts in the error checks.
            this.Add_Creditor(false, lTelveraCaseParty.ToList());
            
            //חייב
            var lTelveraCasePartyDebtor = telveraRepository.GetTelveraHozalpCaseParties(telveraCaseID, false).ToArray();
            this.Add_Debtor(false, lTelveraCasePartyDebtor.ToList());
            
            this.ListAssistants = telveraRepository.GetTelveraHozalpCaseAssistant(telveraCaseID).ToList();

            //שטרות
            var l = telveraRepository.GetTelveraHozalpCaseCheckDetail(telveraCaseID);
                        
            Add_DebtFund(false, l); 
            
            // The repository is disposed only after every query has run, so all data fetching has
            // to stay above this line.
            telveraRepository.Dispose();

            //ניקח את מס' המתחם לטובת בדיקה
            string UnitId = string.Empty;
            // UnitId stays string.Empty when ListCase is empty or its first UnitId is empty, so an
            // empty case list always ends in the missing-unit branch below.
            if (ListCase.Count > 0)
            {
                UnitId = (!string.IsNullOrEmpty(ListCase.First().UnitId)) ? NetHozlapCommon.Data.SysTable.OrganizationUnit.Units.Where(u =>
                            u.Key.Equals(Helper.nzInt(ListCase.First().UnitId))).FirstOrDefault().Value : string.Empty;
            }

            // Branch order sets priority: existing label7 text wins first, then a missing or "0"
            // unit, then any empty list. For example, with a unit set, two creditors, zero debtors
            // and three checks, the third branch runs and reports the debtor rule.
            if (!string.IsNullOrEmpty(label7.Text))
            {
                // isError is true with default counts; SetEndPageToLayoutForm keeps label7's
                // current text because it is not empty.
                SetEndPageToLayoutForm(true);
            }
            //אם אין מתחם
            else if ((string.IsNullOrEmpty(UnitId)) || (UnitId.Equals("0")))
            {
                //אתחול הודעת שגיאה
                SetEndPageToLayoutForm(true, l.Count, lTelveraCaseParty.Count(), lTelveraCasePartyDebtor.Count(), UnitId);
            }
            //אם אוביקט התיק ריק לא נמשיך
            else if ((lTelveraCaseParty.Length == 0) || (lTelveraCasePartyDebtor.Length == 0) || (l.Count == 0) || (ListCase.Count == 0))
            {
                //אתחול הודעת שגיאה
                SetEndPageToLayoutForm(true, l.Count, lTelveraCaseParty.Count(), lTelveraCasePartyDebtor.Count(), UnitId);
            }
            else
            {
                ////אתחול מסך אחרון
                SetEndPageToLayoutForm();
            }

            // Overrides input30's default key 12 with the calculation rule of the first check
            // entry, looking up its display text in financialCalculationRuleType by key.
            if (ListBoxCheck.Count > 0)
            {
                this.input30.Text = NetHozlapCommon.Data.SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key.Equals(
                    ListBoxCheck.First().Value.CalculationRules.CalculationRuleTypeID)).FirstOrDefault().Value;
                this.input30.SelectedKeyValueItem = new
                                                     KeyValuePair<int, string>
                                                         (ListBoxCheck.First().Value.CalculationRules.CalculationRuleTypeID,
                                                         NetHozlapCommon.Data.SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key.Equals(
                                                    ListBoxCheck.First().Value.CalculationRules.CalculationRuleTypeID)).FirstOrDefault().Value);
            }
        }

        /// <summary>
        /// פונקצית אתחול שכבות הGUI
        /// </summary>
        /// <param name="isError"></param>
        /// <param name="unitID"></param>
        private void SetEndPageToLayoutForm(bool isError = false, int totalChecks = 0,
           int totalCreditors = 0, int totalDebtors = 0, string unitID = "") 
        {
            // מנקה טאבים
            if (this.tabControl1.TabPages.Count > 0) 
            {
                // The pages are removed while iterating a copy of TabPages; every page whose Text is
                // not exactly "מסך בחירה" is a removal target, so only the selection page survives.
                foreach (TabPage tabPageItem in this.tabControl1.TabPages.Cast<TabPage>().ToArray())
                {
                    if (!tabPageItem.Text.Equals("מסך בחירה")) 
                    {
                        tabControl1.TabPages.Remove(tabPageItem);
                    }
                }
            }
            this.Wiz.VisibleBackButton = false;
            this.Wiz.VisibleCancelButton = false;
            this.Text = "פעולה בתקשורת כלים שלובים";
            // A generated message is written only into an empty label7, so text that is already
            // there is never replaced.
            if (isError)
            {
                label7.Text = (string.IsNullOrEmpty(label7.Text)) ?
                    CreateErrorMessage(totalChecks, totalCreditors,
                    totalDebtors, unitID) :
                    label7.Text;
                // On error, the print, send and open buttons are hidden so the user cannot act on
                // an incomplete case.
                this.btnPrintPdf.Visible = false;
                this.btnSendPdf.Visible = false;
                this.btnOpenEdit.Visible = false;
            }
        }

        /// <summary>
        /// פונקציה ליצירת הודעת שגיאה למשתמש
        /// </summary>
        /// <param name="totalChecks"></param>
        /// <param name="totalCreditors"></param>
        /// <param name="totalDebtors"></param>
        /// <param name="unitID"></param>
        /// <returns></returns>
        private string CreateErrorMessage(int totalChecks, int totalCreditors, int totalDebtors, string unitID)
        {

            // Checks run in a fixed priority and only the first failing rule is reported: unit,
            // then debtors, then creditors, then checks. With zero debtors and zero checks, only
            // the debtor message is returned.
            if ((string.IsNullOrEmpty(unitID)) || (unitID.Equals("0")))

            {
                // The missing-unit message spans three lines built with AppendLine.
                StringBuilder str = new StringBuilder();
                str.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                str.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                str.AppendLine("נא להשלים שדה זה בכרטיס התיק.");
                return str.ToString();
            }

            if (totalDebtors == 0)
            {
                return "חובה לפחות חייב אחד.";
            }

            if (totalCreditors == 0)
            {
                return "חובה לפחות זוכה אחד.";
            }


            if (totalChecks == 0)
            {
                return "חובה לפחות שטר אחד.";
            }

            // Reached only when the unit is set and all three counts are non-zero.
            return "שגיע";
        }

        private string lastValidateMessage = string.Empty;
        private string PdfFileName = string.Empty;
        private string PdfFileName210 = string.Empty;

        public Form205()
        {
            // LoadData runs right after InitializeComponent, before any defaults below are set.
            InitializeComponent();
            //טעינת מידע אישי
            LoadData();

            var telveraRepository = new NetHozlapCommon.Data.TelveraRepository();
            // Cities are fetched with a separate short-lived repository that is disposed at once.
            this.ListCity = telveraRepository.GetTelveraHozalpCities(); 
            telveraRepository.Dispose();

            var l = new HelperUIMotion();

            //אתחול תבנית
            BindWizPanel("בקשה לביצוע שטרות והמחאות");
            input19.InputType = Input.InputTypes.Date;
            // The date input defaults to today, formatted as day/month/year.
            input19.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Created here so the case-ID constructor can fill them through the Add_ methods.
            ListBoxCreditors = new Dictionary<int, WinCasesNode>();
            ListBoxDebtors = new Dictionary<int, CaseDebtor>();

            ListBoxCheck = new Dictionary<int, FundsCaseCheckCaseDetailNode>();

            #region זוכה

            input3.InputType = Input.InputTypes.ComboBox;
            // Identity-type combos default to key 1; the creditor and debtor inputs each get the
            // same pair.
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");
            input3.Text = "ת.ז.";

            #endregion

            #region חייב

            input16.InputType = Input.InputTypes.ComboBox;
            input16.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");
            input16.Text = "ת.ז.";

            #endregion

            #region פרטי התיק


            input6.InputType = Input.InputTypes.ComboBox;
            input13.InputType = Input.InputTypes.ComboBox;

            input29.InputType = Input.InputTypes.Date;


            input26.InputType = Input.InputTypes.ComboBox;
            input26.Text = "לא";
            input26.SelectedKeyValueItem = new KeyValuePair<int,string>(1, "לא");


            input30.InputType = Input.InputTypes.ComboBox;
            input30.Text = "חוק פסיקת ריבית - משפטית";
            // Default calculation rule key 12, which input30_EventListChange treats as needing no
            // extra panel.
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

            input33.InputType = Input.InputTypes.ComboBox;
            

            // Detail view with full-row selection and grid lines for the list view of case
            // details.
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;

            #endregion

            #region שטר

            input39.InputType = Input.InputTypes.ComboBox;
            input39.Text = "שיק";
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "שיק");

            input40.InputType = Input.InputTypes.ComboBox;

            input35.InputType = Input.InputTypes.ComboBox;

            input41.InputType = Input.InputTypes.ComboBox;
            input41.Text = "רגיל";
            input41.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

            input42.InputType = Input.InputTypes.ComboBox;
            input42.Text = "רגיל";
            input42.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

            #endregion

        }

        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            // Keys 12 and 2 through 5 need no extra parameters, so panel1 is hidden; any other key
            // shows panel1 and resets it before the nested switch reveals the inputs for that
            // rule.
            switch (input30.SelectedKeyValueItem.Key)
            {

                case 12://חוק פסיקת ריבית - משפטית.
                case 2:
                case 3:
                case 4:
                case 5:

                    panel1.Visible = false;
                    break;
                default:
                    panel1.Visible = true;

                    //Clear
                    input34.Visible = false;
                    // Each change to a panel rule starts by hiding the optional inputs, so inputs
                    // left over from the previous rule do not stay visible.
                    input36.Visible = false;
                    input31.Visible = false;
                    input32.Visible = false;
                    // input35 returns to a combo of interest types, and the captions are restored,
                    // undoing what rule 13 or rule 10 changed earlier.
                    input35.InputType = Input.InputTypes.ComboBox;

                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input43.Caption = "אחוז משמנה";
                    input31.Caption = "צמוד למדד ";

                    // input36 is cleared here; rules 7, 8 and 10 then set it back to "12".
                    input36.Text = string.Empty;

                    switch (input30.SelectedKeyValueItem.Key)
                    {
                        // Rule 6 shows only the annual percent input; for example, switching from
                        // 8 to 6 leaves input34 visible and hides input36, input31 and input32.
                        case 6:

                            input34.Visible = true; //מכניסים אחוז שנתי
                            break;
                        case 7:
                            input36.Visible = true;  //מכניסים מספר חודשים לטבלה
                            input36.Text = "12";
                            break;
                        case 8:
                            input34.Visible = true;
                            input36.Visible = true;  //מכניסים מספר חודשים לטבלה
                            input36.Text = "12";
                            input31.Visible = true;
                            input32.Visible = true;
                            // Rule 8 fills input31 with index types while rule 10 fills it with
                            // currencies and changes its caption; rule 9 also fills input31 with
                            // index types.
                            input31.FillKeyValueItems(NetHozlapCommon.Data.SysTable.FinancialIndexType.financialIndexType);
                            break;
                        case 9: 
                            input34.Visible = true; //מוסיפים אחוז לשנה לאינדקס
                            input31.Visible = true; //בוחרים אינדקס שמוסיפים עליו
                            input31.FillKeyValueItems(NetHozlapCommon.Data.SysTable.FinancialIndexType.financialIndexType);
                            input32.Visible = true; //מכניסים סדר הצמדות
                            break;
                        case 10:
                            input34.Visible = true; //מכניסים אחוז לשנה
                            input36.Visible = true; //מכניסים מספר חודשים לטבלה
                            input36.Text = "12";
                            input31.Visible = true;
                            input31.FillKeyValueItems(NetHozlapCommon.Data.SysTable.FinancialAssetCurrencyType.financialAssetCurrencyType);
                            input31.Caption = "צמוד למטבע";
                            input32.Visible = true;
                            break;
                        case 13:
                            //תאריך
                            input35.InputType = Input.InputTypes.Date;
                            input35.Caption = "תאריך הוספה";

                            input43.Caption = "תוספת באחוזים";
                            break;

                    }


                    break;
            }
        }


        private void input33_EventListChange(object sender, ListChangedEventArgs e)
        {
            // Each time the input33 selection changes, input22 becomes a combo and is refilled
            // with the branches returned for the selected key.
            input22.InputType = Input.InputTypes.ComboBox;
            input22.FillKeyValueItems(
                new HelperUIMotion().GetDictionaryBankBranch(input33.SelectedKeyValueItem.Key));
        }
    }

}
