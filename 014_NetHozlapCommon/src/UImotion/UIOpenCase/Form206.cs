/*
 * Form206 is a Windows Forms wizard that loads one Telvera case, checks whether a 206 request can
 * be filed for it, and turns the case data into a PDF that can be signed. The parameterless
 * constructor builds the controls, loads the city list and sets default choices. The case-ID
 * constructor then reads the case, creditors, debtors, assistants and debt funds through
 * TelveraRepository into the shared lists and dictionaries, and uses the counts and the
 * enforcement unit to choose a normal or an error end page. InsertPdf reads that shared state,
 * ListCase, ListCity and the three dictionaries, to fill a P206 model once per debt-fund page
 * group, merges the pages into PdfFileName and, if asked, stores a signed copy in the caller's
 * documents map. InsertPdf depends on ListCase holding at least one row and ListCity being loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using ObroRix.ViewModel;
using ObroRix;
using NetHozlapCommon.Data;
using NetHozlapCommon.DocSign;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using System.Web.Services.Description;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form206 : Form
    {

        /// <summary>
        /// Wizard host for the tabs; SetEndPageToLayoutForm hides its Back and Cancel buttons once
        /// the form reaches the end page.
        /// </summary>
        private DataUI.DataPanels.WizardPanel Wiz;
        string lastValidateMessage = string.Empty;
        /// <summary>
        /// Receives the merged PDF path through the ref argument of MergedPDF; the signing step
        /// then reads the file from this path.
        /// </summary>
        string PdfFileName = string.Empty;

        /// <summary>
        /// Only the first row is read, for the enforcement unit and the power-of-attorney number.
        /// </summary>
        List<TelveraRepository.TelveraCase> ListCase;
        /// <summary>
        /// Loaded in the parameterless constructor; InsertPdf maps each party's CityID string to a
        /// city name through this list.
        /// </summary>
        List<TelveraRepository.TelveraCity> ListCity;
        /// <summary>
        /// These dictionaries are created empty in the parameterless constructor, which runs before
        /// the case-ID constructor fills them through Add_Creditor, Add_Debtor and Add_DebtFund.
        /// </summary>
        Dictionary<int, WinCasesNode> ListBoxCreditors;
        Dictionary<int, CaseDebtor> ListBoxDebtors;
        List<TelveraRepository.TelveraCaseAssistant> ListAssistants;
        Dictionary<int, FundsCaseVerdictCaseNode> ListBoxDebtFund;
        int TelveraCaseID;

        private IContainer components;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private Input input8;
        private Input input7;
        private Input input6;
        private Input input5;
        private Input input4;
        private Input input3;
        private Input input2;
        private Input input1;
        private Input input9;
        private ListBox listBox1;
        private Button button1;
        private TabPage tabPage5;
        private Button button2;
        private ListBox listBox2;
        private Input input10;
        private Input input11;
        private Input input12;
        private Input input13;
        private Input input14;
        private Input input15;
        private Input input16;
        private Input input17;
        private Input input18;
        private TabPage tabPage6;
        private Input input19;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TabPage tabPage1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnSendPdf;
        private Button btnPrintPdf;
        private Button btnOpenEdit;
        private Panel panel4;
        private Label label7;
        private Button button8;
        private Label label3;
        private Label label4;
        private TabPage tabPage7;
        private ListView listView1;
        private Label label8;
        private Panel panel1;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        private Button button4;
        private Input input30;
        private Input input28;
        private Input input26;
        private Input input39;
        private Label label1;
        private Label label9;
        private Label label10;
        private Input input32;
        private Input input27;
        private Input input22;
        private Input input29;
        private Input input42;
        private Input input33;
        private Label label2;
        private Input input43;
        private Input input44;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;

        /// <summary>
        /// The chained this() call must run first, so the controls, ListCity and the empty
        /// dictionaries already exist when the party and fund data are added below.
        /// </summary>
        public Form206(int telveraCaseID) : this()
        {
            this.TelveraCaseID = telveraCaseID;
            var tapi = new TelveraRepository();

            // Every later step that calls First() on ListCase depends on this query returning at
            // least one row.
            ListCase = tapi.GetTelveraHozalpCases(telveraCaseID);

            // Winners
            var listParty = tapi.GetTelveraHozalpCaseParties(telveraCaseID,true).ToArray();
            // Parties fetched with true are handed to Add_Creditor; the array is kept so its
            // length can be checked during validation.
            Add_Creditor(false, listParty.ToList());

            // Debtor
            var listDebtor = tapi.GetTelveraHozalpCaseParties(telveraCaseID, false).ToArray();
            Add_Debtor(false, listDebtor.ToList());

            // Assistant
            ListAssistants = tapi.GetTelveraHozalpCaseAssistant(telveraCaseID).ToList();
            
            // Funds
            var listFunds = tapi.GetTelveraHozalpCaseCheckDetail(telveraCaseID);
            // listFunds.Count takes part in the validation below; a count of zero sends the form
            // to the error page.
            Add_DebtFund(false,listFunds);


            // The repository is released before validation; InsertPdf opens a new one of its own.
            tapi.Dispose();

            string unitID = string.Empty;
            // unitID stays empty when the case has no rows or its UnitId is blank; otherwise the
            // numeric UnitId, converted with nzInt, picks the unit name from
            // OrganizationUnit.Units.
            if (ListCase.Count > 0)
            {
                unitID = string.IsNullOrEmpty(ListCase.First().UnitId) ? string.Empty :
                    NetHozlapCommon.Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == NetHozlapCommon.Shared.Helper.nzInt(ListCase.First().UnitId)).Value;
            }

            // If label7 already carries a message, the form jumps to the error end page, and
            // SetEndPageToLayoutForm keeps that message instead of building a new one.
            if (!string.IsNullOrEmpty(this.label7.Text))
            {
                SetEndPageToLayoutForm(true);
                return;
            }

            // ולידטור
            // בדיקת שדות מקבלות
            if (string.IsNullOrEmpty(unitID) || unitID == "0")
            {
                // The unit check runs first. With unitID empty or "0", CreateErrorMessage returns
                // the missing-unit text whatever counts are passed in.
                SetEndPageToLayoutForm(true, listDebtor.Length, listFunds.Count, ListCase.Count, unitID);
            }
            else if (listParty.Length != 0 && listDebtor.Length != 0 && listFunds.Count > 0 && ListCase.Count > 0)
            {
                // This branch is taken only when creditors, debtors, funds and case rows are all
                // non-zero; the print, send and edit buttons stay visible.
                SetEndPageToLayoutForm();
            }
            else
            {
                // For example, 2 creditors, 0 debtors and 3 funds produce the at-least-one-debtor
                // message, because CreateErrorMessage tests debtors before creditors.
                SetEndPageToLayoutForm(true, listParty.Length, listDebtor.Length, listFunds.Count, unitID);
            }
        }

        /// <summary>
        /// Turns the wizard into a single end page: it removes every tab except the one titled with
        /// the selection-screen text and hides navigation. On error it also shows a message and
        /// hides the three action buttons.
        /// </summary>
        private void SetEndPageToLayoutForm(
            bool isError = false,
            int totalCreditors = 0,
            int totalDebtors = 0,
            int totalFunds = 0,
            string unitID = ""
            )
        {
            var countTabPages = this.tabControl1.TabPages.Count;
            // The tabs are copied to an array first; removing them while enumerating TabPages
            // itself would throw InvalidOperationException.
            foreach (TabPage t in this.tabControl1.TabPages.Cast<TabPage>().ToArray())
            {
                if (t.Text != "מסך בחירה")
                {
                    this.tabControl1.TabPages.Remove(t);
                }
            }

            Wiz.VisibleBackButton = false;
            Wiz.VisibleCancelButton = false;
            this.Text = "פעולה בתקשורת כלים שלובים";

            if (isError )
            {
                // Text already in label7 wins; a message is built from the counts only when the
                // label is empty.
                this.label7.Text = string.IsNullOrEmpty(this.label7.Text)? this.CreateErrorMessage(totalCreditors, totalDebtors, totalFunds, unitID):label7.Text;
                this.btnPrintPdf.Visible = false;
                this.btnSendPdf.Visible = false;
                this.btnOpenEdit.Visible = false;
            }
        }

        /// <summary>
        /// Chooses one message in fixed priority: missing unit, then no debtors, then no creditors,
        /// then no funds. When every check passes, the fixed text on the last line is returned.
        /// </summary>
        private string CreateErrorMessage(
            int totalCreditors = 0,
            int totalDebtors = 0,
            int totalFunds = 0,
            string unitID = ""
            )
        {
            if (string.IsNullOrEmpty(unitID) || unitID=="0")
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                sb.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                sb.AppendLine("נא להשלים שדה זה בכרטיס התיק.");
                return sb.ToString();
            }

            if (totalDebtors == 0)
            {
                return "חובה לפחות חייב אחד.";
            }
            if (totalCreditors == 0)
            {
                return "חובה לפחות זוכה אחד.";
            }
            if (totalFunds == 0)
            {
                return "חובה לפחות קרן חוב אחד.";
            }
            return "שגיע";
        }

        /// <summary>
        /// Sets up the form's controls and default values; the case-ID constructor chains to it
        /// before it loads any case data.
        /// </summary>
        public Form206()
        {
            this.InitializeComponent();

            this.LoadData();

            var tapi = new TelveraRepository();
            // The repository is disposed right after the city list is read; ListCity is then kept
            // for the life of the form.
            this.ListCity = tapi.GetTelveraHozalpCities();
            tapi.Dispose();

            var helper = new HelperUIMotion();
            BindWizPanel("בקשה לביצוע פס\"ד כספי");

            // פרטי התיק
            this.input19.InputType = Input.InputTypes.Calander; this.input19.Text = System.DateTime.Now.ToString("dd/MM/yyyy");

            // Created here, not in the case-ID constructor, so that any instance of the form has
            // non-null dictionaries for InsertPdf to enumerate.
            this.ListBoxCreditors = new Dictionary<int, WinCasesNode>();
            this.ListBoxDebtors = new Dictionary<int, CaseDebtor>();
            this.ListBoxDebtFund = new Dictionary<int, FundsCaseVerdictCaseNode>();

            // פרטי זוכה
            this.input3.InputType = Input.InputTypes.SelectBox; this.input3.Text = "ת.ז.";
            // Both Text and SelectedKeyValueItem are set so the shown text and the selected key
            // (1) agree.
            this.input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            // פרטי חייב
            this.input16.InputType = Input.InputTypes.SelectBox; this.input16.Text = "ת.ז.";
            this.input16.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");
            this.input6.InputType = Input.InputTypes.SelectBox;

            // פרטי תביעה
            this.input13.InputType = Input.InputTypes.SelectBox;
            this.input26.InputType = Input.InputTypes.Calander;

            // רביות
            this.input30.InputType = Input.InputTypes.SelectBox; this.input30.Text = "חוק פסיקת ריבית - משפטית";
            // The default interest rule is stored under key 12, alongside its display text.
            this.input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

            // Details view with two right-aligned columns (amount and repayment date) for listing
            // debt-fund rows.
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Columns.Add("סכום", 100, HorizontalAlignment.Right);
            this.listView1.Columns.Add("מועד פרעון", 100, HorizontalAlignment.Right);

            // מידע על קרן
            this.input35.InputType = Input.InputTypes.SelectBox;
            this.input39.InputType = Input.InputTypes.SelectBox; this.input39.Text = "קרן חוב";
            // The default fund type is selected under key 9.
            this.input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");
            this.input29.InputType = Input.InputTypes.SelectBox;
            this.input33.InputType = Input.InputTypes.Calander;

            // תשלום הוצאות
            this.input42.InputType = Input.InputTypes.Calander;

            // פרטים נוספים
            this.input43.InputType = Input.InputTypes.SelectBox; this.input43.Text = "רגיל";
            // Both inputs default to the item with key 1.
            this.input43.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");
            this.input44.InputType = Input.InputTypes.SelectBox; this.input44.Text = "רגיל";
            this.input44.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");
        }

        /// <summary>
        /// Builds the 206 PDF: it fills one P206 model, writes one filled template copy per
        /// debt-fund page group, and can append party-list pages and merge them into PdfFileName.
        /// When isSingDoc is true, the signed result is added to documents under key 60.
        /// </summary>
        private void InsertPdf(
            TelveraRepository.TelveraCaseHozlapDetails caseHozlapDitails,
            ref Dictionary<int, string> documents,
            BaseOpenCaseAttorney lawyerDetails,
            bool isSingDoc = true)
        {
            // Local Variables
            List<string> listPDF = new List<string>();

            var vmForm206 = new P206();

            // Convert.ToDateTime parses with the current culture; input19 starts as today's date
            // in dd/MM/yyyy, and text that is not a date throws FormatException.
            vmForm206.Header.DateOfMotion = Convert.ToDateTime(this.input19.Text);

            // Each flag is on if either the stored case detail or its checkbox is set; the YES and
            // NO fields of a pair are always opposite.
            vmForm206.Header.IsDebotrLimitedYES = caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? true : false;
            vmForm206.Header.IsDebotrLimitedNO = caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? false : true;
            vmForm206.Header.IsPersonalDelivery = caseHozlapDitails.FormPersonalDeliver || checkBox3.Checked ? true : false;
            vmForm206.Header.IsShortRouteYES = caseHozlapDitails.FormShortPath || checkBox2.Checked ? true : false;
            vmForm206.Header.IsShortRouteNO = caseHozlapDitails.FormShortPath || checkBox2.Checked ? false : true;
            vmForm206.Header.SourceCaseNumber = "";

            // Pay method 1 means credit card, 2 means voucher, and 3 or 0 means direct debit; any
            // other value leaves all three false.
            vmForm206.Header.IsPayTypeCreditCard = caseHozlapDitails.FormPayMethod == 1;
            vmForm206.Header.IsPayTypeVoucher = caseHozlapDitails.FormPayMethod == 2;
            vmForm206.Header.IsDirectDebitAuthorization = (caseHozlapDitails.FormPayMethod == 3 || caseHozlapDitails.FormPayMethod == 0);

            // ListCase.First() throws InvalidOperationException when the case query returned no
            // rows.
            vmForm206.Header.UnitName = ListCase.First().UnitId != null ?
                NetHozlapCommon.Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == NetHozlapCommon.Shared.Helper.nzInt(ListCase.First().UnitId)).Value : string.Empty;

            // Creditors are mapped in dictionary order. When LastName is empty, FirstName moves to
            // NameLast and NameFirst becomes empty. A CityID with no match in ListCity gives an
            // empty city name.
            foreach (var item in this.ListBoxCreditors)
            {
                vmForm206.Creditor.Add(new BaseOpenCaseCreditor
                {
                    City = !string.IsNullOrEmpty(item.Value.CityID) && this.ListCity.Count() != 0 ? this.ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "" : "",
                    Email = item.Value.MailBox,
                    NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                    NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                    PhoneNumder = item.Value.Prefix1 + "-" + item.Value.Telephone,
                    StreetAndHousedNum = item.Value.StreetName,
                    ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                    IdNum = item.Value.LegalEntityNumber,
                    IdType = NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value
                });
            }

            // Only the first debtor gets ordinal "1" and every later one gets "2". IsTerritories 2
            // marks a territory address and 3 marks a minor.
            var firstDebtor = true;
            foreach (var item in this.ListBoxDebtors)
            {
                vmForm206.Debtors.Add(new BaseOpenCaseDebtor
                {
                    City = !string.IsNullOrEmpty(item.Value.CityID) && this.ListCity.Count() != 0 ? this.ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "" : "",
                    Email = item.Value.MailBox,
                    NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                    NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                    IsTerritory = item.Value.IsTerritories == 2,
                    StreetAndHousedNum = item.Value.StreetName,
                    ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                    IdNum = item.Value.LegalEntityNumber,
                    IdType = NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value,
                    IsMinor = (item.Value.IsTerritories == 3),
                    OrdinalNumberDebtor = firstDebtor ? "1" : "2"
                });
                firstDebtor = false;
            }

            // This repository serves the court-name lookup and the template folder; it is disposed
            // on both the missing-template return and the normal end.
            var tapi = new TelveraRepository();
            vmForm206.Attorney = lawyerDetails;
            vmForm206.DateJudgment = caseHozlapDitails.F206DateVerdict.ToString("dd/MM/yyyy");
            vmForm206.MessageDateJudgmentToDebtor = caseHozlapDitails.F206DateDelivered.ToString("dd/MM/yyyy");
            vmForm206.IsFeeExemptionCourt = caseHozlapDitails.F206FeeExempt || checkBox5.Checked ? true : false;
            vmForm206.IsDeclaresJudgment = caseHozlapDitails.F206AprovedEarly || checkBox6.Checked ? true : false;
            vmForm206.IsForeclosureTimeCourt = caseHozlapDitails.F206TempSeizure || checkBox7.Checked ? true : false;
            // F206Other counts as empty when it is null, empty or "_". In that case the court case
            // number is used, and the court name is looked up only if F206CourtNumber is not 0.
            // Otherwise IsOther is set and the text goes to OtherDetails.
            vmForm206.NumCaseCourt = string.IsNullOrEmpty(caseHozlapDitails.F206Other) || caseHozlapDitails.F206Other == "_" ? caseHozlapDitails.F206CourtCaseNumber : "";
            vmForm206.NameCourt = (string.IsNullOrEmpty(caseHozlapDitails.F206Other) || caseHozlapDitails.F206Other == "_") && (caseHozlapDitails.F206CourtNumber != 0) ?
                tapi.GetTelveraHozalpCourtName(caseHozlapDitails.F206CourtNumber) : "";
            vmForm206.IsOther = !string.IsNullOrEmpty(caseHozlapDitails.F206Other) && caseHozlapDitails.F206Other != "_";
            vmForm206.OtherDetails = caseHozlapDitails.F206Other != "_" ? caseHozlapDitails.F206Other : "";
            vmForm206.IsFeeExempt = caseHozlapDitails.FormFeeExempt;
            vmForm206.IsPayments = (caseHozlapDitails.EstimatePayLocalSum == 0) ? false : true;
            // A sum of 0 sets IsPayments to false with an empty total. Otherwise "#,0.00" formats
            // it with the current culture, so 1234.5 becomes "1,234.50" where comma grouping and
            // dot decimals are used.
            vmForm206.TotalPayDelivered = (caseHozlapDitails.EstimatePayLocalSum == 0) ? "" : caseHozlapDitails.EstimatePayLocalSum.ToString("#,0.00");
            // The keys already in documents (51 and 73) set these flags. The signed result is
            // later added under key 60 with Add, which throws ArgumentException if that key is
            // already present.
            vmForm206.IsExistFilePowerNum = documents.ContainsKey(51);
            // A power-of-attorney number of "0" or "_" is treated as none and written as an empty
            // string.
            vmForm206.ExistFilePower = this.ListCase.First().NumberPowerOfAttorney != "0" && this.ListCase.First().NumberPowerOfAttorney != "_" ? this.ListCase.First().NumberPowerOfAttorney : string.Empty;
            vmForm206.IsApprovedJudgment = documents.ContainsKey(73);

            vmForm206.Footer.DateFilled = DateTime.Now;
            // Signer, signature and representative all hold the attorney's first and last name
            // joined by a space.
            vmForm206.Footer.SignerFullName = vmForm206.Attorney.FirstName + " " + vmForm206.Attorney.LastName;
            vmForm206.Footer.Signature = vmForm206.Attorney.FirstName + " " + vmForm206.Attorney.LastName;
            vmForm206.Footer.ReresentorName = vmForm206.Attorney.FirstName + " " + vmForm206.Attorney.LastName;

            // Each entry of this grouping yields one filled copy of the 206 template. Header,
            // parties and footer repeat on every copy; only DebtFundTable changes from entry to
            // entry.
            var dicDebtFund = DistributionDebtFundByPage();

            foreach (var item in dicDebtFund)
            {
                // A new list for each group stops rows from an earlier page from appearing on the
                // next copy.
                vmForm206.DebtFundTable = new List<P206.TableDebtFund>();

                foreach (var debt in item.Value)
                {
                    // Rule values of "0" are printed as blanks. PercentVariable depends on
                    // InterestTableID being set, not on VariablePercent itself, and IsQuarter is
                    // true only for "1".
                    vmForm206.DebtFundTable.Add(new P206.TableDebtFund
                    {
                        Total = debt.DebtFundOriginalSum,
                        DateOfRepayment = Convert.ToDateTime(debt.FromDate),
                        Rule = debt.CalculationRules.CalculationRuleTypeID.ToString(),
                        PercentInterest = debt.CalculationRules.InterestRate != "0" ? debt.CalculationRules.InterestRate : "",
                        PercentFromTable = debt.CalculationRules.InterestTableID != "0" ? debt.CalculationRules.InterestTableID : "",
                        LinkedIndex = debt.CalculationRules.IndexBaseTypeID != "0" ? debt.CalculationRules.IndexBaseTypeID.ToString() : "",
                        EveryFewMonths = debt.CalculationRules.MonthNumberJoinableInterest != "0" ? debt.CalculationRules.MonthNumberJoinableInterest : "",
                        TypeOfFund = debt.DebtFundTypeID.ToString(),
                        PercentVariable = debt.CalculationRules.InterestTableID != "0" ? debt.CalculationRules.VariablePercent : "",
                        IsQuarter = (debt.CalculationRules.IsQuarterlyJoinableInterest == "1")
                    });
                }

                var pdfTask = new PdfTasks();
                var src = tapi.LookupPdfFolder() + "\\206.pdf";
                // Path.GetTempFileName gives a unique .tmp path; changing the extension gives the
                // output path for this copy.
                var dest = Path.GetTempFileName().Replace(".tmp", ".pdf");

                if (File.Exists(src))
                {
                    pdfTask.CreateAndFillPdfFromObject(vmForm206, src, dest, false);
                }
                else
                {
                    // When the 206 template is missing, the message is written to label7 and the
                    // document is neither merged nor signed.
                    this.label7.Text = string.Format("הטופס המתאים לבקשה \"{0} \" לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל.", NetHozlapCommon.Data.SysTable.CaseType.caseType.FirstOrDefault(m => m.Key == 1).Value);
                    // Temp copies already made for earlier groups are deleted. PdfFileName and
                    // documents stay as they were, because the method returns before the merge.
                    new HelperUIMotion().DeleteListTempFile(listPDF);
                    tapi.Dispose();
                    return;
                }

                // Paths are collected in group order, and that order becomes the page order of the
                // merge.
                listPDF.Add(dest);
            }

            // With more than two creditors or more than two debtors, for example 3 creditors and 1
            // debtor, the helper appends party-list pages to listPDF through the ref argument.
            if (this.ListBoxCreditors.Count() > 2 || this.ListBoxDebtors.Count() > 2)
            {
                var helper = new HelperUIMotion();
                helper.InsertPDFOnlyCreditorDebtor(
                    ref listPDF, this.ListBoxCreditors, ListBoxDebtors, ListCity, vmForm206.Header.UnitName, lawyerDetails,
                    vmForm206.Header.DateOfMotion);
            }

            var helper2 = new HelperUIMotion();
            // MergedPDF joins every path in listPDF into one file and writes its path into
            // PdfFileName.
            helper2.MergedPDF(
                listPDF,
                ref this.PdfFileName);

            // Only the separate page files are removed; the merged file at PdfFileName is kept for
            // signing and later use.
            helper2.DeleteListTempFile(listPDF);

            if (isSingDoc)
            {
                var objPdfSign = new SignerNetHozlap();
                // The string returned by Sign is treated as XML: every bare <KeyValue> tag gets
                // the XML Digital Signature namespace before the result is stored under key 60.
                string signedDoc = objPdfSign.Sign(this.PdfFileName);
                signedDoc = signedDoc.Replace("<KeyValue>", @"<KeyValue xmlns=""http://www.w3.org/2000/09/xmldsig#"">");
                documents.Add(60, signedDoc);
            }

            tapi.Dispose();
        }

    }
}
