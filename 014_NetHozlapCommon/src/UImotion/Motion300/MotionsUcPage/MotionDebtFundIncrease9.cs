/*
 * A WinForms page for one debt-fund motion. It collects a sum, a start date, a calculation rule
 * with its interest and index details, a grading table, a redemption date and notes, and turns
 * them into either PDF form models or a serialized open-motion message. InitializeLists must run
 * first, because it turns the combo inputs into lists and preselects the defaults whose keys the
 * other methods read. The rule chosen in input30 drives both input30_EventListChange, which shows
 * or hides panel1, and ValidateDebtFund, which checks the panel inputs only for that same set of
 * rules. The builders parse input26 directly, so they need a date that ValidateDebtFund has
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;

using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using ObroRix.ViewModel;
using ObroRix;


namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public class MotionDebtFundIncrease9 : UserControl
    {
        /// <summary>
        /// Only builds the controls; the combo contents and default selections come from
        /// InitializeLists.
        /// </summary>
        public MotionDebtFundIncrease9()
        {
            InitializeComponent();
        }
        public void InitializeLists()
        {
            HelperUIMotion helper = new HelperUIMotion();
            input26.InputType = Input.InputTypes.DatePicker;
            input30.InputType = Input.InputTypes.ComboBox;
            // Rule keys 1, 2, 4 and 11 are left out of the list, so they can't be picked on this
            // page.
            input30.FillKeyValueItems(FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 1 && m.Key != 2 && m.Key != 4 && m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
            // Both the shown text and the selected pair are set, because the other methods read
            // SelectedKeyValueItem.Key rather than Text; the default is the legal
            // constant-interest rule, which needs no panel inputs.
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>((int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal, "חוק פסיקת ריבית - משפטית");
            input35.InputType = Input.InputTypes.ComboBox;
            input35.FillKeyValueItems(helper.GetDictionaryFinancialInterestType());
            input1.InputType = Input.InputTypes.ComboBox;
            input1.FillKeyValueItems(ProgressiveInterest.progressiveInterest);
            input1.Text = "ללא טבלת מדרוג";
            // Key 0 stands for no grading table; GetXmlDebtBaseIncreaseApp sends an empty table
            // number for it.
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");
        }
        #region pdf

        //101
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Builds the P220 model from the parties in baseModel and this page's sum, start date
            // and notes, signed with the passed name. Convert.ToDateTime throws a FormatException
            // if input26 does not hold a parsable date.
            return new P220
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true,
                    LinkNumberDebtorCase =
                    {
                        Sum = input28.Text,
                        TypeDebtFund = "קרן חוב",
                        RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy"),
                    }
                },
                Arguments =
               {
                   Arguments = input4.Text,
                   Signature = AttorneyPowerName,
               }
            };
        }

        //102
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            // Carries the same motion data as InsertPdfP220_101, but on P502 the sum, type and
            // date sit directly under Motion101 instead of under LinkNumberDebtorCase.
            P502 p502 = new P502
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true,
                    Sum = input28.Text,
                    TypeDebtFund = "קרן חוב",
                    RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy"),
                }
            };
            // Direct-debit details are filled only when the bank id and branch id are both
            // positive and the account number has at least two characters; otherwise the bank
            // fields stay unset.
            if (attorneyPower.AttorneyPower.BankId.nzInt() > 0 && attorneyPower.AttorneyPower.BankBranchId.nzInt() > 0 &&
                attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                p502.BankBranch = attorneyPower.AttorneyPower.BankBranchId.nzInt().ToString();
                p502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;               
                p502.IsDirectDebitAuthorization = true;
            }
            p502.Arguments.Arguments = input4.Text;
            p502.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The form is dated with the local date at build time, as dd/MM/yyyy, not with any
            // date typed on the page.
            p502.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return p502;
        }

        #endregion


        #region Open Motion

        /// <summary>
        /// Fills the DebtFundIncreaseAdd node of the passed message in place, replacing any earlier
        /// node, then serializes the whole obj into a one-element list. It reads CaseOrdinalNumber
        /// through obj.Message.MotionData.Applicants.Applicant.CaseParty, so that chain must
        /// already be set.
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {

            List<string> list = new List<string>();
            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            // Fund type 9 and link id 1 are fixed for this page; only the values below come from
            // the inputs.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 9;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundOriginalSum = input28.Text;
            // IsInterest is "0" only for the legal constant-interest rule; any other rule, for
            // example key 7, sends "1".
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = input30.SelectedKeyValueItem.Key != (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal ? "1" : "0";
            // An empty redemption date is sent as an empty string rather than being parsed.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.RedemptionDate = string.IsNullOrEmpty(input2.Text) ? string.Empty : Helper.ToDateTime(input2.Text);
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FromDate = Helper.ToDateTime(input26.Text);
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input1.SelectedKeyValueItem.Key != 0 ? input1.SelectedKeyValueItem.Key.ToString() : "";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules = new List<BaseDebtFundIncreaseAdd.CalculationRulesNode>();
            // Exactly one calculation rule is sent. A key of 0 in the interest or index table
            // becomes an empty string, and the fields this page has no input for are sent empty.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode()
            {
                CalculationRuleTypeID = input30.SelectedKeyValueItem.Key,
                InterestRate = input34.Text != string.Empty ? input34.Text : "",
                InterestTableID = input35.SelectedKeyValueItem.Key == 0 ? "" : input35.SelectedKeyValueItem.Key.ToString(),
                MonthNumberJoinableInterest = input36.Text,
                IndexTableID = input31.SelectedKeyValueItem.Key == 0 ? "" : input31.SelectedKeyValueItem.Key.ToString(),
                FromDate = Helper.ToDateTime(input26.Text),
                CurrencyTableID = "",
                IncreaseDate = "",
                IsQuarterlyJoinableInterest = "",
                LinkagePercent = "",
                PercentageIncrease = "",
                ToDate = "",
                VariablePercent = "",
                WeeklyInterestRateAfterFirstWeek = "",
                WeeklyInterestRateFirstWeek = ""
            });
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39;
            list.Add(Helper.Serialze(obj));
            return list;
        }


        #endregion


        #region validate


        /// <summary>
        /// Returns an empty string when every checked field is valid; otherwise it returns one
        /// error line per failing field, each ending in a newline. A failing input is painted red
        /// and a passing one is reset to ControlText, so a later call after edits clears the old
        /// marks.
        /// </summary>
        public string ValidateDebtFund()
        {
            string valid = string.Empty;

            if (!Helper.validDouble(input28.Text))
            {
                valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.txtDebtOriginalSum).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.IllegalValue).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.RequiredValue).Value + "\n";
                input28.ForeColor = Color.Red;
            }
            else input28.ForeColor = SystemColors.ControlText;

            if (!Helper.validDateTime(input26.Text))
            {
                valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.txtDebtFromDate).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.IllegalValue).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.DataIllegalDate).Value + "\n";
                input26.ForeColor = Color.Red;
            }
            else input26.ForeColor = SystemColors.ControlText;

            // Key 0 means no rule is selected; message key 5 is used here as in the index check
            // below.
            if (input30.SelectedKeyValueItem.Key == 0)
            {
                valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.cmbFundCalculationRule).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                input30.ForeColor = Color.Red;
            }
            else
            {
                // This key set must match the one in input30_EventListChange, so the panel inputs
                // are checked only for the rules that show panel1. For the legal rule or keys 2 to
                // 5, the else branch only clears their red marks.
                if (input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 && input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 && (input30.SelectedKeyValueItem.Key != (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal))
                {
                    if (input31.SelectedKeyValueItem.Key == 0)
                    {
                        valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.cmbFundLinkageRule).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                        input31.ForeColor = Color.Red;
                    }
                    else input31.ForeColor = SystemColors.ControlText;

                    // A rate or an interest table is enough: the rate is checked as an integer
                    // only when no table (key 0) is selected.
                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text))
                    {
                        valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.Txt_Interest_Rate).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.cmbFundInterestTable).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.IllegalValue).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.RequiredValue).Value + "\n";
                        input34.ForeColor = Color.Red;

                    }
                    else input34.ForeColor = SystemColors.ControlText;

                    // Only rules 7, 8 and 10 use the month count, which must pass
                    // validIntTwoDigits; for other rules its red mark is just cleared.
                    if ((input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10))
                    {
                        if (!Helper.validIntTwoDigits(input36.Text))
                        {
                            valid += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == (int)ErrorMessage.Fields.Txt_Interest_JoinMonth).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.IllegalValue).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == (int)ErrorMessage.Messages.RequiredValue).Value + "\n";
                            input36.ForeColor = Color.Red;
                        }
                        else
                        {
                            input36.ForeColor = SystemColors.ControlText;
                        }
                    }
                    else
                    {
                        input36.ForeColor = SystemColors.ControlText;
                    }

                }
                else
                {
                    input34.ForeColor = SystemColors.ControlText;
                    input30.ForeColor = SystemColors.ControlText;
                    input31.ForeColor = SystemColors.ControlText;
                    input36.ForeColor = SystemColors.ControlText;
                }

            }
            return valid;
        }


        #endregion


        #region Events

        /// <summary>
        /// Runs when the rule selection changes. For rules that need more detail it shows panel1
        /// and refills input31 with the index types. The month count is cleared and hidden, then
        /// shown with a default of 12 for rules 7, 8 and 10. For the other rules it clears the four
        /// panel inputs and hides the panel, so no stale values stay behind.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {

            if (input30.SelectedKeyValueItem.Key != 3 &&
                input30.SelectedKeyValueItem.Key != 4 &&
                input30.SelectedKeyValueItem.Key != 5 &&
                input30.SelectedKeyValueItem.Key != 2 &&
                (input30.SelectedKeyValueItem.Key != (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal))
            {

                panel1.Visible = true;
                input31.InputType = Input.InputTypes.ComboBox;
                input31.FillKeyValueItems(FinancialIndexType.financialIndexType);
                input36.Text = "";
                input36.Visible = false;
                if (input30.SelectedKeyValueItem.Key == 7 ||
                input30.SelectedKeyValueItem.Key == 8 ||
                input30.SelectedKeyValueItem.Key == 10)
                {
                    input36.Text = "12";
                    input36.Visible = true;
                }
            }
            else
            {
                input34.Text = null;
                input35.Text = null;
                input36.Text = null;
                input31.Text = null;
                panel1.Visible = false;
            }

        }

        #endregion
                
        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDebtFundIncrease9));
            this.panel1 = new System.Windows.Forms.Panel();
            this.input34 = new NetHozlapCommon.Input();
            this.input35 = new NetHozlapCommon.Input();
            this.input36 = new NetHozlapCommon.Input();
            this.input31 = new NetHozlapCommon.Input();
            this.input28 = new NetHozlapCommon.Input();
            this.input26 = new NetHozlapCommon.Input();
            this.input4 = new NetHozlapCommon.Input();
            this.input30 = new NetHozlapCommon.Input();
            this.input1 = new NetHozlapCommon.Input();
            this.input2 = new NetHozlapCommon.Input();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.input34);
            this.panel1.Controls.Add(this.input35);
            this.panel1.Controls.Add(this.input36);
            this.panel1.Controls.Add(this.input31);
            this.panel1.Location = new System.Drawing.Point(30, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 156);
            this.panel1.TabIndex = 78;
            this.panel1.Visible = false;
            // 
            // input34
            // 
            this.input34.BackColor = System.Drawing.Color.Transparent;
            this.input34.BorderVisible = true;
            this.input34.Caption = "% ריבית";
            this.input34.CaptionLength = 14;
            this.input34.DataField = null;
            this.input34.FilePathFilter = null;
            this.input34.FilePathMultiselect = false;
            this.input34.FilePathTitle = null;
            this.input34.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input34.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input34.Location = new System.Drawing.Point(1, 10);
            this.input34.Margin = new System.Windows.Forms.Padding(4);
            this.input34.Name = "input34";
            this.input34.ReadOnly = false;
            this.input34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input34.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input34.SelectedKeyValueItem")));
            this.input34.ShowToolTipIcon = false;
            this.input34.Size = new System.Drawing.Size(400, 30);
            this.input34.TabIndex = 6;
            this.input34.TextLength = 20;
            this.input34.ToolTipText = null;
            this.input34.Value = "";
            this.input34.WaterMarkText = "";
            // 
            // input35
            // 
            this.input35.BackColor = System.Drawing.Color.Transparent;
            this.input35.BorderVisible = true;
            this.input35.Caption = "או טבלה";
            this.input35.CaptionLength = 14;
            this.input35.DataField = null;
            this.input35.FilePathFilter = null;
            this.input35.FilePathMultiselect = false;
            this.input35.FilePathTitle = null;
            this.input35.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input35.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input35.Location = new System.Drawing.Point(1, 49);
            this.input35.Margin = new System.Windows.Forms.Padding(4);
            this.input35.Name = "input35";
            this.input35.ReadOnly = false;
            this.input35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input35.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input35.SelectedKeyValueItem")));
            this.input35.ShowToolTipIcon = false;
            this.input35.Size = new System.Drawing.Size(400, 30);
            this.input35.TabIndex = 7;
            this.input35.TextLength = 20;
            this.input35.ToolTipText = null;
            this.input35.Value = "";
            this.input35.WaterMarkText = "";
            // 
            // input36
            // 
            this.input36.BackColor = System.Drawing.Color.Transparent;
            this.input36.BorderVisible = true;
            this.input36.Caption = "מידי כמה חודשים";
            this.input36.CaptionLength = 14;
            this.input36.DataField = null;
            this.input36.FilePathFilter = null;
            this.input36.FilePathMultiselect = false;
            this.input36.FilePathTitle = null;
            this.input36.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input36.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input36.Location = new System.Drawing.Point(1, 87);
            this.input36.Margin = new System.Windows.Forms.Padding(4);
            this.input36.Name = "input36";
            this.input36.ReadOnly = false;
            this.input36.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input36.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input36.SelectedKeyValueItem")));
            this.input36.ShowToolTipIcon = false;
            this.input36.Size = new System.Drawing.Size(400, 30);
            this.input36.TabIndex = 8;
            this.input36.TextLength = 20;
            this.input36.ToolTipText = null;
            this.input36.Value = "";
            this.input36.Visible = false;
            this.input36.WaterMarkText = "";
            // 
            // input31
            // 
            this.input31.BackColor = System.Drawing.Color.Transparent;
            this.input31.BorderVisible = true;
            this.input31.Caption = "צמוד למדד ";
            this.input31.CaptionLength = 14;
            this.input31.DataField = null;
            this.input31.FilePathFilter = null;
            this.input31.FilePathMultiselect = false;
            this.input31.FilePathTitle = null;
            this.input31.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input31.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input31.Location = new System.Drawing.Point(1, 124);
            this.input31.Margin = new System.Windows.Forms.Padding(4);
            this.input31.Name = "input31";
            this.input31.ReadOnly = false;
            this.input31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input31.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input31.SelectedKeyValueItem")));
            this.input31.ShowToolTipIcon = false;
            this.input31.Size = new System.Drawing.Size(400, 30);
            this.input31.TabIndex = 9;
            this.input31.TextLength = 20;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.WaterMarkText = "";
            // 
            // input28
            // 
            this.input28.BackColor = System.Drawing.Color.Transparent;
            this.input28.BorderVisible = true;
            this.input28.Caption = "סכום";
            this.input28.CaptionLength = 10;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input28.Location = new System.Drawing.Point(439, 13);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(431, 30);
            this.input28.TabIndex = 1;
            this.input28.TextLength = 27;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input26
            // 
            this.input26.BackColor = System.Drawing.Color.Transparent;
            this.input26.BorderVisible = true;
            this.input26.Caption = "מתאריך";
            this.input26.CaptionLength = 10;
            this.input26.DataField = null;
            this.input26.FilePathFilter = null;
            this.input26.FilePathMultiselect = false;
            this.input26.FilePathTitle = null;
            this.input26.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input26.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input26.Location = new System.Drawing.Point(440, 52);
            this.input26.Margin = new System.Windows.Forms.Padding(4);
            this.input26.Name = "input26";
            this.input26.ReadOnly = false;
            this.input26.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input26.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input26.SelectedKeyValueItem")));
            this.input26.ShowToolTipIcon = false;
            this.input26.Size = new System.Drawing.Size(431, 30);
            this.input26.TabIndex = 2;
            this.input26.TextLength = 27;
            this.input26.ToolTipText = null;
            this.input26.Value = "";
            this.input26.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.AutoSize = true;
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 10;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = NetHozlapCommon.Input.InputTypes.MultiLineTextBox;
            this.input4.Location = new System.Drawing.Point(55, 204);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 5;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input30
            // 
            this.input30.BackColor = System.Drawing.Color.Transparent;
            this.input30.BorderVisible = true;
            this.input30.Caption = "כלל חישוב";
            this.input30.CaptionLength = 10;
            this.input30.DataField = null;
            this.input30.FilePathFilter = null;
            this.input30.FilePathMultiselect = false;
            this.input30.FilePathTitle = null;
            this.input30.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input30.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input30.Location = new System.Drawing.Point(439, 90);
            this.input30.Margin = new System.Windows.Forms.Padding(4);
            this.input30.Name = "input30";
            this.input30.ReadOnly = false;
            this.input30.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input30.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input30.SelectedKeyValueItem")));
            this.input30.ShowToolTipIcon = false;
            this.input30.Size = new System.Drawing.Size(431, 30);
            this.input30.TabIndex = 3;
            this.input30.TextLength = 27;
            this.input30.ToolTipText = null;
            this.input30.Value = "";
            this.input30.WaterMarkText = "";
            this.input30.EventListChange += new NetHozlapCommon.Input.InputListChangeEventHandler(this.input30_EventListChange);
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "טבלת מדרוג";
            this.input1.CaptionLength = 10;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(55, 166);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(816, 30);
            this.input1.TabIndex = 4;
            this.input1.TextLength = 66;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // input2
            // 
            this.input2.BackColor = System.Drawing.Color.Transparent;
            this.input2.BorderVisible = true;
            this.input2.Caption = "מועד פירעון";
            this.input2.CaptionLength = 10;
            this.input2.DataField = null;
            this.input2.FilePathFilter = null;
            this.input2.FilePathMultiselect = false;
            this.input2.FilePathTitle = null;
            this.input2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input2.InputType = NetHozlapCommon.Input.InputTypes.TextBox;
            this.input2.Location = new System.Drawing.Point(439, 127);
            this.input2.Margin = new System.Windows.Forms.Padding(4);
            this.input2.Name = "input2";
            this.input2.ReadOnly = false;
            this.input2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input2.SelectedKeyValueItem = ((System.Collections.Generic.KeyValuePair<int, string>)(resources.GetObject("input2.SelectedKeyValueItem")));
            this.input2.ShowToolTipIcon = false;
            this.input2.Size = new System.Drawing.Size(431, 30);
            this.input2.TabIndex = 79;
            this.input2.TextLength = 27;
            this.input2.ToolTipText = null;
            this.input2.Value = "";
            this.input2.WaterMarkText = "";
            // 
            // MotionDebtFundIncrease9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input2);
            this.Controls.Add(this.input1);
            this.Controls.Add(this.input4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.input30);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input26);
            this.Name = "MotionDebtFundIncrease9";
            this.Size = new System.Drawing.Size(875, 303);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;



        /// <summary>
        /// Holds input34, input35, input36 and input31, the inputs used only by rules other than
        /// the legal constant-interest rule and keys 2 to 5; it starts hidden.
        /// </summary>
        private Panel panel1;
        private Input input34;
        private Input input35;
        private Input input36;
        private Input input31;
        /// <summary>
        /// Debt sum, sent as typed and validated as a double.
        /// </summary>
        private Input input28;
        /// <summary>
        /// Start date, read by both builders and by the message, where it is also the rule's
        /// FromDate.
        /// </summary>
        private Input input26;
        private Input input4;
        /// <summary>
        /// Calculation rule list; its selected key drives the panel, the validation and the
        /// IsInterest flag.
        /// </summary>
        private Input input30;
        private Input input1;
        /// <summary>
        /// Optional redemption date; it is not validated here and is parsed only when non-empty.
        /// </summary>
        private Input input2;


    }
}
