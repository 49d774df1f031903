// LayoutMotion: the motion wizard that 002's Bridge.OpenMotionUI and the launcher's mode M open (written here: in no file
// of the tree). It reads the case, its parties and the attorney power from the host, shows the page(s) of the motion type,
// checks each page with its own Validate…, and on finish records the act in the host, fills the court form with the
// page's InsertPdfP…, builds the motion XML with its GetXml… and sends it to the web service's outgoing-motions queue.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataUI.DataPanels;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.PDFMotionView;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using ObroRix;
using ObroRix.ViewModel;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenMotion
{
    public class LayoutMotion : Form
    {
        /// <summary>
        /// Motion type → court form template, the method that fills it, and the page(s) (under NetHozlapCommon.UImotion.,
        /// bare names in UIOpenMotion.MotionsUcPage); the codes and templates are BaseMotionPDFView_V2's, the methods the
        /// pages' own. A method "Class.Method" is a filler of PDFMotionView.Motion_V2, for a page that has none.
        /// </summary>
        public static readonly Dictionary<int, string[]> Motions = new Dictionary<int, string[]>
        {
            { 1, new[] { "504", "Create_PDF_504.InsertPdfP504_01", "MotionChattelsSeizure" } },
            { 7, new[] { "504", "InsertPdfP504_21_V2", "MotionExpelSeizure" } },
            { 9, new[] { "504", "InsertPdfP504_32_V2", "MotionCarCatch" } },
            { 10, new[] { "506", "InsertPdfP506_58_V2", "MotionLeavingPrevention" } },
            { 11, new[] { "510", "InsertPdfP510_52_V2", "MotionArrestOrder" } },
            { 12, new[] { "509", "InsertPdfP509_60_V2", "MotionHabeasCorpus" } },
            { 13, new[] { "505", "InsertPdfP505_11_V2", "MotionEvictionNotice" } },
            { 14, new[] { "505", "InsertPdfP505_24_V2", "MotionEvictionWarrant" } },
            { 16, new[] { "233", "InsertPdfP233_50", "MotionDebitOrderPayment" } },
            { 19, new[] { "235", "InsertPdfP235_154_V2", "MotionFilesUnionCancel" } },
            { 22, new[] { "406", "InsertPdfP406_71_V2", "MotionCloseDebtorCase" } },
            { 229999, new[] { "406", "InsertPdfP406_71_V2", "MotionCloseDebtor" } },
            { 26, new[] { "224", "InsertPdfP224_132", "MotionDetailsRealEstateOfficialReceiver1", "MotionDetailsRealEstateOfficialReceiver2" } },
            { 27, new[] { "224", "InsertPdfP224_131", "MotionDetailsCarOfficialReceiver" } },
            { 35, new[] { "214_V2", "InsertPdfP214_61_V2", "MotionExecutionProceedingDelay" } },
            { 37, new[] { "214_V2", "InsertPdfP214_62_V2", "MotionExecutionProceedingCancel" } },
            { 51, new[] { "988", "InsertPdfP988", "MotionGeneral" } },
            { 56, new[] { "411", "InsertPdfP411_307_V2", "MotionChangeFactorDetailsNotRep" } },
            { 63, new[] { "506", "InsertPdfP506_310_V2", "MotionLimitDebtor" } },
            { 67, new[] { "224", "InsertPdfP224_Other", "MotionDetailsOtherAssetOfficialReceiver" } },
            { 79, new[] { "702", "InsertPdf702", "MotionDebtClaim" } },
            { 82, new[] { "406", "InsertPdfP406_76", "MotionCaseOutOfUnionAndClosing" } },
            { 83, new[] { "227", "InsertPdfP227", "MotionFormalSaleOrder" } },
            { 8, new[] { "508", "InsertPdfP508_57_V2", "MotionThirdPartySeizureRealization" } },
            { 2169999, new[] { "508", "InsertPdfP508_56_V2", "MotionThirdPartySeizure_56" } },
            // the second half of the pages: Motion300's debt-fund pages by their pseudo-code 399999<n> (n = page)
            { 3, new[] { "300", "InsertPdfP300", "MotionThirdPartySeizure" } },
            { 4, new[] { "504", "InsertPdfP504_14", "MotionRealEstateSeizureRegistration" } },
            { 20, new[] { "400", "InsertPdfP400_159_V2", "MotionSummitDebtorForInvestigation" } },
            { 21, new[] { "400", "InsertPdfP400_59_V2", "MotionThirdPartyInvestigation" } },
            { 24, new[] { "407", "InsertPdfP407_110_V2", "MotionRepresentativeChangeAccount" } },
            { 25, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 2599991, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 2599992, new[] { "408", "InsertPdfP408", "MotionRepresentorChange" } },
            { 28, new[] { "507", "InsertPdfP507_196", "MotionCaseDebtorRenovation" } },
            { 289999, new[] { "507", "InsertPdfP507_196", "MotionCaseDebtorRenovation" } },
            { 31, new[] { "401", "InsertPdfP401_112_V2", "MotionSittingDateDelay" } },
            { 32, new[] { "401", "InsertPdfP401_113_V2", "MotionSittingDateCancel" } },
            { 33, new[] { "403", "InsertPdfP403_122_V2", "MotionTransferToOtherUnit" } },
            { 36, new[] { "214_V2", "InsertPdfP214_63_V2", "MotionExecutionProceedingRenovation" } },
            { 39, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncreaseAdd" } },
            { 3999991, new[] { "502", "InsertPdfP502_101_v2", "Motion300.MotionsUcPage.MotionDebtFundIncrease1" } },
            { 3999995, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease5" } },
            { 3999996, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease6" } },
            { 3999997, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease7" } },
            { 3999998, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease8" } },
            { 3999999, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease9" } },
            { 39999910, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease10" } },
            { 39999913, new[] { "502", "InsertPdfP502_101_V2", "Motion300.MotionsUcPage.MotionDebtFundIncrease13" } },
            { 46, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 47, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 48, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 49, new[] { "218_V2", "InsertPdfP218", "MotionsPromissoryAndResistance" } },
            { 50, new[] { "405", "InsertPdfP405_302", "MotionCompromiseSettelmentValidity" } },
            { 52, new[] { "227", "InsertPdfP227_303", "MotionSaleApproval" } },
            { 53, new[] { "226", "InsertPdfP226", "MotionIntermediateReport" } },
            { 54, new[] { "229", "InsertPdfP229", "MotionOfficialRecieverFinalReport" } },
            { 59, new[] { "213", "InsertPdfP213_98", "MotionWarrantConveyInformation" } },
            { 60, new[] { "213", "InsertPdfP213_99", "MotionWarrantConveyInformation_99" } },
            { 65, new[] { "508", "InsertPdfP508_55_V2", "MotionRenewedSeizure" } },
            { 73, new[] { "73", "InsertPdfP73", "MotionSubmissionTask" } },
            { 75, new[] { "75", "InsertPdfP75", "MotionWarningDeliveryReport" } },
        };

        readonly int MotionType, TelveraCaseID;
        readonly string SourceCaseSequenceNum, MotionName;
        string sourceNumber;
        readonly float MotionCost;
        readonly bool isCaseTypeDebtor;
        readonly UIModelMotion model = new UIModelMotion();
        readonly TelveraCaseParty[] listCreditor, listDebtor;
        readonly List<UserControl> pages = new List<UserControl>();
        readonly AttachDocs attachDocs = new AttachDocs();
        readonly WizardPanel Wiz = new WizardPanel { Dock = DockStyle.Fill };
        readonly TabControl tabControl1 = new TabControl();
        BaseMotion bm;
        BaseOpenMotion xml;
        TelveraRepository rep;
        int ActID;

        /// <param name="sourceCaseSequenceNum">the execution proceeding the motion is about, when opened from one ("" for none)</param>
        /// <param name="motionCost">the fee recorded with the act</param>
        public LayoutMotion(int motionType, int telveraCaseID, string sourceCaseSequenceNum, float motionCost)
        {
            MotionType = motionType;
            TelveraCaseID = telveraCaseID;
            SourceCaseSequenceNum = sourceCaseSequenceNum ?? "";
            MotionCost = motionCost;
            MotionName = Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == motionType).Value;
            Text = MotionName;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new System.Drawing.Size(900, 680);

            rep = new TelveraRepository();
            isCaseTypeDebtor = rep.IsCaseTypeDebtor(telveraCaseID.ToString());
            model.CurrentCase = rep.GetTelveraHozalpCases(telveraCaseID).FirstOrDefault() ?? new TelveraCase();
            listCreditor = rep.GetTelveraHozalpCaseParties(telveraCaseID, true).ToArray();
            listDebtor = rep.GetTelveraHozalpCaseParties(telveraCaseID, false).ToArray();
            model.AttorneyPower = rep.GetTelveraAttorneyPower(telveraCaseID);
            int creditor = 1, debtor = 1;
            // As BaseMotionPDFView_V2: the user picks the parties when a side has more than one.
            if (Motions.ContainsKey(motionType) && (listCreditor.Length > 1 || listDebtor.Length > 1))
            {
                var cd = new CreditorDebtor(listCreditor, listDebtor, motionType, model.CurrentCase.CaseHozNum);
                cd.ShowDialog();
                creditor = cd.Creditor; debtor = cd.Debtor;
            }
            model.Creditor = listCreditor.FirstOrDefault(m => m.OrdinalNumber == creditor) ?? new TelveraCaseParty();
            model.Debtor = listDebtor.FirstOrDefault(m => m.OrdinalNumber == debtor) ?? new TelveraCaseParty();

            string[] motion;
            if (Motions.TryGetValue(motionType, out motion))
                foreach (string name in motion.Skip(2))
                {
                    var page = (UserControl)Activator.CreateInstance(typeof(LayoutMotion).Assembly.GetType(
                        "NetHozlapCommon.UImotion." + (name.Contains('.') ? name : "UIOpenMotion.MotionsUcPage." + name), true));
                    var tab = new TabPage(page.Name);
                    page.Dock = DockStyle.Fill;
                    page.AutoScroll = true;
                    tab.Controls.Add(page);
                    tabControl1.TabPages.Add(tab);
                    pages.Add(page);
                }
            // Each page fills its lists first, then takes the case number, the debtor's address and the other case data.
            foreach (var prefix in new[] { "InitializeLists", "InitializeProperty", "Add", "Set" })
                foreach (var page in pages)
                    foreach (var m in page.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.Name.StartsWith(prefix)))
                        if (m.Name != "SetCaseSequenceNumFromInput" || SourceCaseSequenceNum != "")
                            Run(page, m);

            Controls.Add(Wiz);
            Wiz.tabHost = tabControl1;
            Wiz.InitializeTabControlGuest();
            Wiz.Text = MotionName;
            Wiz.BeforeWizPageFinish += Wiz_BeforeWizPageFinish;
            Wiz.WizFinish += Wiz_WizFinish;
            Wiz.WizCancel += (s, e) => Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (pages.Count > 0) return;
            // No page for this motion type: the code's own refusal form, then close.
            new TofesIsNotExist(model.CurrentCase.CaseHozNum, MotionType).ShowDialog(this);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            rep?.Dispose();
            rep = null;
        }

        /// <summary>The page's own check: each Validate… returns the missing fields' messages, "" when all is well.</summary>
        public string ValidatePage(int index) =>
            string.Concat(pages[index].GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.Name.StartsWith("Validate")).Select(m => (string)Run(pages[index], m)));

        private void Wiz_BeforeWizPageFinish(object sender, WizardPanel.EventArgsTab e)
        {
            e.ValidationMessage = ValidatePage(e.SelectedTabIndex);
            e.Cancel = e.ValidationMessage != "";
        }

        private void Wiz_WizFinish(object sender, WizardPanel.EventArgsTab e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                bool sent = Submit();
                Cursor = Cursors.Default;
                if (!sent)
                {
                    MessageBox.Show(this, "שליחת הבקשה לשרת נכשלה.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Logger.Error(ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// The finish steps: the act in the host, the court form from the page, the motion XML from the page, and the
        /// motion sent to the outgoing queue (true when the service took it).
        /// </summary>
        public bool Submit()
        {
            string[] motion = Motions[MotionType];
            // The third-party seizure realization goes out once for each execution proceeding chosen on its page.
            var sources = pages[0] is MotionsUcPage.MotionThirdPartySeizureRealization r
                ? r.ListDictionarySelectSourceNumber.Select(m => m.SourceCaseSequenceNum).ToList() : new List<string> { SourceCaseSequenceNum };
            var motions = new List<WebApiMotion>();
            foreach (string source in sources)
            {
                sourceNumber = source;
                var act = rep.InsertLegalMotionAck("", TelveraCaseID.ToString(), MotionType, MotionName,
                    model.Creditor.FirstName + " " + model.Creditor.LastName, model.Debtor.FirstName + " " + model.Debtor.LastName, MotionCost);
                ActID = act.ActID;

                bm = NewBaseMotion();
                object motionForPdf = motion[1].Contains('.')
                    ? Run(Activator.CreateInstance(typeof(BaseMotionPDFView_V2).Assembly.GetType("NetHozlapCommon.PDFMotionView.Motion_V2." + motion[1].Split('.')[0], true)), motion[1].Split('.')[1])
                    : Run(pages[0], motion[1]);
                new PdfTasks().CreateAndFillPdfFromObject(motionForPdf, Path.Combine(rep.LookupPdfFolder(), motion[0] + ".pdf"), act.PdfFileName);

                xml = NewOpenMotion(act.ActID);
                var body = (List<string>)Run(pages[0], pages[0].GetType().GetMethods().First(m => m.Name.StartsWith("GetXml")).Name);
                motions.AddRange(body.Select(b => new WebApiMotion
                {
                    BodyBase64 = b,
                    LicenseNumber = model.AttorneyPower.LicenseNumber,
                    DateCreated = DateTime.Now,
                    CaseHozlapID = model.CurrentCase.CaseHozNum,
                    SystemID = act.ActID.ToString()
                }));
            }
            wsRepositoryOpenMotion.CurrentUserId = rep.GetLegalUserID();
            return wsRepositoryOpenMotion.InsertNewMotion(motions.ToArray());
        }

        /// <summary>Header, asker and predicate of the court form, as BaseMotionPDFView_V2 builds them.</summary>
        BaseMotion NewBaseMotion()
        {
            var b = new BaseMotion();
            TelveraCaseParty asker = isCaseTypeDebtor ? model.Debtor : model.Creditor;
            b.Header.UnitName = model.CurrentCase.UnitId != null ? Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(model.CurrentCase.UnitId)).Value ?? "" : "";
            b.Header.DateOfMotion = DateTime.Now;
            b.Header.CaseNum = model.CurrentCase.CaseHozNum ?? "";
            b.Header.CaseNumFromUnitedCase = "";
            b.Asker.IsDebtor = isCaseTypeDebtor;
            b.Asker.IsCreditor = !isCaseTypeDebtor;
            b.Asker.SideNumberDebtor = isCaseTypeDebtor ? asker.OrdinalNumber.ToString() : "";
            b.Asker.SideNumberCredtor = isCaseTypeDebtor ? "" : asker.OrdinalNumber.ToString();
            b.Asker.OtherCategoryName = "";
            b.Asker.NameFirst = asker.FirstName;
            b.Asker.NameLast = asker.LastName;
            b.Asker.IdNum = asker.AuthenticationId;
            b.Asker.StreetAndHousedNum = asker.Address;
            b.Asker.City = asker.City;
            b.Asker.ZipCode = asker.ZipCode;
            b.Asker.PhoneNumber = asker.PhoneNumber;
            b.Asker.Email = "";
            b.Asker.LawyerName = model.AttorneyPower.Name;
            b.Asker.LicenseNumber = Helper.nzInt(model.AttorneyPower.LicenseNumber).ToString();
            // The predicate is the debtor on a creditor's case, and on a debtor's case for the types V2 lists.
            bool isDebtor = !isCaseTypeDebtor || new[] { 51, 33, 50, 55, 61, 62, 20, 21, 31, 32 }.Contains(MotionType);
            TelveraCaseParty predicate = isDebtor ? model.Debtor : model.Creditor;
            b.Predicate.IsDebtor = isDebtor;
            b.Predicate.IsCreditor = !isDebtor;
            b.Predicate.SideNumber = isDebtor ? predicate.OrdinalNumber.ToString() : "";
            b.Predicate.NameFirst = predicate.FirstName;
            b.Predicate.NameLast = predicate.LastName;
            b.Predicate.IdNum = predicate.AuthenticationId;
            b.Predicate.StreetAndHousedNum = predicate.Address;
            b.Predicate.City = predicate.City;
            b.Predicate.PhoneNumber = predicate.PhoneNumber;
            return b;
        }

        /// <summary>The motion XML's common part: case, act, type, office, lawyer and the applying party.</summary>
        BaseOpenMotion NewOpenMotion(int actID)
        {
            var o = new BaseOpenMotion();
            TelveraCaseParty asker = isCaseTypeDebtor ? model.Debtor : model.Creditor, subject = isCaseTypeDebtor ? model.Creditor : model.Debtor;
            o.RequestHeader.UserId = model.AttorneyPower.IdentityNumber;
            var d = o.Message.MotionData;
            d.ParentCase.InternalIdentification.CaseID = model.CurrentCase.CaseHozNum;
            d.IdentificationFromSystem = Helper.SoftwareCompanyIndex + "_" + actID;
            // A pseudo-code (type, "9999", variant) is sent as its type; 2169999 is the third-party seizure (3).
            string code = MotionType.ToString();
            d.MotionTypeID = MotionType == 2169999 ? 3 : code.IndexOf("9999") > 0 ? int.Parse(code.Substring(0, code.IndexOf("9999"))) : MotionType;
            d.MotionName = MotionName;
            d.UnitProcessIn = Helper.nzInt(model.CurrentCase.UnitId);
            d.LawyerDetails.LawyerLegalEntityNumber = model.AttorneyPower.LicenseNumber;
            d.LawyerDetails.BankID = model.AttorneyPower.BankId;
            d.LawyerDetails.BankBranchID = Helper.nzInt(model.AttorneyPower.BankBranchId);
            d.LawyerDetails.AccountNumber = model.AttorneyPower.BankAccountNum;
            d.Applicants.Applicant.CaseParty.CasePartyTypeID = isCaseTypeDebtor ? 2 : 1;
            d.Applicants.Applicant.CaseParty.CaseOrdinalNumber = asker.OrdinalNumber.ToString();
            d.SubjectAuthenticationTypeID = subject.AuthenticationTypeId.ToString();
            d.SubjectLegalEntityNumber = subject.AuthenticationId;
            return o;
        }

        object Run(object target, string method) => Run(target, target.GetType().GetMethod(method));

        /// <summary>Calls a page method, handing each parameter what the wizard holds of its type (and name).</summary>
        object Run(object target, MethodInfo m)
        {
            try { return m.Invoke(target, m.GetParameters().Select(Arg).ToArray()); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        object Arg(ParameterInfo p)
        {
            Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
            string n = p.Name.ToLowerInvariant();
            if (t == typeof(BaseMotion)) return bm;
            if (t == typeof(UIModelMotion)) return model;
            if (t == typeof(BaseOpenMotion)) return xml;
            if (t == typeof(AttachDocs)) return attachDocs;
            if (t == typeof(TelveraRepository)) return rep;
            if (t == typeof(TelveraCaseParty)) return model.Debtor;
            if (t == typeof(TelveraCaseParty[])) return n.StartsWith("cred") ? listCreditor : listDebtor;
            if (t == typeof(int)) return n == "actid" ? ActID : n == "motiontype" ? MotionType : n == "casetypeid" ? model.CurrentCase.CaseTypeID
                : n == "typeid" ? (MotionType == 2599992 ? 2 : MotionType == 2599991 ? 3 : 1) /* MotionRepresentorChange: change, add, cancel */ : p.HasDefaultValue ? p.DefaultValue : 0;
            if (t == typeof(bool)) return n == "iscasedebtor" ? isCaseTypeDebtor : n == "isclosedebtor" ? MotionType == 28 : n == "issendbynetwork";
            if (t == typeof(string)) return n.Contains("attorney") ? model.AttorneyPower.Name : n == "casenumber" ? model.CurrentCase.CaseHozNum : sourceNumber ?? SourceCaseSequenceNum;
            // What another page of the motion gathers (its GetModel…), else an empty one.
            foreach (var page in pages)
                foreach (var g in page.GetType().GetMethods().Where(g => g.ReturnType == t && g.GetParameters().Length == 0 && g.Name.StartsWith("GetModel")))
                    return g.Invoke(page, null);
            return p.HasDefaultValue ? p.DefaultValue : Activator.CreateInstance(t);
        }
    }
}
