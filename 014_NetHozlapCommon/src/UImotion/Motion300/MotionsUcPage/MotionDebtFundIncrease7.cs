/*
 * Collects the data for adding one debt-fund entry to a case and turns it into a serialized motion
 * message or into PDF models. The constructor builds the controls and saves input31's designer
 * caption. It does not call InitializeLists, so callers must call that before the dropdowns hold
 * items or defaults. After that, the list-change and radio-button handlers show and hide the bank
 * fields and the calculation-rule panel (panel1) as the user picks options.
 * ValidateDebtBaseIncreaseApp returns the combined error text and colours fields red.
 * GetXmlDebtBaseIncreaseApp and the two InsertPdf methods then read the same controls to fill
 * their output objects.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public partial class MotionDebtFundIncrease7 : UserControl
    {
        /// <summary>
        /// Holds input31's caption as set in InitializeComponent, so input30_EventListChange can
        /// restore it after rule 10 replaces it with a currency caption.
        /// </summary>
        private readonly string input31DefaultCaption;
        public MotionDebtFundIncrease7()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the designer caption only exists once that
            // call has run.
            input31DefaultCaption = input31.Caption;
        }
        /// <summary>
        /// Turns designer text inputs into a date input (input29) and dropdowns (input26, input30,
        /// input35, input1), fills the dropdowns and preselects defaults. The calculation-rule list
        /// drops keys 1, 2, 4 and 11 from the system table. Its default key 12 is one of the keys
        /// for which the panel stays hidden, validation skips the rule parameters and
        /// GetXmlDebtBaseIncreaseApp writes IsInterest "0".
        /// </summary>
        public void InitializeLists()
        {
            // HelperUIMotion supplies the yes/no dictionary for input26 and the interest-table
            // dictionary for input35.
            var helper = new HelperUIMotion();
            input29.InputType = Input.InputTypes.Date;
            input26.InputType = Input.InputTypes.DropDownList;
            input26.FillKeyValueItems(helper.GetDictionaryYesNo());
            input26.Text = "לא";
            // Key 1 is the preselected input26 item. With key 1 and radioButton1 checked,
            // validation requires bank, branch and account numbers.
            input26.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "לא");
            input30.InputType = Input.InputTypes.DropDownList;
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key!=1 && m.Key != 2 && m.Key != 4 && m.Key!=11).ToDictionary(m => m.Key, m => m.Value));
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
            input35.InputType = Input.InputTypes.DropDownList;
            input35.FillKeyValueItems(helper.GetDictionaryFinancialInterestType());
            input1.InputType = Input.InputTypes.DropDownList;
            input1.FillKeyValueItems(SysTable.ProgressiveInterest.progressiveInterest);
            input1.Text = "ללא טבלת מדרוג";
            // Key 0 means no progressive table, and GetXmlDebtBaseIncreaseApp then sends an empty
            // ProgressiveInterestTableNumber.
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");

        }
        /// <summary>
        /// Builds a P220 PDF model from the shared header, asker and predicate, plus the sum
        /// (input28), the payment date (input29) and the remarks (input4), signed with
        /// AttorneyPowerName. Convert.ToDateTime throws a FormatException on text that is not a
        /// date, so input29 should pass ValidateDebtBaseIncreaseApp first. The nested initializers
        /// Motion101 = { ... } and Arguments = { ... } set properties on objects P220 already holds
        /// rather than creating new ones, so those members must be non-null after construction.
        /// </summary>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            var P220 = new P220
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
                                        TypeDebtFund ="קרן שיק",
                                        RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"),
                                     }
                },
                Arguments =
                            {
                               Arguments =input4.Text,
                               Signature=AttorneyPowerName
                            }
            };
            // Returned as object, so callers must cast it to P220.
            return P220;
        }
        /// <summary>
        /// Builds a P502 PDF model like InsertPdfP220_101, but the sum and date sit directly on
        /// Motion101. The remarks and the attorney's name go into Arguments rather than a signature
        /// string. The same date-parsing precondition on input29 applies.
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            var p502 = new P502
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                        {
                            IsLinkNumberDebtorCase = true,
                            Sum = input28.Text,
                            TypeDebtFund = "קרן שיק",
                            RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"),
                        }
            };
            // Bank details are copied only when the bank id and branch id both give positive
            // values through Helper.nzInt and the account number is longer than one character. For
            // example, bank 12, branch 345 and account "9" fail on the length test, so no bank
            // fields are set and IsDirectDebitAuthorization stays unset.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0
                && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0
                && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                p502.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                p502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                p502.IsDirectDebitAuthorization = true;
            }
            p502.Arguments.Arguments = input4.Text;
            p502.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // Stamped with the local date at call time, not with any date entered in the form.
            p502.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return p502;
        }
        /// <summary>
        /// Runs every check in turn and appends one line, ending in "\n", for each failure, so an
        /// empty result means the form passed. Each checked field is coloured red on failure and
        /// reset to ControlText otherwise. Because of this, calling it again after the user
        /// corrects a field clears the old mark. Field names and message texts come from the
        /// ErrorMessage tables by numeric key.
        /// </summary>
        public string ValidateDebtBaseIncreaseApp()
        {
            string result = string.Empty;
            #region כמות
            // The sum must pass Helper.validDouble, or the message combines message keys 1 and 4.
            if (!Helper.validDouble(input28.Text))
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n");
                input28.ForeColor = Color.Red;
            }
            else
                input28.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region תאריך
            // Validity is tested before Convert.ToDateTime, so conversion only runs on text that
            // parses. A valid date later than now gets its own message, and an unparsable date
            // falls through to the next branch.
            if (Helper.validDateTime(input29.Text) && Convert.ToDateTime(Helper.ToDateTime(input29.Text)) > DateTime.Now)
            {
                result += ("תאריך גדול מתאריך הנוכחי" + "\n");
                input29.ForeColor = Color.Red;
            }
            else if (!Helper.validDateTime(input29.Text))
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 13).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n");
                input29.ForeColor = Color.Red;
            }
            else
                input29.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region  שם בנק חיבור
            // Key 0 in input26 is rejected; every other key passes this check.
            if (input26.SelectedKeyValueItem.Key == 0)
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 25).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n");
                input26.ForeColor = System.Drawing.Color.Red;
            }
            else
                input26.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region  מספר בנק חיבור
            // The bank number is required only when input26 is key 1 and radioButton1 is checked.
            // With radioButton3 checked, the field is hidden and the check is skipped. The branch
            // and account checks below follow the same rule.
            if (input26.SelectedKeyValueItem.Key == 1 && string.IsNullOrEmpty(input33.Text) && radioButton1.Checked)
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 21).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + "\n");
                input33.ForeColor = System.Drawing.Color.Red;
            }
            else
                input33.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region  מספר סניף חיבור
            if (input26.SelectedKeyValueItem.Key == 1 && string.IsNullOrEmpty(input22.Text) && radioButton1.Checked)
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 22).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + "\n");
                input22.ForeColor = System.Drawing.Color.Red;
            }
            else
                input22.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region  מספר חשבון חיבור
            if (input26.SelectedKeyValueItem.Key == 1 && string.IsNullOrEmpty(input37.Text) && radioButton1.Checked)
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 23).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n");
                input37.ForeColor = System.Drawing.Color.Red;
            }
            else
                input37.ForeColor = System.Drawing.SystemColors.ControlText;
            #endregion
            #region כלל חישוב
            // Key 0 for the calculation rule is rejected, and then none of the rule-parameter
            // checks run.
            if (input30.SelectedKeyValueItem.Key == 0)
            {
                result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n");
                input30.ForeColor = System.Drawing.Color.Red;
            }
            else
            {

                // Keys 2, 3, 4, 5 and 12 form the same set for which input30_EventListChange hides
                // panel1. Parameter checks therefore run only for rules whose parameter panel is
                // shown.
                if (input30.SelectedKeyValueItem.Key != 0 && input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 && input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 && input30.SelectedKeyValueItem.Key != 12)
                {
                    // Rules 8, 9 and 10 require an input31 selection, which is an index for 8 and
                    // 9 and a currency for 10.
                    if (input31.SelectedKeyValueItem.Key == 0 && (input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n");
                        input31.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input31.ForeColor = System.Drawing.SystemColors.ControlText;

                    // For rules 6, 8, 9 and 10, an error is raised when neither an interest table
                    // is chosen nor input34 holds a valid integer. The message names both fields.
                    if ((input35.SelectedKeyValueItem.Key == 0) && (!Helper.validInt(input34.Text)) && (input30.SelectedKeyValueItem.Key == 6 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value
                        + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                        + "\n");
                        input35.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input35.ForeColor = System.Drawing.SystemColors.ControlText;

                    // Rules 7, 8 and 10 need input36 to pass validIntTwoDigits. The change handler
                    // prefills "12" for exactly these rules, so the check passes unless the user
                    // edits it.
                    if ((input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || (input30.SelectedKeyValueItem.Key == 10)) && (!Helper.validIntTwoDigits(input36.Text)))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                                    ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n");
                        input36.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input36.ForeColor = System.Drawing.SystemColors.ControlText;

                    // Rules 8, 9 and 10 need a valid integer in input32.
                    if ((!Helper.validInt(input32.Text)) && (input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 30).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                                    ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n");
                        input32.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input32.ForeColor = System.Drawing.SystemColors.ControlText;

                    // Applies to every rule in this branch: once input35 has a non-zero key,
                    // input34 must also hold a valid integer.
                    if ((input35.SelectedKeyValueItem.Key != 0) && (!Helper.validInt(input34.Text)))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value
                           + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                           + "\n");
                        input34.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input34.ForeColor = System.Drawing.SystemColors.ControlText;

                    // input43 must be non-empty for every rule in this branch, including rule 13,
                    // where it carries the increase percentage.
                    if (string.IsNullOrEmpty(input43.Text))
                    {
                        result += (ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 31).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + "\n");
                        input43.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input43.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                {
                    // For rules without parameters, all rule fields lose any red left from an
                    // earlier validation.
                    input30.ForeColor = System.Drawing.SystemColors.ControlText;
                    input43.ForeColor = System.Drawing.SystemColors.ControlText;
                    input34.ForeColor = System.Drawing.SystemColors.ControlText;
                    input32.ForeColor = System.Drawing.SystemColors.ControlText;
                    input36.ForeColor = System.Drawing.SystemColors.ControlText;
                    input35.ForeColor = System.Drawing.SystemColors.ControlText;
                    input31.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            #endregion
            return result;
        }
        /// <summary>
        /// Writes the form into obj and returns a one-item list with Helper.Serialze(obj). It first
        /// replaces obj.Message.DebtFundIncreaseAdd with a new instance, so any earlier debt-fund
        /// data on obj is discarded. The fund type is fixed at 7, the link at 1, the action at 0
        /// and MotionTypeID at 39.
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            List<string> retVal = new List<string>();
            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 7;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;
            // "2" when radioButton3 is checked, otherwise "1".
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsPromissoryNoteCheck = radioButton3.Checked ? "2" : "1";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.PromissoryNoteCheckNumber = input27.Text;
            // Only rule key 12 gives "0"; every other rule key, including 0, gives "1".
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = input30.SelectedKeyValueItem.Key != 12 ? "1" : "0";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.PromissoryNoteCheckSum = input28.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.PaymentDate = Helper.ToDateTime(input29.Text);
            // The flag is "1" when radioButton3 is checked or input26 is key 2. The bank fields
            // below are copied as they are. Key 2 clears them in input26_EventListChange, but
            // radioButton3 only hides them, so text typed earlier is still sent.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsForeignBank = (radioButton3.Checked || input26.SelectedKeyValueItem.Key == 2) ? "1" : "0";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.BankID = input33.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.BankBranchID = input22.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.BankAccountNumber = input37.Text;
            // Key 0 becomes an empty string; any other key is sent as its number.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input1.SelectedKeyValueItem.Key != 0 ? input1.SelectedKeyValueItem.Key.ToString() : "";

            #region CalculationRules
            // Exactly one rule is appended to the list FundsCase already holds. It starts at the
            // payment date and has an empty ToDate.
            List<BaseDebtFundIncreaseAdd.CalculationRulesNode> _CalculationRulesNode = obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules;
            BaseDebtFundIncreaseAdd.CalculationRulesNode _CalculationRulesNode_Item = new BaseDebtFundIncreaseAdd.CalculationRulesNode();
            _CalculationRulesNode_Item.CalculationRuleTypeID = input30.SelectedKeyValueItem.Key;
            _CalculationRulesNode_Item.FromDate = Helper.ToDateTime(input29.Text);
            _CalculationRulesNode_Item.ToDate = "";
            // For rule 13, input35 is a date input, so no table id is taken from it. With no table
            // chosen (key 0), the id is also empty.
            _CalculationRulesNode_Item.InterestTableID = input30.SelectedKeyValueItem.Key == 13 || input35.SelectedKeyValueItem.Key == 0 ? string.Empty : input35.SelectedKeyValueItem.Key.ToString();
            // Under rule 13, input34 is not sent, and input43 goes to PercentageIncrease instead
            // of VariablePercent.
            _CalculationRulesNode_Item.InterestRate = input30.SelectedKeyValueItem.Key != 13 && !string.IsNullOrEmpty(input34.Text) ? input34.Text : string.Empty;
            _CalculationRulesNode_Item.VariablePercent = input30.SelectedKeyValueItem.Key != 13 && !string.IsNullOrEmpty(input43.Text) ? input43.Text : string.Empty;
            // input31 holds an index list for rules 8 and 9 and a currency list for rule 10, so
            // its key goes to IndexTableID or CurrencyTableID, never both. For example, rule 10
            // with input31 key 3 gives CurrencyTableID "3" and IndexTableID "".
            _CalculationRulesNode_Item.IndexTableID = input30.SelectedKeyValueItem.Key == 10 
                || input31.SelectedKeyValueItem.Key == 0 ? string.Empty : input31.SelectedKeyValueItem.Key.ToString();
            _CalculationRulesNode_Item.LinkagePercent = !string.IsNullOrEmpty(input32.Text) ? input32.Text : string.Empty;
            _CalculationRulesNode_Item.IsQuarterlyJoinableInterest = "";
            // input36 is cleared on each change to a panel-showing rule and prefilled "12" for
            // rules 7, 8 and 10. Whatever it holds is sent even when it is hidden.
            _CalculationRulesNode_Item.MonthNumberJoinableInterest = !string.IsNullOrEmpty(input36.Text) ? input36.Text : string.Empty;
            _CalculationRulesNode_Item.CurrencyTableID = (input30.SelectedKeyValueItem.Key == 10 && input31.SelectedKeyValueItem.Key != 0)
                ? input31.SelectedKeyValueItem.Key.ToString() : string.Empty;
            _CalculationRulesNode_Item.PercentageIncrease = input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input43.Text) ? input43.Text : string.Empty;
            // Under rule 13, input35's text is the increase date and is converted with
            // Helper.ToDateTime.
            _CalculationRulesNode_Item.IncreaseDate = input30.SelectedKeyValueItem.Key == 13 && !string.IsNullOrEmpty(input35.Text) ? Helper.ToDateTime(input35.Text) : string.Empty;
            _CalculationRulesNode_Item.WeeklyInterestRateFirstWeek = ""; 
            _CalculationRulesNode_Item.WeeklyInterestRateAfterFirstWeek = ""; 
            _CalculationRulesNode.Add(_CalculationRulesNode_Item);
            #endregion 

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
            // Copied from the applicant already on obj, so
            // obj.Message.MotionData.Applicants.Applicant.CaseParty must be filled before this
            // call.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type ="DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39;
            retVal.Add(Helper.Serialze(obj));
            return retVal;
        }
        /// <summary>
        /// Keys 2, 3, 4, 5 and 12 hide panel1. Any other key shows it, hides the optional fields
        /// again and rebuilds input35 as the interest-table dropdown, undoing rule 13's date input.
        /// It then resets the captions and input36 before the switch reveals what the rule needs.
        /// input35 and input43 are never hidden here, so a key with no case shows only those two.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input30.SelectedKeyValueItem.Key == 3 || input30.SelectedKeyValueItem.Key == 4 ||
                input30.SelectedKeyValueItem.Key == 5 || input30.SelectedKeyValueItem.Key == 2 || input30.SelectedKeyValueItem.Key == 12)
                panel1.Visible = false;
            else
            {
                panel1.Visible = true;
                input34.Visible = false;
                input36.Visible = false;
                input31.Visible = false;
                input32.Visible = false;
                input35.InputType = Input.InputTypes.DropDownList;
                input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                input35.Caption = "או טבלה";
                input43.Caption = "אחוז משמנה";
                // Restores the designer caption after rule 10 replaced it with a currency caption.
                input31.Caption = input31DefaultCaption;
                input36.Text = string.Empty;
                // Refilling input31 for each rule lets the same control serve as the index or the
                // currency choice.
                switch (input30.SelectedKeyValueItem.Key)
                {
                    case 6:
                        input34.Visible = true; break;
                    case 7:
                        input36.Visible = true; input36.Text = "12"; break;
                    case 8:
                        input34.Visible = true; input36.Visible = true; input36.Text = "12"; input31.Visible = true; input32.Visible = true;
                        // input31 is filled with the index list for rules 8 and 9 and the currency
                        // list for rule 10.
                        input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType); break;
                    case 9:
                        input34.Visible = true; input31.Visible = true; input32.Visible = true;
                        input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType); break;
                    case 10:
                        input34.Visible = true; input36.Visible = true; input36.Text = "12"; input31.Visible = true;
                        input31.FillKeyValueItems(SysTable.FinancialAssetCurrencyType.financialAssetCurrencyType);
                        input31.Caption = "צמוד למטבע"; input32.Visible = true; break;
                    // Rule 13 reuses input35 as a date and input43 as an increase percentage,
                    // matching what GetXmlDebtBaseIncreaseApp reads for this rule.
                    case 13:
                        input35.InputType = Input.InputTypes.Date;
                        input35.Caption = "תאריך הוספה";
                        input43.Caption = "תוספת באחוזים";
                        break;
                }
            }
        }
        /// <summary>
        /// Key 2 empties and hides the bank, branch and account fields, so stale values are not
        /// serialized. Key 1 shows them again, and any other key leaves them unchanged.
        /// </summary>
        private void input26_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input26.SelectedKeyValueItem.Key == 2)
            {
                input33.Text = string.Empty;
                input22.Text = string.Empty;
                input37.Text = string.Empty;
                input33.Visible = false;
                input22.Visible = false;
                input37.Visible = false;
            }
            if (input26.SelectedKeyValueItem.Key == 1)
            {
                input33.Visible = true;
                input22.Visible = true;
                input37.Visible = true;
            }
        }
        /// <summary>
        /// Shows input26 and the three bank fields whatever input26's current key is, so they
        /// reappear even if key 2 had hidden them.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                input22.Visible = true;
                input26.Visible = true;
                input33.Visible = true;
                input37.Visible = true;
            }

        }
        /// <summary>
        /// Hides input26 and the bank fields without clearing their text. Validation skips them
        /// while radioButton1 is unchecked, but GetXmlDebtBaseIncreaseApp still copies their
        /// contents.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                input22.Visible = false;
                input26.Visible = false;
                input33.Visible = false;
                input37.Visible = false;
            }
        }
    }
}
