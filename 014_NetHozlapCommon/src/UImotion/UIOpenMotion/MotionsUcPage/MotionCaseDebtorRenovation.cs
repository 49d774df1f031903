/*
 * Reads and writes a page of the open-motion form for reviving a case or a debtor. It fills its
 * combo inputs, then shows or hides fields as the radio buttons, the restoration type (input1) and
 * the calculation rule (input30) change. It later reads the same controls to produce output.
 * InitializeLists has to run before any output method, because it sets the input types and item
 * lists that those methods read through SelectedKeyValueItem. ValidateCaseDebtorRenovation checks
 * the fields shown for input1 key 2; the P231, P507 and P210 builders fill PDF objects, and
 * GetXmlMotionCaseDebtorRenovation serializes the motion message. The controls are the only state
 * these methods share, so their output depends on the last selections and on the fields the event
 * handlers cleared.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using ObroRix;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ObroRix.ViewModel.P210;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionCaseDebtorRenovation : UserControl
    {

        #region public
        /// <summary>
        /// Only builds the designer layout; every combo list stays empty until InitializeLists is
        /// called.
        /// </summary>
        public MotionCaseDebtorRenovation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the combos and applies default selections. caseTypeID decides which debt fund
        /// types are offered, and isCloseDebtor decides the starting radio button. When
        /// isCloseDebtor is true the designer default stays: radioButton2 checked, input1 on key 1
        /// and the fund fields hidden.
        /// </summary>
        public void InitializeLists(int caseTypeID, Boolean isCloseDebtor)
        {
            // The helper is used here only to supply the interest-table dictionary for input35.
            HelperUIMotion helperUIMotion = new HelperUIMotion();
            // The designer creates every Input as Text, so the type is switched to a combo before
            // its items are filled.
            input1.InputType = Input.InputTypes.CmbVario;
            input1.FillKeyValueItems(SysTable.DebtorRestorationType.debtorRestorationType);
            // Both Text and SelectedKeyValueItem are set because later code tests the key (1 for
            // all funds the subject was active in, 2 for a new fund), not the text.
            input1.Text = "כלל הקרנות שהנשוא היה פעיל בהן";
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "כלל הקרנות שהנשוא היה פעיל בהן");

            Dictionary<int, string> dic = SysTable.FinancialDebtFundType.FinancialDebtFundTypeByCase(caseTypeID);
            // With no fund types for this case type, input2 is hidden. Otherwise the first entry
            // becomes the default, so input2 has a real key to read once key 2 is chosen.
            if (dic.Count == 0)
                input2.Visible = false;
            else
            {
                input2.InputType = Input.InputTypes.CmbVario;
                input2.FillKeyValueItems(dic);
                input2.Text = dic.First().Value;
                input2.SelectedKeyValueItem = new KeyValuePair<int, string>(dic.First().Key, dic.First().Value);

            }

            // The start date is entered as a date; ValidateCaseDebtorRenovation later checks it
            // with Helper.validDateTime.
            input29.InputType = Input.InputTypes.Date;

            input30.InputType = Input.InputTypes.CmbVario;
            // Key 11 is filtered out of the rule list, and key 12 is preselected, the same rule
            // that input1_EventListChange resets to when key 2 is chosen.
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

            // input35 gets its list here, and it is refilled each time a panel rule is chosen in
            // input30_EventListChange.
            input35.InputType = Input.InputTypes.CmbVario;
            input35.FillKeyValueItems(helperUIMotion.GetDictionaryFinancialInterestType());

            input3.InputType = Input.InputTypes.CmbVario;
            // Key 0 is the no-table entry; GetXmlMotionCaseDebtorRenovation writes an empty
            // ProgressiveInterestTableNumber for it.
            input3.FillKeyValueItems(SysTable.ProgressiveInterest.progressiveInterest);
            input3.Text = "ללא טבלת מדרוג";
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");

            // A debtor that is not closed starts on the case-revival button, and
            // radioButton1Checked then selects the new-fund key and shows the fund fields.
            if (isCloseDebtor == false)
            {
                //radioButton1 החייאת תיק
                //radioButton2  החייאת חייב
                radioButton1.Checked = true;
                radioButton2.Checked = false;
                radioButton1Checked();
            }

        }


        /// <summary>
        /// Builds the P231 PDF model for motion 196, copying header, asker and predicate from
        /// baseModel and filling Motion196 from the controls. It returns object, so the caller has
        /// to cast it.
        /// </summary>
        public object InsertPdfP231_196(BaseMotion baseModel, UIModelMotion AttorneyPower, List<int> attachDocuments)
        {

            var p231 = new P231
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion196 = true

            };

            // IsRevivingMust follows radioButton2, the debtor-revival button.
            p231.Motion196.IsRevivingMust = radioButton2.Checked;
            // A Helper.nzDbl result of 0 gives an empty string instead of "0.00"; otherwise 1234.5
            // becomes "1,234.50" in a culture that groups with commas.
            p231.Motion196.TotalDebt = Helper.nzDbl(input28.Text) == 0 ? "" : Helper.nzDbl(input28.Text).ToString("#,0.00");
            // An empty date gives an empty string; text that Convert.ToDateTime cannot parse
            // throws FormatException here.
            p231.Motion196.Currently = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy");
            // FirstOrDefault returns 0 when the id is absent, so comparing with 0 tests whether
            // 301 is in attachDocuments; the next line applies the same test to 266.
            p231.Motion196.IsMessageDeliveryCreditor = (attachDocuments.FirstOrDefault(m => m == 301) == 0) ? false : true;
            p231.Motion196.IsReserveCalculationDebtFund = (attachDocuments.FirstOrDefault(m => m == 266) == 0) ? false : true;

            // With key 1 or 2 exactly one of these flags is true; any other key leaves both false.
            p231.Motion196.IsAllTheFunds = input1.SelectedKeyValueItem.Key == 1;
            p231.Motion196.IsFundsNew = input1.SelectedKeyValueItem.Key == 2;

            // Fund type and rule name are filled only for the new-fund key 2; with key 1 they are
            // empty strings.
            p231.Motion196.TypeFund = input1.SelectedKeyValueItem.Key == 2 ? input2.SelectedKeyValueItem.Value : "";
            p231.Motion196.CalculationType = input1.SelectedKeyValueItem.Key == 2 ? input30.SelectedKeyValueItem.Value : "";
            p231.Arguments.Arguments = input4.Text;
            // AttorneyPower.AttorneyPower must be non-null, since its Name is read directly.
            p231.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return p231;

        }
        /// <summary>
        /// Builds the P507 PDF model. Exactly one of Motion196_Case and Motion196_Debtor is filled,
        /// chosen by whether radioButton1 is checked.
        /// </summary>
        public object InsertPdfP507_196(BaseMotion baseModel, UIModelMotion AttorneyPower, List<int> attachDocuments)
        {
            var pdfObject = new P507
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion196_Case = radioButton1.Checked,
                IsMotion196_Debtor = radioButton2.Checked
            };
            if (pdfObject.IsMotion196_Case)
            {
                // Case node: AmountIncreaseDebt and Date stay empty, the rule name is set only for
                // key 2, and date and amount are formatted as in InsertPdfP231_196.
                pdfObject.Motion196_Case = new P507.Motion196CaseNode() { AmountIncreaseDebt = "", CalculationType = (input1.SelectedKeyValueItem.Key == 2) ? input30.SelectedKeyValueItem.Value : "", Currently = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"), Date = "", TotalDebt = Helper.nzDbl(input28.Text) == 0 ? "" : Helper.nzDbl(input28.Text).ToString("#,0.00") };
            }
            else
            {
                // Debtor node: TotalDebt stays empty and the formatted amount goes into
                // CalculatSumionType; the fund flags and names follow input1 as in the P231
                // builder.
                pdfObject.Motion196_Debtor = new P507.Motion196DebtorNode() { TotalDebt = "", Currently = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"), IsAllTheFunds = input1.SelectedKeyValueItem.Key == 1, IsFundsNew = input1.SelectedKeyValueItem.Key == 2, TypeFund = (input1.SelectedKeyValueItem.Key == 2) ? input2.SelectedKeyValueItem.Value : "", CalculationType = (input1.SelectedKeyValueItem.Key == 2) ? input30.SelectedKeyValueItem.Value : "", CalculatSumionType = Helper.nzDbl(input28.Text) == 0 ? "" : Helper.nzDbl(input28.Text).ToString("#,0.00") };

            }
            pdfObject.Arguments.Arguments = input4.Text;
            pdfObject.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // DateCreated is the local date at the moment of the call, in dd/MM/yyyy.
            pdfObject.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");


            return pdfObject;

        }
        /// <summary>
        /// Builds the P210 calculation-rules PDF, writes it, and returns the written file path. It
        /// returns an empty string for input1 key 1, where no rule fields are shown.
        /// </summary>
        public string InsertCalculationRulesPdf(string caseHozNumber, int caseOrdinalNumber, string attorneyPowerName, int unitID)
        {
            if (input1.SelectedKeyValueItem.Key == 1) return string.Empty; // כלל הקרנות שהנשוא היה פעיל בהן

            // UnitName comes from the unit whose key equals unitID. Total is formatted even when
            // it is zero, giving "0.00", unlike the motion PDFs, which leave it empty.
            var pdfObject = new P210()
            {
                UnitName = SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == unitID).Value,
                SignName = attorneyPowerName,
                NumCase = caseHozNumber,
                FromDate = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"),
                Total = Helper.nzDbl(input28.Text).ToString("#,0.00"),
                IsPresessDebtors = false,
                IsDebtor = true,
                DebtorNumber = caseOrdinalNumber.ToString()
            };
            // The table always gets 13 rows, one for each rule key from 1 to 13, and only the row
            // whose position matches input30's key is filled. For example, rule 8 fills the eighth
            // row (index 7); a key outside 1..13 leaves every row blank.
            for (int i = 1; i <= 13; i++)
            {
                if (input30.SelectedKeyValueItem.Key == i)
                {
                    // The row mirrors the CalculationRules node in
                    // GetXmlMotionCaseDebtorRenovation. Under rule 13, input34 is the added
                    // percent with the start date as its date; under rule 10, input31 is a
                    // currency table rather than an index table. IsByQuarter is set when an
                    // interest table is chosen, and IsByMonth when none is; ToDate is a fixed
                    // far-future end date.
                    pdfObject.Table.Add(new TableItem
                    {
                        OrderOfProceedings = false,
                        IsCodeOrder = true,

                        FromDate = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"),
                        ToDate = "31/12/9998",
                        PercentInterestFirstWeek = input5.Text,
                        PercentInterestAfterFirstWeek = input6.Text,
                        PercentInterest = (input30.SelectedKeyValueItem.Key == 13) ? string.Empty : (!string.IsNullOrEmpty(input34.Text) ? input34.Text : string.Empty),
                        TableInterest = (input30.SelectedKeyValueItem.Key == 13 || input35.SelectedKeyValueItem.Key == 0) ? string.Empty : input35.SelectedKeyValueItem.Key.ToString(),
                        PercentVariable = (input30.SelectedKeyValueItem.Key == 13) ? string.Empty : (!string.IsNullOrEmpty(input43.Text) ? input43.Text : string.Empty),
                        IsByQuarter = input35.SelectedKeyValueItem.Key != 0,
                        IsByMonth = input35.SelectedKeyValueItem.Key == 0,
                        TotalMonth = (!string.IsNullOrEmpty(input36.Text) ? input36.Text : string.Empty),
                        TableIndex = (input30.SelectedKeyValueItem.Key == 10 || input31.SelectedKeyValueItem.Key == 0) ? string.Empty : input31.SelectedKeyValueItem.Key.ToString(),
                        IndexationPercentage = (!string.IsNullOrEmpty(input32.Text) ? input32.Text : string.Empty),
                        DateAdded = (input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input29.Text)) ? Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy") : string.Empty,
                        AddedPercent = (input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input34.Text)) ? input34.Text : string.Empty,
                        CurrencyTable = (input30.SelectedKeyValueItem.Key == 10 && input31.SelectedKeyValueItem.Key != 0) ? input31.SelectedKeyValueItem.Key.ToString() : string.Empty
                    });
                }
                else
                {
                    // Blank rows keep every rule at its fixed position in the table.
                    pdfObject.Table.Add(new TableItem());
                }
            }
            TelveraRepository telveraRepository = new TelveraRepository();
            var pdfTasks = new PdfTasks();
            // The template 210.pdf is read from the folder returned by LookupPdfFolder; the filled
            // copy is written to a work path under the attachments directory, and that path is
            // returned.
            var pdfPath = telveraRepository.LookupPdfFolder() + @"\210.pdf";

            var path = Shared.FileIO.GetWorkPdfPath(Shared.FileIO.WorkingDirecory.AttachmentsPath);
            pdfTasks.CreateAndFillPdfFromObject(pdfObject, pdfPath, path);
            return path;
        }

        /// <summary>
        /// Returns an empty string when the input is valid; otherwise it returns every message, one
        /// per line, under a heading. Only input1 key 2 is checked, so key 1 always passes, and
        /// messages accumulate so that one call reports every problem.
        /// </summary>
        public string ValidateCaseDebtorRenovation()
        {
            string Error = string.Empty;


            if (input1.SelectedKeyValueItem.Key == 2)
            {
                // The date must be present and pass Helper.validDateTime, and the amount must give
                // a non-zero Helper.nzDbl.
                if (string.IsNullOrEmpty(input29.Text) || !Helper.validDateTime(input29.Text))
                    Error += "חובה להוסיף שדה 'מתאריך'.\n";
                if (Helper.nzDbl(input28.Text) == 0)
                    Error += "חובה להוסיף סכום .\n";
                // Rule 1 needs both weekly rates, each of which must give a non-zero Helper.nzInt.
                if (input30.SelectedKeyValueItem.Key == 1 && Helper.nzInt(input5.Text) == 0)
                    Error += "חסר אחוז ריבית בשבוע ראשון .\n";
                if (input30.SelectedKeyValueItem.Key == 1 && Helper.nzInt(input6.Text) == 0)
                    Error += "חסר אחוז ריבית לאחר שבוע ראשון .\n";
                // Rules 6 to 10 offer a fixed percent (input34), an interest table (input35) and a
                // variable percent (input43).
                if (input30.SelectedKeyValueItem.Key == 6 || input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10)
                {
                    // ClearForm empties only the text, so a combo with empty text has its key
                    // reset to 0 here and counts as no table.
                    if (string.IsNullOrEmpty(input35.Text)) input35.SelectedKeyValueItem = new KeyValuePair<int, string>();
                    // The five branches cover every combination except those where exactly one of
                    // percent, table and variable percent is given. Percent alone passes, percent
                    // with a table fails, and nothing at all fails.
                    if (
                        (string.IsNullOrEmpty(input34.Text) && input35.SelectedKeyValueItem.Key == 0 && string.IsNullOrEmpty(input43.Text)) ||
                        (!string.IsNullOrEmpty(input34.Text) && input35.SelectedKeyValueItem.Key != 0 && !string.IsNullOrEmpty(input43.Text)) ||
                        (string.IsNullOrEmpty(input34.Text) && input35.SelectedKeyValueItem.Key != 0 && !string.IsNullOrEmpty(input43.Text)) ||
                        (!string.IsNullOrEmpty(input34.Text) && input35.SelectedKeyValueItem.Key != 0 && string.IsNullOrEmpty(input43.Text)) ||
                        (!string.IsNullOrEmpty(input34.Text) && input35.SelectedKeyValueItem.Key == 0 && !string.IsNullOrEmpty(input43.Text)))
                        Error += "חובה לבחור אחוז ריבית או טבלת ריבית או אחוז משתנה .\n";
                    else
                    {
                        // With only the percent filled, it must also give a non-zero Helper.nzDbl;
                        // text that nzDbl turns into 0 adds this message.
                        if (Helper.nzDbl(input34.Text) == 0 && input35.SelectedKeyValueItem.Key == 0 && string.IsNullOrEmpty(input43.Text))
                            Error += "אחוז ריבית בפורמט לא נכון .\n";
                    }
                    // This check runs whichever branch above was taken; with all three empty, both
                    // the choose-one message and this one are added.
                    if (Helper.nzDbl(input43.Text) == 0 && input35.SelectedKeyValueItem.Key == 0 && string.IsNullOrEmpty(input34.Text))
                        Error += "חסר אחוז משתנה או בפורמט לא נכון .\n";

                    // Rules 7, 8 and 10 also take a months interval. Choosing a table clears it,
                    // so the interval is required only with a percent or a variable percent.
                    if (input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10)
                    {
                        if (input35.SelectedKeyValueItem.Key != 0) input36.Text = string.Empty;

                        if ((!string.IsNullOrEmpty(input34.Text) || !string.IsNullOrEmpty(input43.Text)) && (string.IsNullOrEmpty(input36.Text) || Helper.nzDbl(input36.Text) == 0))
                            Error += "חסר ערך 'מדי כמה חודשים' או בפורמט לא נכון .\n";

                    }

                }
                // Rules 8 and 9 need an index table (input31) or a linkage percent (input32); when
                // no table is chosen, the percent must be non-zero.
                if (input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9)
                {
                    if (string.IsNullOrEmpty(input31.Text)) input31.SelectedKeyValueItem = new KeyValuePair<int, string>();
                    if (input31.SelectedKeyValueItem.Key == 0 && string.IsNullOrEmpty(input32.Text))
                        Error += "חובה לבחור טבלת מדד או אחוז הצמדה .\n";
                    else if (Helper.nzDbl(input32.Text) == 0 && input31.SelectedKeyValueItem.Key == 0)
                        Error += "חסר אחוז הצמדה או בפורמט לא נכון .\n";


                }
                // Rule 10 uses input31 as a currency table, which is required; once it is chosen,
                // the linkage percent must also be non-zero.
                if (input30.SelectedKeyValueItem.Key == 10)
                {
                    if (string.IsNullOrEmpty(input31.Text)) input31.SelectedKeyValueItem = new KeyValuePair<int, string>();
                    if (input31.SelectedKeyValueItem.Key == 0)
                        Error += "חובה לבחור טבלת מטבע .\n";
                    else if (string.IsNullOrEmpty(input32.Text) || Helper.nzDbl(input32.Text) == 0)
                        Error += "חסר אחוז הצמדה או בפורמט לא נכון .\n";

                }

                // Rule 13 uses input34 as the added percent, which must be non-zero.
                if (input30.SelectedKeyValueItem.Key == 13)
                {
                    if (string.IsNullOrEmpty(input34.Text) || Helper.nzDbl(input34.Text) == 0)
                        Error += "חסר 'תוספת באחוזים' או בפורמט לא נכון .\n";
                }
            }


            // A non-empty result gets a heading line saying the problems are on the second page of
            // the motion.
            return string.IsNullOrEmpty(Error) ? Error : $"בעמוד השני של הבקשה\n{Error}";
        }

        /// <summary>
        /// Writes this page's data into obj.Message and returns a one-element list holding the
        /// serialized obj. Each call replaces the MotionCaseDebtorRenovation node. FundsCase is set
        /// only for key 2; with key 1 only the type id, explanation, message type and MotionTypeID
        /// are written.
        /// </summary>
        public List<string> GetXmlMotionCaseDebtorRenovation(BaseOpenMotion obj)
        {

            List<string> Result = new List<string>();

            obj.Message.MotionCaseDebtorRenovation = new BaseMotionCaseDebtorRenovation();
            obj.Message.MotionCaseDebtorRenovation.DebtorRestorationTypeID = input1.SelectedKeyValueItem.Key.ToString();
            if (input1.SelectedKeyValueItem.Key == 2)
            {
                obj.Message.MotionCaseDebtorRenovation.FundsCase = new BaseMotionCaseDebtorRenovation.FundsCaseOpenMotionNode();
                obj.Message.MotionCaseDebtorRenovation.FundsCase.ProgressiveInterestTableNumber = input3.SelectedKeyValueItem.Key != 0 ? input3.SelectedKeyValueItem.Key.ToString() : "";
                obj.Message.MotionCaseDebtorRenovation.FundsCase.DebtFundTypeID = input2.SelectedKeyValueItem.Key.ToString();

                // Reads the applicant's CaseOrdinalNumber, so
                // obj.Message.MotionData.Applicants.Applicant.CaseParty must already be populated.
                obj.Message.MotionCaseDebtorRenovation.FundsCase.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber.ToString();
                obj.Message.MotionCaseDebtorRenovation.FundsCase.DebtFundOriginalSum = Helper.nzDbl(input28.Text) == 0 ? "" : Helper.nzDbl(input28.Text).ToString("#,0.00");
                // XML dates use dd-MM-yyyy with dashes, unlike the dd/MM/yyyy used in the PDF
                // objects.
                obj.Message.MotionCaseDebtorRenovation.FundsCase.FromDate = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd-MM-yyyy");
                // Field rules match the P210 row: rule 13 drops the table, rate and variable
                // percent and instead fills PercentageIncrease and IncreaseDate, while rule 10
                // moves input31 from IndexBaseTypeID to CurrencyTableID. The weekly rates and the
                // quarterly flag are always empty here.
                obj.Message.MotionCaseDebtorRenovation.FundsCase.CalculationRules = new BaseMotionCaseDebtorRenovation.FundsCaseOpenMotionNode.CalculationRulesNodeRenovation
                {
                    CalculationRuleTypeID = input30.SelectedKeyValueItem.Key,
                    FromDate = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd-MM-yyyy"),
                    ToDate = "31-12-9998",
                    InterestTableID = (input30.SelectedKeyValueItem.Key == 13 || input35.SelectedKeyValueItem.Key == 0) ? string.Empty : input35.SelectedKeyValueItem.Key.ToString(),
                    InterestRate = (input30.SelectedKeyValueItem.Key == 13) ? string.Empty : (!string.IsNullOrEmpty(input34.Text) ? input34.Text : string.Empty),
                    VariablePercent = (input30.SelectedKeyValueItem.Key == 13) ? string.Empty : (!string.IsNullOrEmpty(input43.Text) ? input43.Text : string.Empty),
                    IndexBaseTypeID = (input30.SelectedKeyValueItem.Key == 10 || input31.SelectedKeyValueItem.Key == 0) ? string.Empty : input31.SelectedKeyValueItem.Key.ToString(),
                    LinkagePercent = (!string.IsNullOrEmpty(input32.Text) ? input32.Text : string.Empty),
                    IsQuarterlyJoinableInterest = "",
                    MonthNumberJoinableInterest = (!string.IsNullOrEmpty(input36.Text) ? input36.Text : string.Empty),
                    CurrencyTableID = (input30.SelectedKeyValueItem.Key == 10 && input31.SelectedKeyValueItem.Key != 0) ? input31.SelectedKeyValueItem.Key.ToString() : string.Empty,
                    PercentageIncrease = (input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input34.Text)) ? input34.Text : string.Empty,
                    IncreaseDate = (input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input29.Text)) ? Helper.ToDateTime(input29.Text) : string.Empty,
                    WeeklyInterestRateFirstWeek = "",
                    WeeklyInterestRateAfterFirstWeek = ""
                };
            }
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionCaseDebtorRenovation";
            // The type string and MotionTypeID 28 mark this message as this motion before obj is
            // serialized.
            obj.Message.MotionData.MotionTypeID = 28;
            Result.Add(Helper.Serialze(obj));
            return Result;
        }


        #endregion

        #region Event

        /// <summary>
        /// Acts only when this button becomes checked; the uncheck event also arrives here but is
        /// ignored, and radioButton2's handler covers the switch back.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
                radioButton1Checked();
        }

        /// <summary>
        /// Moves input1 to key 2 and shows the fund fields. Date and amount are cleared so that
        /// values from an earlier pass are not reused. panel1 is not shown here, because it follows
        /// the rule chosen in input30.
        /// </summary>
        private void radioButton1Checked()
        {
            input1.Text = "קרן חדשה";
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(2, "קרן חדשה");

            input2.Visible = true;

            input29.Visible = true;
            input29.Text = string.Empty;
            input28.Visible = true;
            input28.Text = string.Empty;
            input30.Visible = true;
            input3.Visible = true;
        }

        /// <summary>
        /// Returns input1 to key 1 and hides every fund field, including panel1; the hidden fields
        /// keep their text.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            //radioButton2  החייאת חייב
            if (radioButton2.Checked)
            {
                input1.Text = "כלל הקרנות שהנשוא היה פעיל בהן";
                input1.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "כלל הקרנות שהנשוא היה פעיל בהן");
                input2.Visible = false;
                input29.Visible = false;
                input28.Visible = false;
                input30.Visible = false;
                panel1.Visible = false;
                input3.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the fields in step when input1 is changed by hand. Key 2 shows the fund fields and
        /// resets the rule to 12; any other key hides them and clears the panel fields' text.
        /// </summary>
        private void input1_EventListChange(object sender, ListChangedEventArgs e)
        {

            if (input1.SelectedKeyValueItem.Key == 2)
            {

                input2.Visible = true;
                input29.Visible = true;
                input28.Visible = true;
                input30.Visible = true;
                input3.Visible = true;
                input30.Text = "חוק פסיקת ריבית - משפטית";
                input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
            }

            else
            {
                input2.Visible = false;
                input29.Visible = false;
                input28.Visible = false;
                input30.Visible = false;
                input3.Visible = false;
                panel1.Visible = false;
                input34.Text = String.Empty;
                input35.Text = String.Empty;
                input43.Text = String.Empty;
                input36.Text = String.Empty;
                input31.Text = String.Empty;
                input32.Text = String.Empty;

            }
        }

        /// <summary>
        /// Nothing reacts to a fund type change; input2 is read only when output is built.
        /// </summary>
        private void input2_EventListChange(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// ClearForm runs first so that values typed for the previous rule do not reach validation
        /// or output under the new one. Each case then decides which fields show; the children of
        /// panel1 appear only while panel1 itself is visible.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            ClearForm();
            switch (input30.SelectedKeyValueItem.Key)
            {

                // Rules 2 to 5 and 12 use no extra fields.
                case 2:
                    panel1.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;
                    break;
                case 3:
                    panel1.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;
                    break;
                case 4:
                    panel1.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;
                    break;
                case 5:
                    panel1.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;

                    break;
                // Rule 1 needs only the two weekly rates, input5 and input6, which sit outside the
                // panel.
                case 1: //riba shvuit
                    panel1.Visible = false;
                    input5.Visible = true;
                    input6.Visible = true;
                    break;
                // Rule 6 shows the percent, table and variable percent, without months, index or
                // linkage.
                case 6:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = false;
                    input31.Visible = false;
                    input32.Visible = false;
                    // The interest table list is refilled every time a rule that shows it is
                    // chosen.
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input43.Caption = "אחוז משמנה";
                    break;
                // Rule 7 adds the months interval input36 to the rule 6 fields.
                case 7:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = true;
                    input31.Visible = false;
                    input32.Visible = false;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input43.Caption = "אחוז משמנה";
                    break;
                // Rule 8 adds the months interval, an index table list in input31 and the linkage
                // percent input32.
                case 8:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = true;
                    input31.Visible = true;
                    input32.Visible = true;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input31.InputType = Input.InputTypes.CmbVario;
                    input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
                    input31.Caption = "טבלת למדד";
                    input43.Caption = "אחוז משמנה";
                    break;

                // Rule 9 has the rule 8 layout without the months interval.
                case 9:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = false;
                    input31.Visible = true;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input31.InputType = Input.InputTypes.CmbVario;
                    input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
                    input31.Caption = "טבלת למדד";
                    input43.Caption = "אחוז משמנה";
                    input32.Visible = true;
                    break;

                // Rule 10 has the rule 8 layout, but input31 lists currency tables, and the
                // validator and output read it as a currency table for this rule.
                case 10:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = true;
                    input31.Visible = true;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input31.InputType = Input.InputTypes.CmbVario;
                    input31.FillKeyValueItems(SysTable.FinancialAssetCurrencyType.financialAssetCurrencyType);
                    input31.Caption = "טבלת מטבע";
                    input43.Caption = "אחוז משמנה";
                    input32.Visible = true;
                    break;

                case 12:
                    panel1.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;
                    break;
                // Rule 13 shows only input34, relabelled as the added percent that validation and
                // output read under this rule.
                case 13:
                    panel1.Visible = true;
                    input35.Visible = false;
                    input43.Visible = false;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = true;
                    input36.Visible = false;
                    input31.Visible = false;
                    input32.Visible = false;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input43.Caption = "אחוז משמנה";
                    input34.Caption = "תוספת באחוזים";
                    break;
                // Rule 11 and any key not listed show the table and variable percent but hide the
                // fixed percent; InitializeLists filters 11 out of input30's list.
                case 11:
                default:
                    panel1.Visible = true;
                    input35.Visible = true;
                    input43.Visible = true;
                    input5.Visible = false;
                    input6.Visible = false;
                    input34.Visible = false;
                    input36.Visible = false;
                    input31.Visible = false;
                    input32.Visible = false;
                    input35.InputType = Input.InputTypes.CmbVario;
                    input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                    input35.Caption = "או טבלה";
                    input43.Caption = "אחוז משמנה";
                    break;
            }
        }
        /// <summary>
        /// Clears only the Text of the panel and weekly inputs and leaves combo keys as they are;
        /// the validator resets a combo's key when its text is empty.
        /// </summary>
        private void ClearForm()
        {
            input34.Text = String.Empty;
            input35.Text = String.Empty;
            input43.Text = String.Empty;
            input36.Text = String.Empty;
            input31.Text = String.Empty;
            input32.Text = String.Empty;

            input5.Text = String.Empty;
            input6.Text = String.Empty;
        }

        #endregion
    }
}
