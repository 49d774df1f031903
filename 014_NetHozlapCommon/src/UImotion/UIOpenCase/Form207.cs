/*
 * Builds the data behind a money-judgment enforcement request for one case, fills a PDF form from
 * it, and can digitally sign the result. The parameterless constructor prepares the controls, city
 * list, wizard and empty party dictionaries. The constructor that takes a case ID then loads the
 * case, parties, assistants and fund details. It checks for a unit, parties and funds and reduces
 * the wizard to its final page, showing an error there when a check fails. InsertPdf later reads
 * the loaded collections and checkboxes, merges any extra party pages, and stores the signed XML
 * in the caller's document dictionary.
 */
using NetHozlapCommon.Data;
using SysTable = NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.DocSign;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form207 : Form
    {
        /// <summary>
        /// Wizard host; its back and cancel buttons are hidden once the form is reduced to its
        /// final page.
        /// </summary>
        private DataUI.DataPanels.WizardPanel Wiz;

        /// <summary>
        /// Case rows for the current case ID; InsertPdf reads only the first row, so it needs at
        /// least one row.
        /// </summary>
        private List<TelveraRepository.TelveraCase> ListCase;
        /// <summary>
        /// City lookup used to turn a party's CityID string into a city name; loaded once in the
        /// parameterless constructor.
        /// </summary>
        private List<TelveraRepository.TelveraCity> ListCity;
        private Dictionary<int, BaseCaseDetail.WinCasesNode> ListBoxCreditors;
        private Dictionary<int, CaseDebtor> ListBoxDebtors;
        private List<TelveraRepository.TelveraCaseAssistant> ListAssistants;
        private Dictionary<int, BaseCaseDetail.FundsCaseVerdictCaseNode> ListBoxDebtFund;
        /// <summary>
        /// Case ID passed to the loading constructor; it is stored here for the life of the form.
        /// </summary>
        private int TelveraCaseID;

        private System.ComponentModel.IContainer components;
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
        /// Chaining to this() first runs InitializeComponent, LoadData and the city load, and
        /// creates the party and fund dictionaries before the Add_ methods are called below.
        /// </summary>
        public Form207(int telveraCaseID) : this()
        {
            TelveraCaseID = telveraCaseID;
            TelveraRepository repository = new TelveraRepository();
            ListCase = repository.GetTelveraHozalpCases(telveraCaseID);
            var creditors = repository.GetTelveraHozalpCaseParties(telveraCaseID, true).ToArray();
            // Creditors and debtors come from the same repository call, told apart by the boolean
            // argument (true for creditors).
            Add_Creditor(false, creditors.ToList());
            var debtors = repository.GetTelveraHozalpCaseParties(telveraCaseID, false).ToArray();
            Add_Debtor(false, debtors.ToList());
            ListAssistants = repository.GetTelveraHozalpCaseAssistant(telveraCaseID).ToList();
            var details = repository.GetTelveraHozalpCaseCheckDetail(telveraCaseID);
            Add_DebtFund(false, details);
            // The repository is disposed as soon as all case data has been read; the validation
            // below uses only the local arrays and lists.
            repository.Dispose();

            var unitID = string.Empty;
            if (ListCase.Count > 0)
            {
                // Resolves the unit name from the first case row's UnitId via Helper.nzInt and the
                // Units table; it stays empty when there are no cases or UnitId is empty.
                unitID = !string.IsNullOrEmpty(ListCase.First().UnitId) ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(ListCase.First().UnitId)).Value : string.Empty;
            }

            // Checks run in priority order: a message already in label7 wins, then a missing unit,
            // then missing creditors, debtors, fund details or cases, and only otherwise is the
            // success page shown.
            if (!string.IsNullOrEmpty(label7.Text))
            {
                SetEndPageToLayoutForm(isError: true);
            }
            else
            if (string.IsNullOrEmpty(unitID) || unitID == "0")
            {
                SetEndPageToLayoutForm(isError: true, debtors.Length, details.Count, ListCase.Count, unitID);
            }
            else
            if (creditors.Length == 0 || debtors.Length == 0 || details.Count <= 0 || ListCase.Count <= 0)
            {
                SetEndPageToLayoutForm(isError: true, creditors.Length, debtors.Length, details.Count, unitID);
            }
            else
            {
                SetEndPageToLayoutForm(isError: false);
            }
        }

        /// <summary>
        /// Reduces the tab control to the single tab whose caption matches the literal below and
        /// hides wizard navigation, so the user lands on a final page with no way back. With
        /// isError the counts and unit choose the message, and the print, send and edit buttons are
        /// hidden.
        /// </summary>
        private void SetEndPageToLayoutForm(bool isError = false, int totalCreditors = 0, int totalDebtors = 0, int totalChecks = 0, string unitID = "")
        {
            int numberOfTabs = tabControl1.TabPages.Count;
            // Iterates over an array copy because removing pages from TabPages while enumerating
            // that same collection would throw.
            foreach (TabPage tab in tabControl1.TabPages.Cast<TabPage>().ToArray())
            {
                if (tab.Text != "מסך בחירה")
                {
                    tabControl1.TabPages.Remove(tab);
                }
            }

            Wiz.VisibleBackButton = false;
            Wiz.VisibleCancelButton = false;
            Text = "פעולה בתקשורת כלים שלובים";

            if (isError)
            {
                // An existing label7 text is kept; a new message is built only when the label is
                // empty.
                label7.Text = string.IsNullOrEmpty(label7.Text) ? CreateErrorMessage(totalCreditors, totalDebtors, totalChecks, unitID) : label7.Text;
                btnPrintPdf.Visible = false;
                btnSendPdf.Visible = false;
                btnOpenEdit.Visible = false;
            }
        }

        /// <summary>
        /// Returns the first failing rule, checked in this order: unit, debtors, creditors, fund
        /// details. For example, unitID "3" with no debtors and no creditors returns only the
        /// debtor message.
        /// </summary>
        private string CreateErrorMessage(int totalCreditors, int totalDebtors, int totalChecks, string unitID = "")
        {
            // An empty unit or "0" both count as no unit assigned, and this takes priority over
            // all count checks.
            if (string.IsNullOrEmpty(unitID) || unitID == "0")
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                builder.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                builder.AppendLine("נא להשלים שדה זה בכרטיס התיק.");
                return builder.ToString();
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
                return "חובה לפחות קרן חוב אחד.";
            }

            return "שגיע";
        }

        private string lastValidateMessage = string.Empty;
        /// <summary>
        /// Path of the merged PDF; MergedPDF sets it by ref and the signer reads it afterwards.
        /// </summary>
        private string PdfFileName = string.Empty;

        public Form207()
        {
            // InitializeComponent must run before LoadData and before any control property below
            // is touched, since the controls are created there.
            InitializeComponent();
            LoadData();

            var repository = new TelveraRepository();
            ListCity = repository.GetTelveraHozalpCities();
            repository.Dispose();

            HelperUIMotion helperUIMotion = new HelperUIMotion();

            BindWizPanel("בקשה לביצוע פס\"ד כספי");

            input19.InputType = Input.InputTypes.Date;
            // Defaults the motion date to today in dd/MM/yyyy; InsertPdf later parses this text
            // with Convert.ToDateTime, so the result depends on the current culture.
            input19.Text = DateTime.Now.ToString("dd/MM/yyyy");

            ListBoxCreditors = new Dictionary<int, BaseCaseDetail.WinCasesNode>();
            ListBoxDebtors = new Dictionary<int, CaseDebtor>();
            ListBoxDebtFund = new Dictionary<int, BaseCaseDetail.FundsCaseVerdictCaseNode>();

            input3.InputType = Input.InputTypes.Combobox;
            input3.Text = "ת.ז.";
            // Combobox defaults set both the visible text and the key/value item, so the shown
            // text and selected key stay in step.
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input16.InputType = Input.InputTypes.Combobox;
            input16.Text = "ת.ז.";
            input16.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input6.InputType = Input.InputTypes.Combobox;
            input13.InputType = Input.InputTypes.Combobox;
            input26.InputType = Input.InputTypes.Date;
            input30.InputType = Input.InputTypes.Combobox;
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

            // Detail view with two right-aligned columns for an amount and its due date.
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Columns.Add("סכום", 100, HorizontalAlignment.Right);
            listView1.Columns.Add("מועד פרעון", 100, HorizontalAlignment.Right);

            input35.InputType = Input.InputTypes.Combobox;
            input39.InputType = Input.InputTypes.Combobox;
            input39.Text = "קרן חוב";
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");
            input29.InputType = Input.InputTypes.Combobox;
            input33.InputType = Input.InputTypes.Date;
            input42.InputType = Input.InputTypes.Date;
            input43.InputType = Input.InputTypes.Combobox;
            input43.Text = "רגיל";
            input43.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

            input44.InputType = Input.InputTypes.Combobox;
            input44.Text = "רגיל";
            input44.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");
        }

        /// <summary>
        /// Fills a P207 view model from the form, the case detail row and the loaded party
        /// dictionaries, renders it into the 207 template, and appends extra party pages when there
        /// are more than two creditors or debtors. It then merges everything into PdfFileName and,
        /// when isSingDoc is true, signs it and adds the XML under key 60. If the template file is
        /// missing it writes a message to label7 and returns without adding any document.
        /// </summary>
        private void InsertPdf(TelveraRepository.TelveraCaseHozlapDetails caseHozlapDitails, ref Dictionary<int, string> documents, ObroRix.ViewModel.BaseOpenCaseAttorney lawyerDetails, bool isSingDoc = true)
        {
            List<string> pdfToMergeList = new List<string>();

            ObroRix.ViewModel.P207 p = new ObroRix.ViewModel.P207();
            p.Header.DateOfMotion = Convert.ToDateTime(input19.Text);
            // Each YES/NO pair is complementary: set when either the stored case flag or the
            // matching checkbox is on, so a checkbox can only add a true value, never clear one.
            p.Header.IsDebotrLimitedYES = (caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? 1 : 0) != 0;
            p.Header.IsDebotrLimitedNO = (caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? 0 : 1) != 0;
            p.Header.IsPersonalDelivery = (caseHozlapDitails.FormPersonalDeliver || checkBox3.Checked ? 1 : 0) != 0;
            p.Header.IsShortRouteYES = (caseHozlapDitails.FormShortPath || checkBox2.Checked ? 1 : 0) != 0;
            p.Header.IsShortRouteNO = (caseHozlapDitails.FormShortPath || checkBox2.Checked ? 0 : 1) != 0;
            p.Header.SourceCaseNumber = "";
            // Pay method 1 selects credit card, 2 voucher, and 3 or 0 direct debit; any other
            // value leaves all three flags false.
            p.Header.IsPayTypeCreditCard = (caseHozlapDitails.FormPayMethod == 1 ? 1 : 0) != 0;
            p.Header.IsPayTypeVoucher = (caseHozlapDitails.FormPayMethod == 2 ? 1 : 0) != 0;
            p.Header.IsDirectDebitAuthorization = (caseHozlapDitails.FormPayMethod == 3 || caseHozlapDitails.FormPayMethod == 0 ? 1 : 0) != 0;
            p.Header.UnitName = ListCase.First().UnitId != null ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(ListCase.First().UnitId)).Value : string.Empty;

            bool isFirstCreditor = true;

            foreach (var item in ListBoxCreditors)
            {

                p.Creditor.Add(

                    new ObroRix.ViewModel.BaseOpenCaseCreditor
                    {
                        City = !string.IsNullOrEmpty(item.Value.CityID) && ListCity.Count() != 0 ? ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "" : "",
                        Email = item.Value.MailBox,
                        NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                        NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                        PhoneNumder = item.Value.Prefix1 + "-" + item.Value.Telephone,
                        StreetAndHousedNum = item.Value.StreetName,
                        ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                        IdNum = item.Value.LegalEntityNumber,
                        IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value

                    }
                 );
            }
            // The flag is reused for debtors: the first debtor gets ordinal "1" and every later
            // one "2".
            isFirstCreditor = true;
            foreach (var item in ListBoxDebtors)
            {
                p.Debtors.Add(
                    new ObroRix.ViewModel.BaseOpenCaseDebtor
                    {
                        City = !string.IsNullOrEmpty(item.Value.CityID) && ListCity.Count() != 0 ? ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "" : "",
                        Email = item.Value.MailBox,
                        NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                        NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                        IsTerritory = (item.Value.IsTerritories == 2 ? 1 : 0) != 0,
                        StreetAndHousedNum = item.Value.StreetName,
                        ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                        IdNum = item.Value.LegalEntityNumber,
                        IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value,
                        IsMinor = (item.Value.IsTerritories == 3 ? 1 : 0) != 0,
                        OrdinalNumberDebtor = isFirstCreditor ? "1" : "2"

                    });
                isFirstCreditor = false;
            }

            TelveraRepository repository = new TelveraRepository();

            p.Attorney = lawyerDetails;
            p.DateJudgment = caseHozlapDitails.F206DateVerdict.ToString("dd/MM/yyyy");
            p.MessageDateJudgmentToDebtor = caseHozlapDitails.F206DateDelivered.ToString("dd/MM/yyyy");
            p.IsFeeExemptionCourt = (caseHozlapDitails.F206FeeExempt || checkBox5.Checked ? 1 : 0) != 0;
            p.IsDeclaresJudgment = (caseHozlapDitails.F206AprovedEarly || checkBox6.Checked ? 1 : 0) != 0;
            p.IsForeclosureTimeCourt = (caseHozlapDitails.F206TempSeizure || checkBox7.Checked ? 1 : 0) != 0;
            // The equality literals are constant true/false: IsCourt is true exactly when
            // F206Other is empty, IsOther is its opposite, and IsFeeExempt copies FormFeeExempt.
            p.IsCourt = string.IsNullOrEmpty(caseHozlapDitails.F206Other) ? 0 == 0 : 1 == 0;
            p.IsOther = string.IsNullOrEmpty(caseHozlapDitails.F206Other) ? 1 == 0 : 0 == 0;
            p.IsFeeExempt = caseHozlapDitails.FormFeeExempt ? 0 == 0 : 1 == 0;
            // A zero estimate leaves the field blank; otherwise, for example, 1234.5 is written as
            // "1,234.50".
            p.TotalPayDelivered = caseHozlapDitails.EstimatePayLocalSum != 0 ? (caseHozlapDitails.EstimatePayLocalSum).ToString("#,0.00") : "";
            // These flags depend only on whether the caller's dictionary already holds documents
            // under keys 51 and 73.
            p.IsExistFilePowerNum = documents.ContainsKey(51);
            // "0" and "_" are treated as no power-of-attorney number and produce an empty string.
            p.ExistFilePower = (ListCase.First().NumberPowerOfAttorney != "0" && ListCase.First().NumberPowerOfAttorney != "_" ? ListCase.First().NumberPowerOfAttorney : string.Empty);
            p.IsApprovedJudgment = documents.ContainsKey(73);

            p.Footer.DateFilled = DateTime.Now;
            // Signer name, signature and representative name all get the same "First Last" text
            // taken from the attorney details.
            p.Footer.SignerFullName = p.Attorney.FirstName + " " + p.Attorney.LastName;
            p.Footer.Signature = p.Attorney.FirstName + " " + p.Attorney.LastName;
            p.Footer.ReresentorName = p.Attorney.FirstName + " " + p.Attorney.LastName;

            ObroRix.PdfTasks pdfTasks = new ObroRix.PdfTasks();
            var PdfTemplateFileName = repository.LookupPdfFolder() + "\\207.pdf";
            // The output path comes from a fresh temporary file name with .tmp swapped for .pdf,
            // so each call writes to its own file.
            string PdfResultFileName = System.IO.Path.GetTempFileName().Replace(".tmp", ".pdf");
            if (System.IO.File.Exists(PdfTemplateFileName))
            {
                pdfTasks.CreateAndFillPdfFromObject(p, PdfTemplateFileName, PdfResultFileName, false);
            }
            else
            {

                label7.Text = "הטופס המתאים לבקשה \"" + SysTable.CaseType.caseType.FirstOrDefault(m => m.Key == 1).Value + " \" לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל.";
                // The repository is disposed on this early return as well as at the end of the
                // method.
                repository.Dispose();
                return;
            }
            pdfToMergeList.Add(PdfResultFileName);


            // The main form has room for two parties of each kind; more than two of either makes
            // the helper append extra pages to the same list, which is passed by ref.
            if (ListBoxCreditors.Count() > 2 || ListBoxDebtors.Count() > 2)
            {
                HelperUIMotion helperUIMotion = new HelperUIMotion();
                helperUIMotion.InsertPDFOnlyCreditorDebtor(ref pdfToMergeList, ListBoxCreditors, ListBoxDebtors, ListCity, p.Header.UnitName, lawyerDetails, p.Header.DateOfMotion);
            }


            HelperUIMotion helperUIMotion1 = new HelperUIMotion();
            // Merges the parts, in list order, into PdfFileName, then deletes the per-part files,
            // leaving only the merged file.
            helperUIMotion1.MergedPDF(pdfToMergeList, ref PdfFileName);
            helperUIMotion1.DeleteListTempFile(pdfToMergeList);

            if (isSingDoc)
            {
                SignerNetHozlap cls = new SignerNetHozlap();
                string getXmlSinger = cls.Sign(PdfFileName);
                // Adds the XML Signature namespace to the KeyValue element of the signer's output
                // before storing it.
                getXmlSinger = getXmlSinger.Replace("<KeyValue>",
                    "<KeyValue xmlns=\"http://www.w3.org/2000/09/xmldsig#\">");
                // Dictionary.Add throws if key 60 is already present, so this method should run at
                // most once per documents dictionary when signing.
                documents.Add(60, getXmlSinger);
            }

            repository.Dispose();
        }
    }
}
