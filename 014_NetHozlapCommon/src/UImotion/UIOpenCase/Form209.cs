/*
 * Builds a request to execute a monetary judgment for one case as a WinForms wizard, then fills,
 * merges and optionally signs its PDF. The case-ID constructor first runs the parameterless one,
 * which creates the controls, the city list, the party dictionaries and the lookup defaults. It
 * then loads the case, its parties, assistants and check details from TelveraRepository. It either
 * lets the wizard run or cuts it down to a single end page that shows an error in label7.
 * InsertPdf maps the stored case details, the party dictionaries and the form's checkboxes onto a
 * P209 object and fills the 209.pdf template. It merges the result into PdfFileName and can sign
 * it into the caller's documents dictionary.
 */
using DataUI.DataPanels;
using NetHozlapCommon.Data;
using SysTable = NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.DocSign;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObroRix;
using ObroRix.ViewModel;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form209 : Form
    {
        /// <summary>
        /// Only the first element is ever read, for the unit and the power-of-attorney number, so
        /// InsertPdf needs at least one row; First() throws InvalidOperationException on an empty
        /// list.
        /// </summary>
        List<TelveraCase> ListCase;
        List<TelveraCity> ListCity;
        /// <summary>
        /// Created empty in the parameterless constructor; InsertPdf enumerates it to build the
        /// creditor section of the form.
        /// </summary>
        Dictionary<int, WinCasesNode> ListBoxCreditors;
        /// <summary>
        /// Created empty in the parameterless constructor; InsertPdf enumerates it to build the
        /// debtor section and numbers the debtors in enumeration order.
        /// </summary>
        Dictionary<int, CaseDebtor> ListBoxDebtors;
        List<TelveraCaseAssistant> ListAssistants;
        Dictionary<int, FundsCaseVerdictCaseNode> ListBoxDebtFund;
        string lastValidateMessage = string.Empty;
        int TelveraCaseID;
        /// <summary>
        /// Receives the merged PDF path from MergedPDF by ref, and this is the file passed to the
        /// signer.
        /// </summary>
        string PdfFileName = string.Empty;
        /// <summary>
        /// On the end page its back and cancel buttons are hidden, so the user cannot step back
        /// into removed tabs.
        /// </summary>
        WizardPanel Wiz;

        /// <summary>
        /// Filled by InitializeComponent, so both constructors must run it before touching any
        /// control; the case-ID constructor does so through the chained this() call.
        /// </summary>
        System.ComponentModel.IContainer components;
        CheckBox checkBox10;
        CheckBox checkBox11;
        CheckBox checkBox12;
        TabControl tabControl1;
        TabPage tabPage4;
        Input input8;
        Input input7;
        Input input6;
        Input input5;
        Input input4;
        Input input3;
        Input input2;
        Input input1;
        Input input9;
        ListBox listBox1;
        Button button1;
        TabPage tabPage5;
        Button button2;
        ListBox listBox2;
        Input input10;
        Input input11;
        Input input12;
        Input input13;
        Input input14;
        Input input15;
        Input input16;
        Input input17;
        Input input18;
        TabPage tabPage6;
        Input input19;
        TabPage tabPage9;
        TabPage tabPage10;
        TabPage tabPage1;
        FlowLayoutPanel flowLayoutPanel2;
        Button btnSendPdf;
        Button btnPrintPdf;
        Button btnOpenEdit;
        Panel panel4;
        Label label7;
        Button button8;
        Label label3;
        Label label4;
        TabPage tabPage7;
        ListView listView1;
        Label label8;
        Panel panel1;
        Input input34;
        Input input35;
        Input input36;
        Input input31;
        Button button4;
        Input input30;
        Input input28;
        Input input26;
        Input input39;
        Label label1;
        Label label9;
        Label label10;
        Input input32;
        Input input27;
        Input input22;
        Input input29;
        Input input42;
        Input input33;
        Label label2;
        Input input43;
        Input input44;
        CheckBox checkBox4;
        CheckBox checkBox3;
        CheckBox checkBox2;
        CheckBox checkBox1;
        CheckBox checkBox5;
        CheckBox checkBox6;
        CheckBox checkBox7;
        LinkLabel linkLabel2;
        LinkLabel linkLabel1;

        public Form209(int telveraCaseID)
            : this()
        {
            TelveraCaseID = telveraCaseID;
            // The repository is disposed once all lists are loaded and before the unit lookup,
            // which reads only static SysTable data.
            TelveraRepository hozalpRepository = new TelveraRepository();
            ListCase = hozalpRepository.GetTelveraHozalpCases(telveraCaseID);
            var list = hozalpRepository.GetTelveraHozalpCaseParties(telveraCaseID, true);
            // The array copies are taken only to count parties when choosing the end-page branch
            // below.
            var listCreditors = list.ToArray();
            Add_Creditor(false, list.ToList());
            var list2 = hozalpRepository.GetTelveraHozalpCaseParties(telveraCaseID, false);
            var listDebtors = list2.ToArray();
            Add_Debtor(false, list2.ToList());
            ListAssistants = hozalpRepository.GetTelveraHozalpCaseAssistant(telveraCaseID).ToList();
            var listCheckDetails = hozalpRepository.GetTelveraHozalpCaseCheckDetail(telveraCaseID);
            Add_DebtFund(false, listCheckDetails);
            hozalpRepository.Dispose();
            var UnitID = string.Empty;
            // With no case rows UnitID stays empty, which routes to the missing-unit error.
            if (ListCase.Count > 0)
            {
                UnitID = !string.IsNullOrEmpty(ListCase.First().UnitId)
                            ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == ListCase.First().UnitId.nzInt()).Value
                            : string.Empty;
            }

            // Any message already in label7 wins; the zero counts passed here are never used,
            // because SetEndPageToLayoutForm keeps existing text.
            if (!string.IsNullOrEmpty(label7.Text))
            {
                SetEndPageToLayoutForm(true, 0, 0, 0, "");
            }
            else if (string.IsNullOrEmpty(UnitID) || UnitID == "0")
            {
                SetEndPageToLayoutForm(true, listDebtors.Length, listCheckDetails.Count, ListCase.Count, UnitID);
            }
            else if (listCreditors.Length != 0 && listDebtors.Length != 0 && listCheckDetails.Count > 0 && ListCase.Count > 0)
            {
                SetEndPageToLayoutForm();
            }
            else
            {
                // A set unit implies at least one case row, so here one of creditors, debtors or
                // checks is empty and the message names the first one found empty.
                SetEndPageToLayoutForm(true, listCreditors.Length, listDebtors.Length, listCheckDetails.Count, UnitID);
            }
        }

        private void SetEndPageToLayoutForm(bool isError = false, int totalCreditors = 0, int totalDebtors = 0, int totalChecks = 0, string unitID = "")
        {
            // ToArray takes a snapshot first, because removing pages from TabPages while
            // enumerating that same collection would throw.
            foreach (TabPage tab in tabControl1.TabPages.Cast<TabPage>().ToArray())
            {
                // Every page except the one with this exact title is removed, so a renamed tab
                // would be dropped as well.
                if (tab.Text != "מסך בחירה")
                {
                    tabControl1.TabPages.Remove(tab);
                }
            }
            Wiz.VisibleBackButton = false;
            Wiz.VisibleCancelButton = false;

            this.Text = "פעולה בתקשורת כלים שלובים";

            if (isError)
            {
                // Text that is already present is kept, so earlier messages are not overwritten by
                // the count-based message.
                label7.Text = string.IsNullOrEmpty(label7.Text) ? CreateErrorMessage(totalCreditors, totalDebtors, totalChecks, unitID) : label7.Text;
                // On error the three action buttons are hidden, so no PDF can be produced, sent or
                // edited from this page.
                btnPrintPdf.Visible = false;
                btnSendPdf.Visible = false;
                btnOpenEdit.Visible = false;
            }
        }

        /// <summary>
        /// Checks run in a fixed order: unit first, then debtors, then creditors, then debt
        /// principal.
        /// </summary>
        private string CreateErrorMessage(int totalCreditors, int totalDebtors, int totalChecks, string unitID = "")
        {
            if (string.IsNullOrEmpty(unitID) || unitID == "0")
            {
                StringBuilder errMsg = new StringBuilder();
                errMsg.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                errMsg.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                errMsg.AppendLine("נא להשלים שדה זה בכרטיס התיק.");

                return errMsg.ToString();
            }
            // Example: totalCreditors=2, totalDebtors=0, totalChecks=0 with a unit set returns
            // only the debtor message.
            if (totalDebtors == 0)
            {
                return "חובה לפחות חייב אחד.";
            }
            else if (totalCreditors == 0)
            {
                return "חובה לפחות זוכה אחד.";
            }
            else if (totalChecks == 0)
            {
                return "חובה לפחות קרן חוב אחד.";
            }
            else
            {
                return "שגיע";
            }
        }

        public Form209()
        {
            InitializeComponent();
            LoadData();
            TelveraRepository hozalpRepository = new TelveraRepository();
            ListCity = hozalpRepository.GetTelveraHozalpCities();
            hozalpRepository.Dispose();
            HelperUIMotion help = new HelperUIMotion();
            BindWizPanel("בקשה לביצוע פס\"ד כספי");
            input19.InputType = Input.InputTypes.Date;
            // Formatted as dd/MM/yyyy and later parsed by Convert.ToDateTime in InsertPdf, which
            // follows the current culture.
            input19.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // The dictionaries are created here, before the case-ID constructor body runs its Add_
            // calls.
            ListBoxCreditors = new Dictionary<int, WinCasesNode>();
            ListBoxDebtors = new Dictionary<int, CaseDebtor>();
            ListBoxDebtFund = new Dictionary<int, FundsCaseVerdictCaseNode>();

            // Each lookup default sets both the caption and the key pair, so the text shown and
            // the selected key agree.
            input3.InputType = Input.InputTypes.Lookup;
            input3.Text = "ת.ז.";
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input16.InputType = Input.InputTypes.Lookup;
            input16.Text = "ת.ז.";
            input16.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input6.InputType = Input.InputTypes.Lookup;

            input13.InputType = Input.InputTypes.Lookup;

            input26.InputType = Input.InputTypes.Date;

            input30.InputType = Input.InputTypes.Lookup;
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
            // Detail view with two right-aligned columns, amount and due date.
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Columns.Add("סכום", 100, HorizontalAlignment.Right);
            listView1.Columns.Add("מועד פרעון", 100, HorizontalAlignment.Right);

            input35.InputType = Input.InputTypes.Lookup;

            input39.InputType = Input.InputTypes.Lookup;
            input39.Text = "קרן חוב";
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");

            input29.InputType = Input.InputTypes.Lookup;

            input33.InputType = Input.InputTypes.Date;

            input42.InputType = Input.InputTypes.Date;

            input43.InputType = Input.InputTypes.Lookup;
            input43.Text = "רגיל";
            input43.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

            input44.InputType = Input.InputTypes.Lookup;
            input44.Text = "רגיל";
            input44.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");
        }

        /// <summary>
        /// Needs a non-empty ListCase and the cities loaded by the parameterless constructor. It
        /// adds the signed PDF under key 60 only when signing, and returns early without touching
        /// documents when the template is missing.
        /// </summary>
        private void InsertPdf(TelveraCaseHozlapDetails caseHozlapDitails, ref Dictionary<int, string> documents, BaseOpenCaseAttorney lawyerDetails, bool isSingDoc = true)
        {
            List<string> pdfFileNames = new List<string>();
            P209 form209 = new P209();
            form209.Header.DateOfMotion = Convert.ToDateTime(input19.Text);

            // Each yes/no pair is complementary: the flag is set when either the stored case
            // detail or the matching checkbox is true.
            form209.Header.IsDebotrLimitedYES = caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? true : false;
            form209.Header.IsDebotrLimitedNO = caseHozlapDitails.FormOpenOnLimited || checkBox4.Checked ? false : true;
            form209.Header.IsPersonalDelivery = caseHozlapDitails.FormPersonalDeliver || checkBox3.Checked ? true : false;
            form209.Header.IsShortRouteYES = caseHozlapDitails.FormShortPath || checkBox2.Checked ? true : false;
            form209.Header.IsShortRouteNO = caseHozlapDitails.FormShortPath || checkBox2.Checked ? false : true;
            form209.Header.SourceCaseNumber = "";
            // FormPayMethod 1 selects credit card and 2 a voucher; both 3 and 0 select direct
            // debit, so an unset value of 0 falls into that box.
            form209.Header.IsPayTypeCreditCard = caseHozlapDitails.FormPayMethod == 1 ? true : false;
            form209.Header.IsPayTypeVoucher = caseHozlapDitails.FormPayMethod == 2 ? true : false;
            form209.Header.IsDirectDebitAuthorization = caseHozlapDitails.FormPayMethod == 3 || caseHozlapDitails.FormPayMethod == 0 ? true : false;
            // Tests only for null here, so an empty UnitId still goes through nzInt and the unit
            // lookup.
            form209.Header.UnitName = ListCase.First().UnitId != null
                                        ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == ListCase.First().UnitId.nzInt()).Value
                                        : string.Empty;

            foreach (var item in ListBoxCreditors)
            {
                form209.Creditor.Add(new BaseOpenCaseCreditor()
                {
                    City = !string.IsNullOrEmpty(item.Value.CityID) && ListCity.Count() != 0
                                   ? ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? ""
                                   : ""
                    ,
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

            bool debtFirst = true;
            foreach (var item in ListBoxDebtors)
            {
                form209.Debtors.Add(new BaseOpenCaseDebtor()
                {
                    City = !string.IsNullOrEmpty(item.Value.CityID) && ListCity.Count() != 0
                                   ? ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? ""
                                   : ""
                    ,
                    Email = item.Value.MailBox,
                    NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                    NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                    IsTerritory = item.Value.IsTerritories == 2 ? true : false,
                    StreetAndHousedNum = item.Value.StreetName,
                    ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                    IdNum = item.Value.LegalEntityNumber,
                    IdType = NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value,
                    IsMinor = item.Value.IsTerritories == 3 ? true : false,
                    OrdinalNumberDebtor = debtFirst ? "1" : "2"
                });

                debtFirst = false;
            }

            // Used for the court name and the template folder, and disposed on both the
            // early-return path and the normal exit.
            TelveraRepository tsk = new TelveraRepository();
            form209.Attorney = lawyerDetails;
            form209.DateJudgment = caseHozlapDitails.F206DateVerdict.ToString("dd/MM/yyyy");
            form209.MessageDateJudgmentToDebtor = caseHozlapDitails.F206DateDelivered.ToString("dd/MM/yyyy");
            form209.IsFeeExemptionCourt = caseHozlapDitails.F206FeeExempt || checkBox5.Checked ? true : false;
            form209.IsDeclaresJudgment = caseHozlapDitails.F206AprovedEarly || checkBox6.Checked ? true : false;
            form209.IsForeclosureTimeCourt = caseHozlapDitails.F206TempSeizure || checkBox7.Checked ? true : false;
            // A filled F206Other means another process: case number and court are blanked and
            // IsOther carries the description instead.
            form209.NumCase = string.IsNullOrEmpty(caseHozlapDitails.F206Other)
                                ? caseHozlapDitails.F206CourtCaseNumber
                                : ""
                                ;
            form209.CourtDescription = string.IsNullOrEmpty(caseHozlapDitails.F206Other) && caseHozlapDitails.F206CourtNumber != 0
                                        ? tsk.GetTelveraHozalpCourtName(caseHozlapDitails.F206CourtNumber)
                                        : ""
                                        ;
            form209.IsOther = string.IsNullOrEmpty(caseHozlapDitails.F206Other) ? false : true;
            form209.OtherProcessDescription = caseHozlapDitails.F206Other;
            form209.IsFeeExempt = caseHozlapDitails.FormFeeExempt ? true : false;
            form209.IsPayments = caseHozlapDitails.EstimatePayLocalSum != 0 ? true : false;
            // Non-zero sums use a thousands separator and two decimals, for example 12345.5
            // becomes "12,345.50".
            form209.RevaluedAmount = caseHozlapDitails.EstimatePayLocalSum != 0
                                    ? caseHozlapDitails.EstimatePayLocalSum.ToString("#,0.00")
                                    : ""
                                    ;
            // These flags are set only by whether the caller's documents already contain keys 51
            // and 73.
            form209.IsExistFilePowerNum = documents.ContainsKey(51);
            // The values "0" and "_" count as no power-of-attorney number and give an empty
            // string.
            form209.ExistFilePower = ListCase.First().NumberPowerOfAttorney != "0" && ListCase.First().NumberPowerOfAttorney != "_"
                                    ? ListCase.First().NumberPowerOfAttorney
                                    : string.Empty;
            form209.IsApprovedJudgment = documents.ContainsKey(73);
            form209.Footer.DateFilled = DateTime.Now;
            // Signer, signature and representative all take the attorney's first and last names
            // joined by one space.
            form209.Footer.SignerFullName = form209.Attorney.FirstName + " " + form209.Attorney.LastName;
            form209.Footer.Signature = form209.Attorney.FirstName + " " + form209.Attorney.LastName;
            form209.Footer.ReresentorName = form209.Attorney.FirstName + " " + form209.Attorney.LastName;


            PdfTasks pdfTasks = new PdfTasks();
            string srcfile = tsk.LookupPdfFolder() + "\\209.pdf";
            // The target keeps the temporary name, with its .tmp extension changed to .pdf.
            string destFile = Path.GetTempFileName().Replace(".tmp", ".pdf");
            if (File.Exists(srcfile))
            {
                pdfTasks.CreateAndFillPdfFromObject(form209, srcfile, destFile, false);
            }
            else
            {
                // With no template on disk the form only shows this message in label7, so
                // PdfFileName and documents stay as they were.
                label7.Text = "הטופס המתאים לבקשה \"" + SysTable.CaseType.caseType.FirstOrDefault(m => m.Key == 1).Value + " \" לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל.";
                tsk.Dispose();
                return;
            }
            pdfFileNames.Add(destFile);
            // Beyond two creditors or two debtors, the helper gets the file list by ref together
            // with both full party dictionaries before the merge.
            if (ListBoxCreditors.Count() > 2 || ListBoxDebtors.Count() > 2)
                new HelperUIMotion().InsertPDFOnlyCreditorDebtor(ref pdfFileNames, ListBoxCreditors, ListBoxDebtors, ListCity, form209.Header.UnitName, lawyerDetails, form209.Header.DateOfMotion);

            // All collected files are merged into PdfFileName, then the intermediate temp files in
            // the list are deleted.
            new HelperUIMotion().MergedPDF(pdfFileNames, ref PdfFileName);
            new HelperUIMotion().DeleteListTempFile(pdfFileNames);

            if (isSingDoc)
            {
                SignerNetHozlap sign = new SignerNetHozlap();
                string pdfNewFile = sign.Sign(PdfFileName);
                // The signer's KeyValue element is given the XML Signature namespace by plain
                // string replacement, which matches only the exact unattributed tag.
                pdfNewFile = pdfNewFile.Replace("<KeyValue>", "<KeyValue xmlns=\"http://www.w3.org/2000/09/xmldsig#\">");
                // Dictionary.Add throws ArgumentException if key 60 is already present, so a
                // second signed call with the same dictionary fails here.
                documents.Add(60, pdfNewFile);
            }

            tsk.Dispose();
        }
    }
}
