// The members that each open-case form calls (its constructors, designer and validators) and no file of the form holds,
// written here from the forms' own code (in no file of the tree); the shared work is in OpenCasePages.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataUI.DataPanels;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Shared;
using static NetHozlapCommon.Data.TelveraRepository;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using SysTable = NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form203
    {
        private void LoadData()
        {
            var cities = OpenCasePages.Cities();
            OpenCasePages.FillPartyLists(input3, input6, input41, cities);
            OpenCasePages.FillPartyLists(input16, input13, input32, cities);
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType);
        }

        public void BindWizPanel(string wizText)
        {
            Wiz = new WizardPanel();
            Controls.Add(Wiz);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Wiz.Dock = DockStyle.Fill;
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            Wiz.Text = string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;
            Wiz.WizFinish += Wiz_WizFinish;
            Wiz.WizCancel += Wiz_WizCancel;
            Wiz.BeforeWizPageFinish += Wiz_BeforeWizPageFinish;
        }

        void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {
            if (!ValidatePage(e.SelectedTabIndex)) { e.ValidationMessage = lastValidateMessage; e.Cancel = true; }
        }

        void Wiz_WizCancel(object sender, WizardPanel.EventArgsTab e) => CloseForm();

        void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e) => SaveData();

        public void CloseForm()
        {
            Wiz.WizCancel -= Wiz_WizCancel;
            Wiz.WizFinish -= Wiz_WizFinish;
            Wiz.BeforeWizPageFinish -= Wiz_BeforeWizPageFinish;
            Wiz.Dispose();
            Close();
        }

        private bool ValidatePage(int wizPageNumber)
        {
            lastValidateMessage = "";
            return true;
        }

        private void SaveData()
        {
            if (ValidateAllPage()) CloseForm();
        }

        private bool ValidateAllPage()
        {
            label7.Text = string.Empty;
            if (ValidateCreaditorProfile()) { ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(true, new List<TelveraCaseParty>())); CleanInputCreditor(); }
            else label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 1).Value;
            if (ValidateDebtorProfile()) { ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(true, new List<TelveraCaseParty>())); CleanInputDebtor(); }
            else label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 2).Value;
            if (ValidateDebtFund()) { ListBoxDebtFund.Add(ListBoxDebtFund.Count + 1, CreateDebtFund(true, new List<TelveraCheckCaseDetail>())); CleanDebtFund(); }
            else label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 4).Value;
            return ValidatePageCreditorEmpty() && ValidatePageDebtorEmpty() && ValidatePageDebtFundEmpty() && ListBoxDebtFund.Count != 0 && ListBoxCreditors.Count != 0 && ListBoxDebtors.Count != 0;
        }

        private bool ValidateCreaditorProfile() => OpenCasePages.ValidateParty(input1, input2, input3, input4, input5, input6, input7, input8, input9, label3, label1, 1);
        private bool ValidateDebtorProfile() => OpenCasePages.ValidateParty(input18, input17, input16, input15, input14, input13, input12, input11, input10, label4, label9, 2);
        private bool ValidatePageCreditorEmpty() => OpenCasePages.Empty(input1, input2, input4, input5, input6, input7, input8, input9);
        private bool ValidatePageDebtorEmpty() => OpenCasePages.Empty(input18, input17, input15, input14, input13, input12, input11, input10);
        private bool ValidatePageDebtFundEmpty() => OpenCasePages.Empty(input28, input26, input34, input35, input36, input31) && input30.Text == "חוק פסיקת ריבית - משפטית";

        /// <summary>The funds page by Form206's rules, without a fund type (this form has none).</summary>
        private bool ValidateDebtFund()
        {
            label8.Text = string.Empty;
            if (!input28.Text.validDouble())
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
            if (!input26.Text.validDateTime())
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
            if (input30.SelectedKeyValueItem.Key == 0)
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
            if (label8.Text == string.Empty) return true;
            label8.Tag = 4;
            return false;
        }

        private WinCasesNode CreateCreditorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Creditor(isInput ? OpenCasePages.Party(input1, input2, input3, input4, input5, input6, input7, input8, input9, input41) : parties.First());
        private CaseDebtor CreateDebtorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Debtor(isInput ? OpenCasePages.Party(input18, input17, input16, input15, input14, input13, input12, input11, input10, input32) : parties.First());
        private FundsCaseVerdictCaseNode CreateDebtFund(bool isInput, List<TelveraCheckCaseDetail> funds) =>
            OpenCasePages.VerdictFund(isInput ? OpenCasePages.Fund(9, input28, input26, input30, input34, input35, input36, input31) : funds.First());

        private void CleanInputCreditor() => OpenCasePages.Clean(input1, input2, input4, input5, input6, input7, input8, input9);
        private void CleanInputDebtor() => OpenCasePages.Clean(input18, input17, input15, input14, input13, input12, input11, input10);
        private void CleanDebtFund()
        {
            OpenCasePages.Clean(input28, input26, input34, input35, input36, input31);
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
        }

        private void Add_Creditor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox1, ListBoxCreditors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Creditor(object sender, EventArgs e)
        {
            if (ValidateCreaditorProfile()) { Add_Creditor(true, new List<TelveraCaseParty> { null }); CleanInputCreditor(); }
        }
        private void Add_Debtor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox2, ListBoxDebtors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Debtor(object sender, EventArgs e)
        {
            if (ValidateDebtorProfile()) { Add_Debtor(true, new List<TelveraCaseParty> { null }); CleanInputDebtor(); }
        }
        private void Add_DebtFund(bool isInput, List<TelveraCheckCaseDetail> funds)
        {
            foreach (TelveraCheckCaseDetail f in funds) ListBoxDebtFund.Add(ListBoxDebtFund.Count + 1, CreateDebtFund(isInput, new List<TelveraCheckCaseDetail> { f }));
            OpenCasePages.Show(listView1, ListBoxDebtFund.Values.Select(f => new[] { f.DebtFundOriginalSum, f.FromDate }));
        }
        private void Add_DebtFund(object sender, EventArgs e)
        {
            if (ValidateDebtFund()) { Add_DebtFund(true, new List<TelveraCheckCaseDetail> { null }); CleanDebtFund(); }
        }

        private void linkLabel1_Click(object sender, EventArgs e) => input12.Text = new HelperUIMotion().GetZipCode(input13.Text, input14.Text);
        private void linkLabel2_Click(object sender, EventArgs e) => input7.Text = new HelperUIMotion().GetZipCode(input6.Text, input5.Text);
        private void input30_EventListChange(object sender, ListChangedEventArgs e) => OpenCasePages.CalculationRule(input30, panel1, input34, input35, input36, input31);

        private string Finish(bool send) => OpenCasePages.Finish(TelveraCaseID, 203, "LimitedAmountCaseDetail", ListCase.First().CaseTypeID.ToString(), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListAssistants,
            ref PdfFileName, InsertPdf, (c, d) =>
            {
                c.Message.LimitedAmountCaseDetail = new BaseLimitedAmountCaseDetail { SourceCaseNumber = c.Message.CaseDetail.SourceCaseNumber, ProsecutionIssue = d.F203Subject,
                    WarningDeliveryDate = OpenCasePages.XmlDate(d.F203DateWarning), WarningTransmissionDate = OpenCasePages.XmlDate(d.F203DateWarning), ProsecutionStatementDesc = d.F203Reason };
                c.Message.CaseDetail.FundsCaseVerdictCase = ListBoxDebtFund.Values.ToList();
            }, send);
        private void btnSendPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, false, label7);
        private void btnSendAndPrintPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, true, label7);
        private void btnOpenEdit_Click(object sender, EventArgs e) => OpenCasePages.OpenForEdit(Finish, ref PdfFileName);
        private void label7_Click(object sender, EventArgs e) { }
    }

    public partial class Form205
    {
        private void LoadData()
        {
            var cities = OpenCasePages.Cities();
            OpenCasePages.FillPartyLists(input3, input6, input41, cities);
            OpenCasePages.FillPartyLists(input16, input13, input42, cities);
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType);
            input26.FillKeyValueItems(new HelperUIMotion().GetDictionaryYesNo());
            input39.FillKeyValueItems(new Dictionary<int, string> { { 1, "שיק" }, { 2, "שטר" } });
            var rep = new NetHozlapCommon.Data.TelveraRepository();
            input33.FillKeyValueItems(rep.GetListBanks());
            rep.Dispose();
        }

        private void SaveData()
        {
            if (ValidateAllPage()) CloseForm();
        }

        private bool ValidateCreaditorProfile() => OpenCasePages.ValidateParty(input1, input2, input3, input4, input5, input6, input7, input8, input9, label3, label1, 1);
        private bool ValidateDebtorProfile() => OpenCasePages.ValidateParty(input18, input17, input16, input15, input14, input13, input12, input11, input10, label4, label11, 2);
        private bool ValidatePageCreditorEmpty() => OpenCasePages.Empty(input1, input2, input4, input5, input6, input7, input8, input9);
        private bool ValidatePageDebtorEmpty() => OpenCasePages.Empty(input18, input17, input15, input14, input13, input12, input11, input10);

        private WinCasesNode CreateCreditorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Creditor(isInput ? OpenCasePages.Party(input1, input2, input3, input4, input5, input6, input7, input8, input9, input41) : parties.First());
        private CaseDebtor CreateDebtorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Debtor(isInput ? OpenCasePages.Party(input18, input17, input16, input15, input14, input13, input12, input11, input10, input42) : parties.First());
        /// <summary>A check or note: the funds page's number, sum, due date, bank account and calculation rule.</summary>
        private FundsCaseCheckCaseDetailNode CreateCheck(bool isInput, List<TelveraCheckCaseDetail> checks)
        {
            if (!isInput) return OpenCasePages.Check(checks.First());
            TelveraCheckCaseDetail d = OpenCasePages.Fund(7, input28, input29, input30, input34, input35, input36, input31);
            d.PromissoryNoteCheckNumber = input27.Text;
            d.IsForeignBank = input26.SelectedKeyValueItem.Key == 2;
            d.BankID = input33.SelectedKeyValueItem.Key;
            d.BankBranchID = input22.SelectedKeyValueItem.Key;
            d.BankAccountNumber = input37.Text;
            d.LinkIndexPercent = Helper.nzDbl(input32.Text);
            d.VariableInterest = Helper.nzDbl(input43.Text);
            FundsCaseCheckCaseDetailNode check = OpenCasePages.Check(d);
            check.IsPromissoryNoteCheck = input39.SelectedKeyValueItem.Key;
            return check;
        }

        private void CleanInputCreditor() => OpenCasePages.Clean(input1, input2, input4, input5, input6, input7, input8, input9);
        private void CleanInputDebtor() => OpenCasePages.Clean(input18, input17, input15, input14, input13, input12, input11, input10);
        private void CleanDebtFund()
        {
            OpenCasePages.Clean(input27, input28, input29, input33, input22, input37, input34, input35, input36, input31, input32, input43);
            input26.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "לא");
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
        }

        private void Add_Creditor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox1, ListBoxCreditors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Creditor(object sender, EventArgs e)
        {
            if (ValidateCreaditorProfile()) { Add_Creditor(true, new List<TelveraCaseParty> { null }); CleanInputCreditor(); }
        }
        private void Add_Debtor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox2, ListBoxDebtors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Debtor(object sender, EventArgs e)
        {
            if (ValidateDebtorProfile()) { Add_Debtor(true, new List<TelveraCaseParty> { null }); CleanInputDebtor(); }
        }
        private void Add_DebtFund(bool isInput, List<TelveraCheckCaseDetail> checks)
        {
            foreach (TelveraCheckCaseDetail c in checks) ListBoxCheck.Add(ListBoxCheck.Count + 1, CreateCheck(isInput, new List<TelveraCheckCaseDetail> { c }));
            OpenCasePages.Show(listView1, ListBoxCheck.Values.Select(c => new[] { c.PromissoryNoteCheckNumber, c.PromissoryNoteCheckSum, c.PaymentDate }));
        }
        private void Add_DebtFund(object sender, EventArgs e)
        {
            if (ValidateDebtFund()) { Add_DebtFund(true, new List<TelveraCheckCaseDetail> { null }); CleanDebtFund(); }
        }

        /// <summary>Fills the checks form (205.pdf): header, parties, the checks table and the first check's calculation rule.</summary>
        private void InsertPdf(TelveraCaseHozlapDetails caseHozlapDitails, ref Dictionary<int, string> documents, ObroRix.ViewModel.BaseOpenCaseAttorney lawyerDetails, bool isSingDoc = true)
        {
            var rep = new NetHozlapCommon.Data.TelveraRepository();
            var p = new ObroRix.ViewModel.P205 { Attorney = lawyerDetails };
            OpenCasePages.Header(p, caseHozlapDitails, Convert.ToDateTime(input19.Text), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListCity);
            p.DebtFundTable = ListBoxCheck.Values.Select(c => new ObroRix.ViewModel.P205.TableDebtFund { BanknoteNumber = c.PromissoryNoteCheckNumber, Total = c.PromissoryNoteCheckSum,
                DateOfRepayment = Convert.ToDateTime(c.PaymentDate), OtherBank = c.IsForeignBank == 1, BankCode = c.BankID, BankBranch = c.BankBranchID, BankAccount = c.BankAccountNumber }).ToList();
            CalculationRulesNode rule = ListBoxCheck.Values.First().CalculationRules;
            p.Rule = rule.CalculationRuleTypeID.ToString();
            p.PercentInterest = rule.InterestRate != "0" ? rule.InterestRate : "";
            p.PercentFromTable = rule.InterestTableID != "0" ? rule.InterestTableID : "";
            p.LinkedIndex = rule.IndexBaseTypeID != "0" ? rule.IndexBaseTypeID : "";
            p.EveryFewMonths = rule.MonthNumberJoinableInterest != "0" ? rule.MonthNumberJoinableInterest : "";
            p.PercentVariable = rule.VariablePercent != "0" ? rule.VariablePercent : "";
            p.IsFeeExempt = caseHozlapDitails.FormFeeExempt;
            p.IsPayments = caseHozlapDitails.EstimatePayLocalSum != 0;
            p.TotalPayDelivered = caseHozlapDitails.EstimatePayLocalSum != 0 ? caseHozlapDitails.EstimatePayLocalSum.ToString("#,0.00") : "";
            p.IsCopyChecOrBanknote = true;
            p.IsExistFilePowerNum = documents.ContainsKey(51);
            p.ExistFilePower = ListCase.First().NumberPowerOfAttorney != "0" && ListCase.First().NumberPowerOfAttorney != "_" ? ListCase.First().NumberPowerOfAttorney : string.Empty;
            p.DocumentDiscussResistance = rep.GetTelveraHozalpCourtName(caseHozlapDitails.F205Court);
            p.Arguments = caseHozlapDitails.F205CourtReason;
            OpenCasePages.FillAndSign(p, rep.LookupPdfFolder() + "\\205.pdf", SysTable.CaseType.caseType.FirstOrDefault(m => m.Key == 8).Value, label7, ref PdfFileName, ref documents, isSingDoc);
            rep.Dispose();
        }

        private string Finish(bool send) => OpenCasePages.Finish(TelveraCaseID, 205, "CheckCaseDetail", ListCase.First().CaseTypeID.ToString(), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListAssistants,
            ref PdfFileName, InsertPdf, (c, d) =>
            {
                c.Message.CheckCaseDetail = new BaseCheckCaseDetail { AuthorizedCourtId = d.F205Court == 0 ? "" : d.F205Court.ToString(), ObjectionExplanation = d.F205CourtReason, WarningTransimissionDate = "" };
                c.Message.CaseDetail.FundsCaseCheckCaseDetail = ListBoxCheck.Values.ToList();
            }, send);
        private void btnSendPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, false, label7);
        private void btnSendAndPrintPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, true, label7);
        private void btnOpenEdit_Click(object sender, EventArgs e) => OpenCasePages.OpenForEdit(Finish, ref PdfFileName);
        private void label7_Click(object sender, EventArgs e) { }
    }

    public partial class Form206
    {
        private void LoadData()
        {
            var cities = OpenCasePages.Cities();
            OpenCasePages.FillPartyLists(input3, input6, input43, cities);
            OpenCasePages.FillPartyLists(input16, input13, input44, cities);
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType);
            input39.FillKeyValueItems(SysTable.FinancialDebtFundType.financialDebtFundType);
            input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
        }

        private void SaveData()
        {
            if (ValidateAllPage()) CloseForm();
        }

        private WinCasesNode CreateCreditorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Creditor(isInput ? OpenCasePages.Party(input1, input2, input3, input4, input5, input6, input7, input8, input9, input43) : parties.First());
        private CaseDebtor CreateDebtorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Debtor(isInput ? OpenCasePages.Party(input18, input17, input16, input15, input14, input13, input12, input11, input10, input44) : parties.First());
        private FundsCaseVerdictCaseNode CreateDebtFund(bool isInput, List<TelveraCheckCaseDetail> funds) =>
            OpenCasePages.VerdictFund(isInput ? OpenCasePages.Fund(input39.SelectedKeyValueItem.Key, input28, input26, input30, input34, input35, input36, input31) : funds.First());

        private void CleanInputCreditor() => OpenCasePages.Clean(input1, input2, input4, input5, input6, input7, input8, input9);
        private void CleanInputDebtor() => OpenCasePages.Clean(input18, input17, input15, input14, input13, input12, input11, input10);
        private void CleanDebtFund()
        {
            OpenCasePages.Clean(input28, input26, input34, input35, input36, input31);
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
        }

        private void Add_Creditor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox1, ListBoxCreditors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Creditor(object sender, EventArgs e)
        {
            if (ValidateCreaditorProfile()) { Add_Creditor(true, new List<TelveraCaseParty> { null }); CleanInputCreditor(); }
        }
        private void Add_Debtor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox2, ListBoxDebtors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Debtor(object sender, EventArgs e)
        {
            if (ValidateDebtorProfile()) { Add_Debtor(true, new List<TelveraCaseParty> { null }); CleanInputDebtor(); }
        }
        private void Add_DebtFund(bool isInput, List<TelveraCheckCaseDetail> funds)
        {
            foreach (TelveraCheckCaseDetail f in funds) ListBoxDebtFund.Add(ListBoxDebtFund.Count + 1, CreateDebtFund(isInput, new List<TelveraCheckCaseDetail> { f }));
            OpenCasePages.Show(listView1, ListBoxDebtFund.Values.Select(f => new[] { f.DebtFundOriginalSum, f.FromDate }));
        }
        private void Add_DebtFund(object sender, EventArgs e)
        {
            if (ValidateDebtFund()) { Add_DebtFund(true, new List<TelveraCheckCaseDetail> { null }); CleanDebtFund(); }
        }

        /// <summary>The funds five to a page of the form, keyed from 1, as Form203 pages them; no funds give one empty page.</summary>
        private Dictionary<int, List<FundsCaseVerdictCaseNode>> DistributionDebtFundByPage()
        {
            var pages = ListBoxDebtFund.Values.Select((f, i) => new { f, page = i / 5 + 1 }).GroupBy(x => x.page).ToDictionary(g => g.Key, g => g.Select(x => x.f).ToList());
            if (pages.Count == 0) pages.Add(1, new List<FundsCaseVerdictCaseNode>());
            return pages;
        }

        private string Finish(bool send) => OpenCasePages.Finish(TelveraCaseID, 206, "VerdictCaseDetail", ListCase.First().CaseTypeID.ToString(), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListAssistants,
            ref PdfFileName, InsertPdf, (c, d) => { c.Message.VerdictCaseDetail = OpenCasePages.Verdict(d); c.Message.CaseDetail.FundsCaseVerdictCase = ListBoxDebtFund.Values.ToList(); }, send);
        private void btnSendPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, false, label7);
        private void btnSendAndPrintPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, true, label7);
        private void btnOpenEdit_Click(object sender, EventArgs e) => OpenCasePages.OpenForEdit(Finish, ref PdfFileName);
        private void label7_Click(object sender, EventArgs e) { }
    }

    public partial class Form207
    {
        private void LoadData()
        {
            var cities = OpenCasePages.Cities();
            OpenCasePages.FillPartyLists(input3, input6, input43, cities);
            OpenCasePages.FillPartyLists(input16, input13, input44, cities);
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType);
            input39.FillKeyValueItems(SysTable.FinancialDebtFundType.financialDebtFundType);
            input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
        }

        private bool ValidateDebtorProfile() => OpenCasePages.ValidateParty(input18, input17, input16, input15, input14, input13, input12, input11, input10, label4, label9, 2);
        private bool ValidatePageDebtorEmpty() => OpenCasePages.Empty(input18, input17, input15, input14, input13, input12, input11, input10);

        private void SaveData()
        {
            if (ValidateAllPage()) CloseForm();
        }

        private WinCasesNode CreateCreditorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Creditor(isInput ? OpenCasePages.Party(input1, input2, input3, input4, input5, input6, input7, input8, input9, input43) : parties.First());
        private CaseDebtor CreateDebtorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Debtor(isInput ? OpenCasePages.Party(input18, input17, input16, input15, input14, input13, input12, input11, input10, input44) : parties.First());
        private FundsCaseVerdictCaseNode CreateDebtFund(bool isInput, List<TelveraCheckCaseDetail> funds) =>
            OpenCasePages.VerdictFund(isInput ? OpenCasePages.Fund(input39.SelectedKeyValueItem.Key, input28, input26, input30, input34, input35, input36, input31) : funds.First());

        private void CleanInputCreditor() => OpenCasePages.Clean(input1, input2, input4, input5, input6, input7, input8, input9);
        private void CleanInputDebtor() => OpenCasePages.Clean(input18, input17, input15, input14, input13, input12, input11, input10);
        private void CleanDebtFund()
        {
            OpenCasePages.Clean(input28, input26, input34, input35, input36, input31);
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
        }

        private void Add_Creditor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox1, ListBoxCreditors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Creditor(object sender, EventArgs e)
        {
            if (ValidateCreaditorProfile()) { Add_Creditor(true, new List<TelveraCaseParty> { null }); CleanInputCreditor(); }
        }
        private void Add_Debtor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox2, ListBoxDebtors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Debtor(object sender, EventArgs e)
        {
            if (ValidateDebtorProfile()) { Add_Debtor(true, new List<TelveraCaseParty> { null }); CleanInputDebtor(); }
        }
        private void Add_DebtFund(bool isInput, List<TelveraCheckCaseDetail> funds)
        {
            foreach (TelveraCheckCaseDetail f in funds) ListBoxDebtFund.Add(ListBoxDebtFund.Count + 1, CreateDebtFund(isInput, new List<TelveraCheckCaseDetail> { f }));
            OpenCasePages.Show(listView1, ListBoxDebtFund.Values.Select(f => new[] { f.DebtFundOriginalSum, f.FromDate }));
        }
        private void Add_DebtFund(object sender, EventArgs e)
        {
            if (ValidateDebtFund()) { Add_DebtFund(true, new List<TelveraCheckCaseDetail> { null }); CleanDebtFund(); }
        }

        private string Finish(bool send) => OpenCasePages.Finish(TelveraCaseID, 207, "VerdictCaseDetail", ListCase.First().CaseTypeID.ToString(), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListAssistants,
            ref PdfFileName, InsertPdf, (c, d) => { c.Message.VerdictCaseDetail = OpenCasePages.Verdict(d); c.Message.CaseDetail.FundsCaseVerdictCase = ListBoxDebtFund.Values.ToList(); }, send);
        private void btnSendPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, false, label7);
        private void btnSendAndPrintPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, true, label7);
        private void btnOpenEdit_Click(object sender, EventArgs e) => OpenCasePages.OpenForEdit(Finish, ref PdfFileName);
        private void label7_Click(object sender, EventArgs e) { }
    }

    public partial class Form209
    {
        private void LoadData()
        {
            var cities = OpenCasePages.Cities();
            OpenCasePages.FillPartyLists(input3, input6, input43, cities);
            OpenCasePages.FillPartyLists(input16, input13, input44, cities);
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType);
            input39.FillKeyValueItems(SysTable.FinancialDebtFundType.financialDebtFundType);
            input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
        }

        public void BindWizPanel(string wizText)
        {
            Wiz = new WizardPanel();
            Controls.Add(Wiz);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Wiz.Dock = DockStyle.Fill;
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            Wiz.Text = string.IsNullOrEmpty(wizText) ? "דוגמה" : wizText;
            Wiz.WizFinish += Wiz_WizFinish;
            Wiz.WizCancel += Wiz_WizCancel;
            Wiz.BeforeWizPageFinish += Wiz_BeforeWizPageFinish;
        }

        void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {
            if (!ValidatePage(e.SelectedTabIndex)) { e.ValidationMessage = lastValidateMessage; e.Cancel = true; }
        }

        void Wiz_WizCancel(object sender, WizardPanel.EventArgsTab e) => CloseForm();

        void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e) => SaveData();

        public void CloseForm()
        {
            Wiz.WizCancel -= Wiz_WizCancel;
            Wiz.WizFinish -= Wiz_WizFinish;
            Wiz.BeforeWizPageFinish -= Wiz_BeforeWizPageFinish;
            Wiz.Dispose();
            Close();
        }

        private void SaveData()
        {
            if (ValidateAllPage()) CloseForm();
        }

        private WinCasesNode CreateCreditorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Creditor(isInput ? OpenCasePages.Party(input1, input2, input3, input4, input5, input6, input7, input8, input9, input43) : parties.First());
        private CaseDebtor CreateDebtorProfile(bool isInput, List<TelveraCaseParty> parties) =>
            OpenCasePages.Debtor(isInput ? OpenCasePages.Party(input18, input17, input16, input15, input14, input13, input12, input11, input10, input44) : parties.First());
        private FundsCaseVerdictCaseNode CreateDebtFund(bool isInput, List<TelveraCheckCaseDetail> funds) =>
            OpenCasePages.VerdictFund(isInput ? OpenCasePages.Fund(input39.SelectedKeyValueItem.Key, input28, input26, input30, input34, input35, input36, input31) : funds.First());

        private void CleanInputCreditor() => OpenCasePages.Clean(input1, input2, input4, input5, input6, input7, input8, input9);
        private void CleanInputDebtor() => OpenCasePages.Clean(input18, input17, input15, input14, input13, input12, input11, input10);
        private void CleanDebtFund()
        {
            OpenCasePages.Clean(input28, input26, input34, input35, input36, input31);
            input39.SelectedKeyValueItem = new KeyValuePair<int, string>(9, "קרן חוב");
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
        }

        private void Add_Creditor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxCreditors.Add(ListBoxCreditors.Count + 1, CreateCreditorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox1, ListBoxCreditors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Creditor(object sender, EventArgs e)
        {
            if (ValidateCreaditorProfile()) { Add_Creditor(true, new List<TelveraCaseParty> { null }); CleanInputCreditor(); }
        }
        private void Add_Debtor(bool isInput, List<TelveraCaseParty> parties)
        {
            foreach (TelveraCaseParty p in parties) ListBoxDebtors.Add(ListBoxDebtors.Count + 1, CreateDebtorProfile(isInput, new List<TelveraCaseParty> { p }));
            OpenCasePages.Show(listBox2, ListBoxDebtors.Values.Select(c => c.FirstName + " " + c.LastName));
        }
        private void Add_Debtor(object sender, EventArgs e)
        {
            if (ValidateDebtorProfile()) { Add_Debtor(true, new List<TelveraCaseParty> { null }); CleanInputDebtor(); }
        }
        private void Add_DebtFund(bool isInput, List<TelveraCheckCaseDetail> funds)
        {
            foreach (TelveraCheckCaseDetail f in funds) ListBoxDebtFund.Add(ListBoxDebtFund.Count + 1, CreateDebtFund(isInput, new List<TelveraCheckCaseDetail> { f }));
            OpenCasePages.Show(listView1, ListBoxDebtFund.Values.Select(f => new[] { f.DebtFundOriginalSum, f.FromDate }));
        }
        private void Add_DebtFund(object sender, EventArgs e)
        {
            if (ValidateDebtFund()) { Add_DebtFund(true, new List<TelveraCheckCaseDetail> { null }); CleanDebtFund(); }
        }

        private void linkLabel1_Click(object sender, EventArgs e) => input12.Text = new HelperUIMotion().GetZipCode(input13.Text, input14.Text);
        private void linkLabel2_Click(object sender, EventArgs e) => input7.Text = new HelperUIMotion().GetZipCode(input6.Text, input5.Text);
        private void input29_EventListChange(object sender, ListChangedEventArgs e) => OpenCasePages.CourtCaseKind(input29, input22, input32, input27);
        private void input30_EventListChange(object sender, ListChangedEventArgs e) => OpenCasePages.CalculationRule(input30, panel1, input34, input35, input36, input31);

        private string Finish(bool send) => OpenCasePages.Finish(TelveraCaseID, 209, "VerdictCaseDetail", ListCase.First().CaseTypeID.ToString(), ListCase.First().UnitId, ListBoxCreditors, ListBoxDebtors, ListAssistants,
            ref PdfFileName, InsertPdf, (c, d) => { c.Message.VerdictCaseDetail = OpenCasePages.Verdict(d); c.Message.CaseDetail.FundsCaseVerdictCase = ListBoxDebtFund.Values.ToList(); }, send);
        private void btnSendPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, false, label7);
        private void btnSendAndPrintPdf_Click(object sender, EventArgs e) => OpenCasePages.Send(this, Finish, true, label7);
        private void btnOpenEdit_Click(object sender, EventArgs e) => OpenCasePages.OpenForEdit(Finish, ref PdfFileName);
        private void label7_Click(object sender, EventArgs e) { }
    }
}
