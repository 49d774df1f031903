// OpenCasePages: the work that the five open-case forms (Form203/205/206/207/209) call and no file of theirs holds, written
// here from the forms' own code (in no file of the tree). The forms share one page layout (their designers): creditor
// input1-9 (tabPage4), debtor input10-18 (tabPage5), debt funds on tabPage7, the end page "מסך בחירה" with its send / send
// and print / open-for-editing buttons. The party rules are Form206's validators; parties and funds become the open-case
// XML nodes (015 Model.OpenCase) that BaseInsertXmlFile and the forms' InsertPdf read; finishing files the filled court
// PDF as an act of the case at the host, writes the open-case XML beside it and sends it to the outgoing queue.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using ObroRix.ViewModel;
using static NetHozlapCommon.Data.TelveraRepository;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using SysTable = NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public static class OpenCasePages
    {
        /// <summary>A party's kind as the PDF and XML code read IsTerritories: 2 territories, 3 minor.</summary>
        public static readonly Dictionary<int, string> ResidentType = new Dictionary<int, string> { { 1, "רגיל" }, { 2, "תושב שטחים" }, { 3, "קטין" } };

        /// <summary>The lists of a party page: identification types, the host's cities, the party kinds.</summary>
        public static void FillPartyLists(Input idType, Input city, Input resident, Dictionary<int, string> cities)
        {
            idType.FillKeyValueItems(SysTable.AuthenticationType.IdentificationType);
            city.FillKeyValueItems(cities);
            resident.FillKeyValueItems(ResidentType);
        }

        public static Dictionary<int, string> Cities()
        {
            TelveraRepository rep = new TelveraRepository();
            var cities = rep.GetTelveraHozalpCities().GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.First().Name);
            rep.Dispose();
            return cities;
        }

        static string Line(int field, params int[] messages) =>
            ErrorMessage.FieldName.FirstOrDefault(m => m.Key == field).Value + " " + string.Join(" או ", messages.Select(k => ErrorMessage.Message.FirstOrDefault(m => m.Key == k).Value)) + "\n";

        /// <summary>A party page by Form206's rules: the errors in label, the city, zip and address ones in more once label holds
        /// four; fails when label has text.</summary>
        public static bool ValidateParty(Input first, Input last, Input idType, Input id, Input address, Input city, Input zip, Input phone, Input email, Label label, Label more, int tag)
        {
            int count = 0;
            label.Text = more.Text = string.Empty;
            Action<bool, string> add = (late, text) => { if (late && count == 4) more.Text += text; else { label.Text += text; count++; } };
            if (city.SelectedKeyValueItem.Key != 0) wsRepositorySysTable.GetCityZipCode(city.SelectedKeyValueItem.Key);
            if (!Helper.validStrHebrew(first.Text)) add(false, Line(1, 1, 2));
            if (!Helper.validStrHebrew(last.Text)) add(false, Line(2, 1, 2));
            if (idType.SelectedKeyValueItem.Key == 0 || idType.Text == string.Empty)
                add(false, ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n");
            if ((idType.SelectedKeyValueItem.Key == 1 && !Helper.validID(id.Text)) || string.IsNullOrEmpty(id.Text)) add(false, Line(4, 1, 4));
            if (!string.IsNullOrWhiteSpace(email.Text) && !Helper.validEmail(email.Text)) add(false, Line(8, 6));
            if (!string.IsNullOrWhiteSpace(phone.Text) && !FormatHelper.validPhoneNumber(phone.Text)) add(false, Line(9, 4));
            if (city.SelectedKeyValueItem.Key == 0 || string.IsNullOrEmpty(city.Text)) add(true, Line(6, 5));
            if (Helper.nzInt(zip.Text) == 0) add(true, Line(7, 1, 4).TrimEnd('\n') + "או שגוי \n");
            if (string.IsNullOrEmpty(address.Text)) add(true, "חסר כתובת \n");
            if (label.Text == string.Empty) return true;
            label.Tag = tag;
            return false;
        }

        public static bool Empty(params Input[] inputs) => inputs.All(i => i.Text == string.Empty);

        public static void Clean(params Input[] inputs)
        {
            foreach (Input i in inputs) i.Text = string.Empty;
        }

        /// <summary>The party typed on a page, in the host's form.</summary>
        public static TelveraCaseParty Party(Input first, Input last, Input idType, Input id, Input address, Input city, Input zip, Input phone, Input email, Input resident) =>
            new TelveraCaseParty { FirstName = first.Text, LastName = last.Text, AuthenticationTypeId = idType.SelectedKeyValueItem.Key, AuthenticationId = id.Text, Address = address.Text,
                City = city.Text, CityID = city.SelectedKeyValueItem.Key, ZipCode = zip.Text, PhoneNumber = phone.Text, Email = email.Text, ResidentTypeID = resident.SelectedKeyValueItem.Key };

        public static WinCasesNode Creditor(TelveraCaseParty p)
        {
            var phone = FormatHelper.ConvertPhoneStrToPrefixNumber(p.PhoneNumber);
            return new WinCasesNode { AuthenticationTypeID = p.AuthenticationTypeId, LegalEntityNumber = p.AuthenticationId, FirstName = p.FirstName, LastName = p.LastName, StreetName = p.Address,
                CityID = p.CityID.ToString(), ZipCode = p.ZipCode, MailBox = p.Email, IsTerritories = p.ResidentTypeID, Prefix1 = phone.Prefix, Telephone = phone.Number };
        }

        public static CaseDebtor Debtor(TelveraCaseParty p) =>
            new CaseDebtor { AuthenticationTypeID = p.AuthenticationTypeId, LegalEntityNumber = p.AuthenticationId, FirstName = p.FirstName, LastName = p.LastName, StreetName = p.Address,
                CityID = p.CityID.ToString(), ZipCode = p.ZipCode, MailBox = p.Email, IsTerritories = p.ResidentTypeID, PhoneNumber = p.PhoneNumber, Telephone = Helper.nzStr(p.PhoneNumber).Replace("-", "") };

        /// <summary>A debt fund typed on the funds page, in the host's form (type, sum, date, calculation rule and its terms).</summary>
        public static TelveraCheckCaseDetail Fund(int fundType, Input sum, Input date, Input rule, Input percent, Input table, Input months, Input index) =>
            new TelveraCheckCaseDetail { DebtTypeId = fundType, PromissoryNoteCheckSum = Helper.nzDbl(sum.Text), PaymentDate = Helper.nzDateTime(date.Text), CalculationRuleTypeID = rule.SelectedKeyValueItem.Key,
                IneterestPercent = Helper.nzDbl(percent.Text), InterestTableId = table.SelectedKeyValueItem.Key, InterestCycleInMonths = Helper.nzInt(months.Text), LinkIndexId = index.SelectedKeyValueItem.Key };

        public static CalculationRulesNode Rules(TelveraCheckCaseDetail d) => new CalculationRulesNode
        {
            CalculationRuleTypeID = d.CalculationRuleTypeID, InterestRate = d.IneterestPercent.ToString(), InterestTableID = d.InterestTableId.ToString(), IndexBaseTypeID = d.LinkIndexId.ToString(),
            LinkagePercent = d.LinkIndexPercent.ToString(), VariablePercent = d.VariableInterest.ToString(), MonthNumberJoinableInterest = d.InterestCycleInMonths.ToString(), IsQuarterlyJoinableInterest = "0",
            CurrencyTableID = d.CurrencyTableID.ToString(), PercentageIncrease = d.ConstIncreaseInterest.ToString(), WeeklyInterestRateFirstWeek = d.WeekInterestFirst.ToString(), WeeklyInterestRateAfterFirstWeek = d.WeekInterestFirstAfter.ToString()
        };

        public static FundsCaseVerdictCaseNode VerdictFund(TelveraCheckCaseDetail d) => new FundsCaseVerdictCaseNode
        {
            DebtFundTypeID = d.DebtTypeId, IsInterest = d.IsInterest, FromDate = d.PaymentDate.ToString("dd/MM/yyyy"), DebtFundOriginalSum = d.PromissoryNoteCheckSum.ToString(),
            RedemptionDate = d.DateDebtRedemption == DateTime.MinValue ? "" : d.DateDebtRedemption.ToString("dd/MM/yyyy"), CalculationRules = Rules(d)
        };

        public static FundsCaseCheckCaseDetailNode Check(TelveraCheckCaseDetail d) => new FundsCaseCheckCaseDetailNode
        {
            DebtFundTypeID = d.DebtTypeId, IsPromissoryNoteCheck = 1, PromissoryNoteCheckNumber = d.PromissoryNoteCheckNumber, PromissoryNoteCheckSum = d.PromissoryNoteCheckSum.ToString(), IsInterest = d.IsInterest,
            PaymentDate = d.PaymentDate.ToString("dd/MM/yyyy"), IsForeignBank = d.IsForeignBank ? 1 : 0, BankID = d.BankID.ToString(), BankBranchID = d.BankBranchID.ToString(), BankAccountNumber = d.BankAccountNumber,
            PrintOut = d.PrintOut, CalculationRules = Rules(d)
        };

        /// <summary>Shows the names (or sums) of a page's list; the list stays hidden while empty.</summary>
        public static void Show(ListBox list, IEnumerable<string> rows)
        {
            list.Items.Clear();
            list.Items.AddRange(rows.Cast<object>().ToArray());
            list.Visible = list.Items.Count > 0;
        }

        public static void Show(ListView list, IEnumerable<string[]> rows)
        {
            list.Items.Clear();
            foreach (string[] row in rows) list.Items.Add(new ListViewItem(row));
            list.Visible = list.Items.Count > 0;
        }

        /// <summary>The attorney of the case (the host's power of attorney) as the court forms print him.</summary>
        public static BaseOpenCaseAttorney Lawyer(TelveraAttorneyPower power)
        {
            string[] name = Helper.nzStr(power.Name).Split(new[] { ' ' }, 2);
            return new BaseOpenCaseAttorney { LicenseNum = Helper.nzStr(power.LicenseNumber), FirstName = name[0], LastName = name.Length > 1 ? name[1] : "", IdNum = Helper.nzStr(power.IdentityNumber),
                IsRepresented = true, WinnerBankID = power.BankId.ToString(), WinnerBankBranch = power.BankBranchId, WinnerBankAccount = power.BankAccountNum,
                BillingBankID = power.CreditBankId.ToString(), BillingBankBranch = power.CreditBankBranchId, BillingBankAccount = power.CreditBankAccountNum };
        }

        public delegate void InsertPdfHandler(TelveraCaseHozlapDetails caseHozlapDitails, ref Dictionary<int, string> documents, BaseOpenCaseAttorney lawyerDetails, bool isSingDoc);

        /// <summary>
        /// Finishing a form: the case's details and attorney from the host, the court PDF filed as an open-case act of the case
        /// (the form's InsertPdf, signed when sent), then for a send the open-case XML written beside the PDF and put in the
        /// outgoing open-case queue (wsRepositoryOpenCase), and the case marked as sent; no court PDF made (its template missing),
        /// nothing is sent. Returns the XML file ("" if not sent).
        /// </summary>
        public static string Finish(int telveraCaseID, int pdfTofesID, string type, string caseTypeID, string unitID, Dictionary<int, WinCasesNode> creditors, Dictionary<int, CaseDebtor> debtors,
            List<TelveraCaseAssistant> assistants, ref string pdfFileName, InsertPdfHandler insertPdf, Action<Model.OpenCase.BaseOpenCase, TelveraCaseHozlapDetails> addCaseDetail, bool send)
        {
            TelveraRepository rep = new TelveraRepository();
            TelveraCaseHozlapDetails details = rep.GetTelveraHozlapCaseHozlapDetails(telveraCaseID);
            TelveraAttorneyPower power = rep.GetTelveraAttorneyPower(telveraCaseID);
            BaseOpenCaseAttorney lawyer = Lawyer(power);
            var documents = new Dictionary<int, string>();
            pdfFileName = rep.InsertLegalOpenCasePdfFileName(telveraCaseID.ToString(), pdfTofesID.ToString(), pdfTofesID);
            insertPdf(details, ref documents, lawyer, send);
            string xmlFile = string.Empty;
            if (send && File.Exists(pdfFileName))
            {
                Model.OpenCase.BaseOpenCase openCase = new BaseInsertXmlFile().InsertXmlBaseOpenCase(details, documents, lawyer, type, caseTypeID, telveraCaseID.ToString(), unitID, creditors, debtors, assistants, power);
                addCaseDetail(openCase, details);
                string xml = Helper.Serialze(openCase);
                xmlFile = Path.ChangeExtension(pdfFileName, ".xml");
                File.WriteAllText(xmlFile, xml);
                wsRepositoryOpenCase.CurrentUserId = rep.GetLegalUserID(power.LicenseNumber);
                var request = new WebApiMotion { BodyBase64 = xml, LicenseNumber = power.LicenseNumber, DateCreated = DateTime.Now, CaseHozlapID = openCase.Message.CaseDetail.SourceCaseNumber, SystemID = telveraCaseID.ToString() };
                string description = creditors.Values.Select(c => c.FirstName + " " + c.LastName).FirstOrDefault() + " - " + debtors.Values.Select(d => d.FirstName + " " + d.LastName).FirstOrDefault();
                if (!wsRepositoryOpenCase.InsertNewOpenCase(request, description)) xmlFile = string.Empty;
                else rep.UpdateIsCaseOpenSentToServer(telveraCaseID);
            }
            rep.Dispose();
            return xmlFile;
        }

        /// <summary>A send button: finishing with a send; the copy of the court PDF is opened for printing when asked; the form
        /// closes once the request is in the queue, else label says so (a message the form already wrote there stays).</summary>
        public static void Send(Form form, Func<bool, string> finish, bool print, Label label)
        {
            string xmlFile = finish(true);
            if (xmlFile == string.Empty) { label.Text = string.IsNullOrEmpty(label.Text) ? "שליחת הבקשה נכשלה" : label.Text; return; }
            if (print) FileIO.OpenFile(Path.ChangeExtension(xmlFile, ".pdf"));
            form.Close();
        }

        /// <summary>"Open the form for manual filing": the court PDF filled (unsigned, nothing sent) and opened.</summary>
        public static void OpenForEdit(Func<bool, string> finish, ref string pdfFileName)
        {
            finish(false);
            FileIO.OpenFile(pdfFileName);
        }

        /// <summary>The calculation-rule list of a funds page, by Form206's rules: rules 2-5 and 12 need no terms.</summary>
        public static void CalculationRule(Input rule, Panel panel, Input percent, Input table, Input months, Input index)
        {
            int key = rule.SelectedKeyValueItem.Key;
            if (key == 2 || key == 3 || key == 4 || key == 5 || key == 12)
            {
                percent.Text = table.Text = months.Text = index.Text = null;
                panel.Visible = false;
                return;
            }
            panel.Visible = true;
            index.InputType = Input.InputTypes.SearchItemWebservice;
            index.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
            months.Text = key == 7 || key == 8 || key == 10 ? "12" : "";
            months.Visible = key == 7 || key == 8 || key == 10;
        }

        /// <summary>The court-case kind list of a verdict page, by Form206's rules: 1 new courts, 2 old courts, 3 other (free text).</summary>
        public static void CourtCaseKind(Input kind, Input court, Input type, Input number)
        {
            int key = kind.SelectedKeyValueItem.Key;
            if (key == 1 || key == 2)
            {
                court.InputType = type.InputType = Input.InputTypes.SearchItemWebservice;
                court.FillKeyValueItems(key == 1 ? new HelperUIMotion().GetDictionaryNewCourt() : new HelperUIMotion().GetDictionaryOldCourt());
                type.FillKeyValueItems(key == 1 ? new HelperUIMotion().GetDictionaryCaseCourtNewType() : new HelperUIMotion().GetDictionaryCaseCourtOldType());
                if (key == 1) number.InputType = Input.InputTypes.Text;
                court.Visible = number.Visible = type.Visible = true;
                number.Text = null;
            }
            else if (key == 3)
            {
                court.InputType = type.InputType = Input.InputTypes.Text;
                court.Visible = type.Visible = true;
                number.Visible = false;
                type.Text = number.Text = null;
                court.Caption = "סוג תיק ";
                type.Caption = "מספר תיק ";
            }
        }

        /// <summary>The verdict part of the open-case XML from the host's case details (court case number as number-month-year).</summary>
        public static BaseVerdictCaseDetail Verdict(TelveraCaseHozlapDetails d)
        {
            string[] number = Helper.nzStr(d.F206CourtCaseNumber).Split('-');
            var verdict = new BaseVerdictCaseDetail { DecisionDate = XmlDate(d.F206DateVerdict), NotificationDate = XmlDate(d.F206DateDelivered), IsFeeExemptionGranted = d.F206FeeExempt ? "1" : "0",
                IsVerdictPredefineAnnouncement = d.F206AprovedEarly ? "1" : "0", IsCourtTempSeizure = d.F206TempSeizure ? "1" : "0", VerdictDetails = d.F206Other == "_" ? "" : Helper.nzStr(d.F206Other) };
            verdict.NewCourtIdentification.NewCourtCaseCourtId = d.F206CourtNumber == 0 ? "" : d.F206CourtNumber.ToString();
            verdict.NewCourtIdentification.NewCourtCaseTypeId = d.F206CourtCaseType == 0 ? "" : d.F206CourtCaseType.ToString();
            verdict.NewCourtIdentification.NewCourtCaseNumber = number[0];
            verdict.NewCourtIdentification.NewCourtCaseMonth = number.Length > 1 ? number[1] : "";
            verdict.NewCourtIdentification.NewCourtCaseYear = number.Length > 2 ? number[2] : "";
            return verdict;
        }

        /// <summary>Header and parties of a court form, as the forms' InsertPdf fill them.</summary>
        public static void Header(ObroRix.ViewModel.BaseOpenCase vm, TelveraCaseHozlapDetails d, DateTime dateOfMotion, string unitId, Dictionary<int, WinCasesNode> creditors,
            Dictionary<int, CaseDebtor> debtors, List<TelveraCity> cities)
        {
            vm.Header.DateOfMotion = dateOfMotion;
            vm.Header.IsDebotrLimitedYES = d.FormOpenOnLimited;
            vm.Header.IsDebotrLimitedNO = !d.FormOpenOnLimited;
            vm.Header.IsPersonalDelivery = d.FormPersonalDeliver;
            vm.Header.IsShortRouteYES = d.FormShortPath;
            vm.Header.IsShortRouteNO = !d.FormShortPath;
            vm.Header.SourceCaseNumber = "";
            vm.Header.IsPayTypeCreditCard = d.FormPayMethod == 1;
            vm.Header.IsPayTypeVoucher = d.FormPayMethod == 2;
            vm.Header.IsDirectDebitAuthorization = d.FormPayMethod == 3 || d.FormPayMethod == 0;
            vm.Header.UnitName = unitId != null ? SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(unitId)).Value : string.Empty;
            Func<string, string> city = id => cities.Where(c => c.Id.ToString() == id).Select(c => c.Name).FirstOrDefault() ?? "";
            foreach (WinCasesNode c in creditors.Values)
                vm.Creditor.Add(new BaseOpenCaseCreditor { City = city(c.CityID), Email = c.MailBox, NameFirst = string.IsNullOrEmpty(c.LastName) ? "" : c.FirstName, NameLast = string.IsNullOrEmpty(c.LastName) ? c.FirstName : c.LastName,
                    PhoneNumder = c.Prefix1 + "-" + c.Telephone, StreetAndHousedNum = c.StreetName, ZipCode = c.ZipCode ?? "", IdNum = c.LegalEntityNumber,
                    IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == c.AuthenticationTypeID).Value });
            foreach (CaseDebtor c in debtors.Values)
                vm.Debtors.Add(new BaseOpenCaseDebtor { City = city(c.CityID), Email = c.MailBox, NameFirst = string.IsNullOrEmpty(c.LastName) ? "" : c.FirstName, NameLast = string.IsNullOrEmpty(c.LastName) ? c.FirstName : c.LastName,
                    IsTerritory = c.IsTerritories == 2, IsMinor = c.IsTerritories == 3, StreetAndHousedNum = c.StreetName, ZipCode = c.ZipCode ?? "", IdNum = c.LegalEntityNumber,
                    IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == c.AuthenticationTypeID).Value, OrdinalNumberDebtor = vm.Debtors.Count == 0 ? "1" : "2" });
            vm.Footer.DateFilled = DateTime.Now;
            vm.Footer.SignerFullName = vm.Footer.Signature = vm.Footer.ReresentorName = vm.Attorney.FirstName + " " + vm.Attorney.LastName;
        }

        /// <summary>Fills a court form's template into pdfFileName and, when asked, adds its signed document (key 60), as the forms'
        /// InsertPdf do; a missing template is told in label.</summary>
        public static void FillAndSign(object vm, string template, string caseTypeName, Label label, ref string pdfFileName, ref Dictionary<int, string> documents, bool isSingDoc)
        {
            var pages = new List<string> { Path.GetTempFileName().Replace(".tmp", ".pdf") };
            if (File.Exists(template)) new ObroRix.PdfTasks().CreateAndFillPdfFromObject(vm, template, pages[0], false);
            else { label.Text = "הטופס המתאים לבקשה \"" + caseTypeName + " \" לא קיים בליגל, נא להוריד טפסים בעזרת תוכנת ליגל."; return; }
            new HelperUIMotion().MergedPDF(pages, ref pdfFileName);
            new HelperUIMotion().DeleteListTempFile(pages);
            if (isSingDoc)
                documents.Add(60, new DocSign.SignerNetHozlap().Sign(pdfFileName).Replace("<KeyValue>", "<KeyValue xmlns=\"http://www.w3.org/2000/09/xmldsig#\">"));
        }

        /// <summary>Dates of the XML as its schema writes them (yyyy-MM-dd; blank when unset).</summary>
        public static string XmlDate(DateTime date) => date == DateTime.MinValue ? "" : date.ToString("yyyy-MM-dd");

        /// <summary>
        /// Party pages after the form's own page: the creditors and debtors past the first two, two of each a page, on the
        /// parties form P0001 (template 0001.pdf in the host's PDF folder), appended to the pages to merge.
        /// </summary>
        public static void InsertPDFOnlyCreditorDebtor(this HelperUIMotion helper, ref List<string> listTempPdf, Dictionary<int, WinCasesNode> creditors, Dictionary<int, CaseDebtor> debtors,
            List<TelveraCity> cities, string unitName, BaseOpenCaseAttorney lawyer, DateTime dateOfMotion)
        {
            TelveraRepository rep = new TelveraRepository();
            string template = rep.LookupPdfFolder() + "\\0001.pdf";
            rep.Dispose();
            Func<string, string> city = id => cities.Where(c => c.Id.ToString() == id).Select(c => c.Name).FirstOrDefault() ?? "";
            for (int i = 2; i < Math.Max(creditors.Count, debtors.Count); i += 2)
            {
                var page = new P0001 { Attorney = lawyer };
                page.Header.UnitName = unitName;
                page.Header.DateOfMotion = dateOfMotion;
                foreach (var c in creditors.Values.Skip(i).Take(2))
                    page.Creditor.Add(new BaseOpenCaseCreditor { NameFirst = c.FirstName, NameLast = c.LastName, IdNum = c.LegalEntityNumber, StreetAndHousedNum = c.StreetName, City = city(c.CityID),
                        ZipCode = c.ZipCode, Email = c.MailBox, PhoneNumder = c.Prefix1 + "-" + c.Telephone, IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == c.AuthenticationTypeID).Value });
                foreach (var d in debtors.Values.Skip(i).Take(2))
                    page.Debtors.Add(new BaseOpenCaseDebtor { NameFirst = d.FirstName, NameLast = d.LastName, IdNum = d.LegalEntityNumber, StreetAndHousedNum = d.StreetName, City = city(d.CityID),
                        ZipCode = d.ZipCode, Email = d.MailBox, IsTerritory = d.IsTerritories == 2, IsMinor = d.IsTerritories == 3, IdType = SysTable.AuthenticationType.IdentificationType.FirstOrDefault(m => m.Key == d.AuthenticationTypeID).Value });
                page.OrdinalNumberCreditor1 = page.Creditor.Count > 0 ? (i + 1).ToString() : "";
                page.OrdinalNumberCreditor2 = page.Creditor.Count > 1 ? (i + 2).ToString() : "";
                page.OrdinalNumberDebtor1 = page.Debtors.Count > 0 ? (i + 1).ToString() : "";
                page.OrdinalNumberDebtor2 = page.Debtors.Count > 1 ? (i + 2).ToString() : "";
                string file = Path.GetTempFileName().Replace(".tmp", ".pdf");
                new ObroRix.PdfTasks().CreateAndFillPdfFromObject(page, template, file, false);
                listTempPdf.Add(file);
            }
        }
    }
}
