/*
 * Loads one case by id from TelveraRepository (case rows, creditor and debtor parties, assistants
 * and debt funds) and shows either a final wizard page or an error message when required data is
 * missing. InsertPdf maps the loaded parties and funds, plus the case details passed to it, onto a
 * P203 view model. It fills the 203.pdf template once per page of up to five funds, merges the
 * temp files into PdfFileName, deletes them and can sign the result into the caller's documents
 * dictionary. DistributionDebtFundByPage supplies those pages. The id constructor chains to the
 * parameterless one, so controls, dictionaries and the city list exist before parties are added.
 */
using NetHozlapCommon.Data;
using SysTable = NetHozlapCommon.Data.SysTable;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
	public partial class Form203 : Form
	{
        /// <summary>
        /// Wizard panel bound in the parameterless constructor; the end page hides its back and
        /// cancel buttons.
        /// </summary>
        private DataUI.DataPanels.WizardPanel Wiz;
        /// <summary>
        /// Case rows for the loaded id; InsertPdf and the constructor read only the first row, for
        /// the unit id and power of attorney number.
        /// </summary>
        List<NetHozlapCommon.Data.TelveraRepository.TelveraCase> ListCase;
        /// <summary>
        /// City list loaded once in the parameterless constructor and used to turn a party's CityID
        /// string into a city name.
        /// </summary>
        List<NetHozlapCommon.Data.TelveraRepository.TelveraCity> ListCity;
        /// <summary>
        /// Creditor nodes keyed by int; InsertPdf writes them to the PDF in the dictionary's
        /// enumeration order.
        /// </summary>
        Dictionary<int, WinCasesNode> ListBoxCreditors;
        /// <summary>
        /// Debtor nodes keyed by int; the first one enumerated is printed as debtor "1" and every
        /// later one as "2".
        /// </summary>
        Dictionary<int, CaseDebtor> ListBoxDebtors;
        List<NetHozlapCommon.Data.TelveraRepository.TelveraCaseAssistant> ListAssistants;
        /// <summary>
        /// Debt fund rows that DistributionDebtFundByPage splits into pages of at most five.
        /// </summary>
        Dictionary<int, FundsCaseVerdictCaseNode> ListBoxDebtFund;
        string lastValidateMessage = string.Empty;
        int TelveraCaseID;
        /// <summary>
        /// Path of the merged PDF, written by MergedPDF through ref and then read by the signer.
        /// </summary>
        string PdfFileName = string.Empty;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Loads all data for one case and picks the end page state from what was found.
        /// </summary>
        public Form203(int telveraCaseID)
            : this()
        {
            // The parameterless constructor has already run here through this(), so the
            // dictionaries and ListCity exist before the Add_ calls below.
            TelveraCaseID = telveraCaseID;
            NetHozlapCommon.Data.TelveraRepository rep = new NetHozlapCommon.Data.TelveraRepository();
            ListCase = rep.GetTelveraHozalpCases(telveraCaseID);

            var Creditor = rep.GetTelveraHozalpCaseParties(telveraCaseID, true).ToArray();
            Add_Creditor(false, Creditor.ToList());

            var Debtor = rep.GetTelveraHozalpCaseParties(telveraCaseID, false).ToArray();
            Add_Debtor(false, Debtor.ToList());

            ListAssistants = rep.GetTelveraHozalpCaseAssistant(telveraCaseID).ToList();
            
            var FundsCaseVerdictCase = rep.GetTelveraHozalpCaseCheckDetail(telveraCaseID);
            Add_DebtFund(false, FundsCaseVerdictCase);

            // The repository is disposed once every read is done; later reads in InsertPdf open
            // their own repository.
            rep.Dispose();

            // Stays empty when there are no case rows or the first row has no UnitId; a UnitId
            // with no matching unit key gives the default pair, whose Value is null.
            string unitID = string.Empty;
            if (ListCase.Count > 0)
            {
                unitID = !string.IsNullOrEmpty(ListCase.First().UnitId)
                    ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == NetHozlapCommon.Shared.Helper.nzInt(ListCase.First().UnitId)).Value
                    : string.Empty;
            }

            // The checks run in order and the first match wins. Text already in label7 is shown as
            // is; a missing or "0" unit is an error; all three counts nonzero with case rows gives
            // the normal end page; anything else is an error that carries the counts.
            if (!string.IsNullOrEmpty(label7.Text))
                SetEndPageToLayoutForm(true);
            else if (string.IsNullOrEmpty(unitID) || unitID == "0")
                SetEndPageToLayoutForm(true, Creditor.Length, Debtor.Length, FundsCaseVerdictCase.Count, unitID);
            else if (Creditor.Length != 0 && Debtor.Length != 0 && FundsCaseVerdictCase.Count > 0 && ListCase.Count > 0)
                SetEndPageToLayoutForm();
            else
                SetEndPageToLayoutForm(true, Creditor.Length, Debtor.Length, FundsCaseVerdictCase.Count, unitID);
        }

        /// <summary>
        /// Reduces the wizard to a single end page. With isError, it shows a message and hides the
        /// PDF and edit buttons; without it, the buttons keep their designer state.
        /// </summary>
        private void SetEndPageToLayoutForm(bool isError = false, int totalCreditors = 0, int totalDebtors = 0, int totalChecks = 0, string unitID = "")
        {
            int totalPages = tabControl1.TabPages.Count;

            // ToArray takes a snapshot, so removing pages does not change the collection being
            // enumerated; only the tab whose text equals the literal is kept.
            foreach (TabPage t in tabControl1.TabPages.Cast<TabPage>().ToArray())
                if (t.Text != "מסך בחירה")
                    tabControl1.TabPages.Remove(t);

            Wiz.VisibleBackButton = false;
            Wiz.VisibleCancelButton = false;
            Text = "פעולה בתקשורת כלים שלובים";

            if (isError)
            {
                // A message already in label7 wins over a newly built one, so an earlier error is
                // not overwritten.
                label7.Text = string.IsNullOrEmpty(label7.Text) ? this.CreateErrorMessage(totalCreditors, totalDebtors, totalChecks, unitID) : label7.Text;
                btnPrintPdf.Visible = false;
                btnSendPdf.Visible = false;
                btnOpenEdit.Visible = false;
            }
        }

        /// <summary>
        /// Returns the message for the first failed check, in the order unit, debtors, creditors,
        /// fund rows. For example, a set unit with zero debtors and zero creditors returns only the
        /// debtor message.
        /// </summary>
        private string CreateErrorMessage(int totalCreditors, int totalDebtors, int totalChecks, string unitID)
        {
            // Both an empty unit and the text "0" count as no unit; this matches the constructor's
            // test.
            if (string.IsNullOrEmpty(unitID) || unitID == "0")
            {
                StringBuilder buttonMessages = new StringBuilder();
                buttonMessages.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                buttonMessages.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                buttonMessages.AppendLine("נא להשלים שדה זה בכרטיס התיק.");
                return buttonMessages.ToString();
            }

            if (totalDebtors == 0) return "חובה לפחות חייב אחד.";

            if (totalCreditors == 0) return "חובה לפחות זוכה אחד.";

            if (totalChecks == 0) return "חובה לפחות קרן חוב אחד.";

            return "שגיע";
        }

        /// <summary>
        /// Sets up the controls and shared collections; InitializeComponent must run first because
        /// every following line uses designer controls.
        /// </summary>
        public Form203()
		{
			InitializeComponent();
            LoadData();

            NetHozlapCommon.Data.TelveraRepository rep = new NetHozlapCommon.Data.TelveraRepository();
            // Cities are loaded here rather than in the id constructor, so both constructors have
            // the list.
            ListCity = rep.GetTelveraHozalpCities();
            rep.Dispose();

            HelperUIMotion help = new HelperUIMotion();
            BindWizPanel("בקשה לביצוע תביעה על סכום קצוב");
            input19.InputType = Input.InputTypes.DATE;
            // Defaults the motion date to today in dd/MM/yyyy; InsertPdf later parses this text
            // with Convert.ToDateTime, which uses the current culture.
            input19.Text = DateTime.Now.ToString("dd/MM/yyyy");
           
            // The three party and fund dictionaries start empty here; the id constructor fills
            // them through the Add_ calls.
            ListBoxCreditors = new Dictionary<int, WinCasesNode>();
            ListBoxDebtors = new Dictionary<int, CaseDebtor>();
            ListBoxDebtFund = new Dictionary<int, FundsCaseVerdictCaseNode>();
            input3.InputType = Input.InputTypes.COBMO;
            input3.Text = "ת.ז.";
            // The combo's shown text and its selected key-value pair are set together, so text and
            // key stay in step.
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input16.InputType = Input.InputTypes.COBMO;
            input16.Text = "ת.ז.";
            input16.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");

            input6.InputType = Input.InputTypes.COBMO;
            input13.InputType = Input.InputTypes.COBMO;
            input26.InputType = Input.InputTypes.DATE;

            input30.InputType = Input.InputTypes.COBMO;
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

            // Detail view with two right-aligned columns, for amount and from-date.
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Columns.Add("סכום", 100, HorizontalAlignment.Right);
            listView1.Columns.Add("מתאריך", 100, HorizontalAlignment.Right);


            input35.InputType = Input.InputTypes.COBMO;
            input35.FillKeyValueItems(help.GetDictionaryFinancialInterestType());
            input27.InputType = Input.InputTypes.DATE;

            input41.InputType = Input.InputTypes.COBMO;
            input41.Text = "רגיל";
            input41.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

            input32.InputType = Input.InputTypes.COBMO;
            input32.Text = "רגיל";
            input32.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "רגיל");

        }

        /// <summary>
        /// Builds the PDF for the current parties and funds and, when isSingDoc is true, adds the
        /// signed XML under key 60 in documents. If the template file is missing, it sets label7
        /// and returns before merging, leaving documents unchanged.
        /// </summary>
        private void InsertPdf(NetHozlapCommon.Data.TelveraRepository.TelveraCaseHozlapDetails caseHozlapDitails, ref Dictionary<int, string> documents, ObroRix.ViewModel.BaseOpenCaseAttorney lawyerDetails, bool isSingDoc = true)
        {
            try
            {
                List<string> listTempPdf = new List<string>();
                ObroRix.ViewModel.P203 pdf203 = new ObroRix.ViewModel.P203();
                pdf203.Header.DateOfMotion = Convert.ToDateTime(input19.Text);
                // Each YES/NO pair is set from one flag, so exactly one of the two is true.
                pdf203.Header.IsDebotrLimitedYES = caseHozlapDitails.FormOpenOnLimited ? true : false;
                pdf203.Header.IsDebotrLimitedNO = caseHozlapDitails.FormOpenOnLimited ? false : true;
                pdf203.Header.IsPersonalDelivery = caseHozlapDitails.FormPersonalDeliver ? true : false;
                pdf203.Header.IsShortRouteYES = caseHozlapDitails.FormShortPath ? true : false;
                pdf203.Header.IsShortRouteNO = caseHozlapDitails.FormShortPath ? false : true;
                pdf203.Header.SourceCaseNumber = string.Empty;
                // Pay method 1 marks credit card and 2 marks voucher, while 0 or 3 marks direct
                // debit; any other value leaves all three flags false.
                pdf203.Header.IsPayTypeCreditCard = (caseHozlapDitails.FormPayMethod == 1) ? true : false;
                pdf203.Header.IsPayTypeVoucher = (caseHozlapDitails.FormPayMethod == 2) ? true : false;
                pdf203.Header.IsDirectDebitAuthorization = ((caseHozlapDitails.FormPayMethod == 3) || caseHozlapDitails.FormPayMethod == 0) ? true : false;
                pdf203.Header.SourceCaseNumber = "";
                // This test is only for null, so an empty UnitId still goes through the unit
                // lookup.
                pdf203.Header.UnitName = ListCase.First().UnitId != null
                    ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == NetHozlapCommon.Shared.Helper.nzInt(ListCase.First().UnitId)).Value
                    : string.Empty;

                // מנויי קרדיטור

                foreach (KeyValuePair<int, NetHozlapCommon.Model.OpenCase.BaseCaseDetail.WinCasesNode> item in ListBoxCreditors)
                {
                    // A CityID that matches no city Id in ListCity prints an empty city.
                    ObroRix.ViewModel.BaseOpenCaseCreditor creditor = new ObroRix.ViewModel.BaseOpenCaseCreditor()  {
                        City = string.IsNullOrEmpty(item.Value.CityID) || ListCity.Count() == 0 ? "" : ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "",
                        Email = item.Value.MailBox,
                        NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                        NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                        PhoneNumder = item.Value.Prefix1 + "-" + item.Value.Telephone,
                        StreetAndHousedNum = item.Value.StreetName,
                        ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                        IdNum = item.Value.LegalEntityNumber,
                        IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value,
                    };
                    // Each creditor has a last name fallback: when LastName is empty, FirstName
                    // goes into NameLast and NameFirst stays empty. The phone is always Prefix1 +
                    // "-" + Telephone, so two empty parts still print "-".
                    pdf203.Creditor.Add(creditor);
                }

                // מנויי חייב
                bool isSetDebtor1 = true;
                // The debtor mapping follows the creditor one. IsTerritories value 2 sets
                // IsTerritory, 3 sets IsMinor, and any other value sets neither.
                foreach (KeyValuePair<int, CaseDebtor> item in ListBoxDebtors)
                {
                    ObroRix.ViewModel.BaseOpenCaseDebtor debtor = new ObroRix.ViewModel.BaseOpenCaseDebtor()
                    {
                        City = string.IsNullOrEmpty(item.Value.CityID) || ListCity.Count() == 0 ? "" : ListCity.FirstOrDefault(m => m.Id.ToString() == item.Value.CityID)?.Name ?? "",
                        Email = item.Value.MailBox,
                        NameFirst = string.IsNullOrEmpty(item.Value.LastName) ? "" : item.Value.FirstName,
                        NameLast = string.IsNullOrEmpty(item.Value.LastName) ? item.Value.FirstName : item.Value.LastName,
                        IsTerritory = item.Value.IsTerritories == 2 ? true : false,                        
                        IsMinor = item.Value.IsTerritories == 3 ? true : false,
                        StreetAndHousedNum = item.Value.StreetName,
                        ZipCode = !string.IsNullOrEmpty(item.Value.ZipCode) ? item.Value.ZipCode.ToString() : "",
                        IdNum = item.Value.LegalEntityNumber,
                        IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == item.Value.AuthenticationTypeID).Value,
                        OrdinalNumberDebtor = isSetDebtor1 ? "1" : "2",
                    };
                    pdf203.Debtors.Add(debtor);
                    // Cleared after the first debtor, so with three debtors the ordinals are "1",
                    // "2", "2".
                    isSetDebtor1 = false;
                }

                // מנהל תיקים
                pdf203.Attorney = lawyerDetails;

                // The court-related fields come from the case details; a warning date of
                // DateTime.MinValue prints as empty.
                pdf203.SubjectOfTheClaim = caseHozlapDitails.F203Subject;
                pdf203.ShippingTimeAlert = caseHozlapDitails.F203DateWarning == DateTime.MinValue ? "" : caseHozlapDitails.F203DateWarning.ToString("dd/MM/yyyy");
                pdf203.StatementOfClaim = caseHozlapDitails.F203Reason;
                pdf203.NumberLaw = caseHozlapDitails.F203LawDescription;
                pdf203.Arguments = caseHozlapDitails.F205CourtReason;
                pdf203.IsFeeExempt = caseHozlapDitails.FormFeeExempt ? true : false;
                pdf203.IsPayments = caseHozlapDitails.EstimatePayLocalSum == 0 ? false : true;
                // Formats with a thousands separator and two decimals, for example 1234.5 becomes
                // "1,234.50" under a culture that uses those separators; zero prints nothing and
                // also clears IsPayments.
                pdf203.TotalPayDelivered = caseHozlapDitails.EstimatePayLocalSum != 0 ? caseHozlapDitails.EstimatePayLocalSum.ToString("#,0.00") : "";
                pdf203.IsRequestExecution = true;
                // These check flags depend only on whether the given keys are present in
                // documents, not on their contents.
                pdf203.IsConfirmationOfDelivery = documents.ContainsKey(277) ? true : false;
                pdf203.IsExistFilePowerNum = documents.ContainsKey(51) ? true : false;
                // A power of attorney number of "0" or "_" is treated as absent and prints empty.
                pdf203.ExistFilePower = ListCase.First().NumberPowerOfAttorney != "0" && ListCase.First().NumberPowerOfAttorney != "_" ? ListCase.First().NumberPowerOfAttorney : string.Empty;
                pdf203.IsCopyWarning = documents.ContainsKey(276) ? true : false;
                pdf203.IsClaim = documents.ContainsKey(275) ? true : false;
                pdf203.Footer.DateFilled = DateTime.Now;
                // Signer name, signature and representative name all get the same attorney full
                // name.
                pdf203.Footer.SignerFullName = pdf203.Attorney.FirstName + " " + pdf203.Attorney.LastName;
                pdf203.Footer.Signature = pdf203.Attorney.FirstName + " " + pdf203.Attorney.LastName;
                pdf203.Footer.ReresentorName = pdf203.Attorney.FirstName + " " + pdf203.Attorney.LastName;

                NetHozlapCommon.Data.TelveraRepository rep = new NetHozlapCommon.Data.TelveraRepository();
                pdf203.DocumentDiscussResistance = rep.GetTelveraHozalpCourtName(caseHozlapDitails.F205Court);

                // Each page reuses the same pdf203 object; only DebtFundTable is replaced, so
                // header, parties and footer repeat on every page file.
                foreach (KeyValuePair<int, List<FundsCaseVerdictCaseNode>> fundsPerPage in DistributionDebtFundByPage())
                {
                    pdf203.DebtFundTable = new List<ObroRix.ViewModel.P203.TableDebtFund>();
                    // Numbering restarts at 1 on each page, so funds 6 to 10 print as 1 to 5 on
                    // page two.
                    int i = 1;
                    foreach (FundsCaseVerdictCaseNode fund in fundsPerPage.Value)
                    {
                        // A rule value of "0" prints empty. Linkage and variable percents print
                        // only when an index base is set.
                        pdf203.DebtFundTable.Add(new ObroRix.ViewModel.P203.TableDebtFund()
                        {
                            DebtFundOrdinalNumber = i++,
                            Total = fund.DebtFundOriginalSum,
                            DateOfRepayment = Convert.ToDateTime(fund.FromDate),
                            Rule = fund.CalculationRules.CalculationRuleTypeID.ToString(),
                            PercentInterest = fund.CalculationRules.InterestRate != "0" ? fund.CalculationRules.InterestRate : "",
                            PercentFromTable = fund.CalculationRules.InterestTableID != "0" ? fund.CalculationRules.InterestTableID : "",
                            LinkedIndex = fund.CalculationRules.IndexBaseTypeID != "0" ? fund.CalculationRules.IndexBaseTypeID.ToString() : "",
                            EveryFewMonths = fund.CalculationRules.MonthNumberJoinableInterest != "0" ? fund.CalculationRules.MonthNumberJoinableInterest : "",
                            TypeOfFund = fund.DebtFundTypeID.ToString(),
                            PercentageLinkedIndex = fund.CalculationRules.IndexBaseTypeID != "0" ? fund.CalculationRules.LinkagePercent : "",
                            PercentVariable = fund.CalculationRules.IndexBaseTypeID != "0" ? fund.CalculationRules.VariablePercent : "",
                            IsQuarter = false
                        });
                    }

                    ObroRix.PdfTasks pdfTask = new ObroRix.PdfTasks();
                    string pdfTemplateFileName = string.Empty;

                    pdfTemplateFileName = rep.LookupPdfFolder() + "\\203.pdf";
                    // GetTempFileName returns a unique .tmp path, and the name is switched to .pdf
                    // for the filled output.
                    string tempFileName = System.IO.Path.GetTempFileName().Replace(".tmp", ".pdf");
                    if (System.IO.File.Exists(pdfTemplateFileName))
                        pdfTask.CreateAndFillPdfFromObject(pdf203, pdfTemplateFileName, tempFileName, false);
                    else
                    {
                        // Deletes the temp files from earlier pages and disposes the repository
                        // before leaving, so nothing is merged or signed.
                        label7.Text = "הטופס המתאים לבקשה \"" + SysTable.CaseType.caseType.FirstOrDefault(m => m.Key == 13).Value + " \" לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל.";
                        new HelperUIMotion().DeleteListTempFile(listTempPdf);
                        rep.Dispose();
                        return;
                    }
                    listTempPdf.Add(tempFileName);
                }

                // With more than two creditors or debtors, the helper gets listTempPdf by ref
                // together with the full party lists, so the party pages it creates can be merged
                // with the fund pages.
                if (ListBoxCreditors.Count() > 2 || ListBoxDebtors.Count() > 2)
                    new HelperUIMotion().InsertPDFOnlyCreditorDebtor(ref listTempPdf, ListBoxCreditors, ListBoxDebtors, ListCity, pdf203.Header.UnitName, lawyerDetails, pdf203.Header.DateOfMotion);

                // מאחד קבצי פיידיאף
                new HelperUIMotion().MergedPDF(listTempPdf, ref PdfFileName);

               
                // מוחק קבצי טמפ
                new HelperUIMotion().DeleteListTempFile(listTempPdf);

                // הוספת מסמכי חתימה
                if (isSingDoc)
                {
                    // Signs the merged file and stores the XML under key 60; Dictionary.Add throws
                    // if documents already holds that key.
                    DocSign.SignerNetHozlap signer = new DocSign.SignerNetHozlap();
                    string xDoc = signer.Sign(PdfFileName);
                    // Adds the XML Signature namespace declaration to KeyValue elements in the
                    // signer's output.
                    xDoc = xDoc.Replace("<KeyValue>", "<KeyValue xmlns=\"http://www.w3.org/2000/09/xmldsig#\">");
                    documents.Add(60, xDoc);
                }

                rep.Dispose();
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Splits ListBoxDebtFund, in enumeration order, into pages keyed from 1 with at most five
        /// funds each. For 12 funds, the sixth item bumps the counter to 6, stores funds 1 to 5 as
        /// page 1 and resets the counter; the eleventh does the same for funds 6 to 10; the loop
        /// ends at count 2, and funds 11 and 12 become page 3.
        /// </summary>
        private Dictionary<int, List<FundsCaseVerdictCaseNode>> DistributionDebtFundByPage()
        {
            Dictionary<int, List<FundsCaseVerdictCaseNode>> fundsPerPage = new Dictionary<int, List<FundsCaseVerdictCaseNode>>();
            int currentFund = 0;
            int currentPage = 1;
            List<FundsCaseVerdictCaseNode> fundsPage = new List<FundsCaseVerdictCaseNode>();

            foreach (KeyValuePair<int, FundsCaseVerdictCaseNode> item in ListBoxDebtFund)
            {
                // The page is closed only when a sixth item arrives, so a full page is never
                // stored empty ahead of time.
                if (++currentFund == 6)
                {
                    currentFund = 1;
                    fundsPerPage.Add(currentPage++, fundsPage);
                    fundsPage = new List<FundsCaseVerdictCaseNode>();
                }
                fundsPage.Add(item.Value);
            }

            // The counter is reset to 1 whenever it reaches 6, so this test passes after any loop.
            // With no funds, one page with an empty list is returned and InsertPdf still fills one
            // PDF.
            if (currentFund != 6)
                fundsPerPage.Add(currentPage++, fundsPage);

            return fundsPerPage;
        }
    }
}
