/*
 * Collects the data for a debt-fund increase: a start date, a sum, a calculation rule and, for
 * some rules, interest, index or currency and month-count details. InitializeLists must run after
 * construction to turn the designer's plain text inputs into date and list inputs and fill their
 * choices. Changing the rule in input30 fires input30_EventListChange, which shows or hides
 * panel1's rule-specific inputs and relabels some of them. ValidateDebtFund checks the same
 * rule-dependent fields and returns error text. The PDF and XML builders then read the inputs into
 * P220, P502 and BaseOpenMotion models.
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
    public partial class MotionDebtFundIncrease13 : UserControl
    {
        /// <summary>
        /// Holds input31's designer caption so the list-change handler can restore it after rule 10
        /// replaces it with a currency caption.
        /// </summary>
        private string input31Caption;

        public MotionDebtFundIncrease13()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because input31 is created there.
            input31Caption = input31.Caption;
        }

        /// <summary>
        /// The designer creates every input as plain text. This switches the date and list fields
        /// to their real types, fills their items and preselects defaults. Until it runs, input30
        /// and input1 have no list items to choose from.
        /// </summary>
        public void InitializeLists()
        {
            HelperUIMotion helperMotion = new HelperUIMotion(); 
            input29.InputType = Input.InputTypes.Date;
            input30.InputType = Input.InputTypes.List;
            // Rule keys 1, 2, 4 and 11 are filtered out, so the list never offers them.
            input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 1 && m.Key != 2 && m.Key != 4 && m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
            // The shown text and the selected pair are both set so that rule 12 is the starting
            // choice. For rule 12 the change handler keeps panel1 hidden, and ValidateDebtFund
            // skips the rule-specific checks.
            input30.Text = "חוק פסיקת ריבית - משפטית"; //Default Value General Motion
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
            input35.InputType = Input.InputTypes.List;
            input35.FillKeyValueItems(helperMotion.GetDictionaryFinancialInterestType());
            input1.InputType = Input.InputTypes.List;
            input1.FillKeyValueItems(SysTable.ProgressiveInterest.progressiveInterest);
            // Key 0 means no progressive table, and GetXmlDebtBaseIncreaseApp sends an empty table
            // number for it.
            input1.Text = "ללא טבלת מדרוג"; //Default Value General Motion
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");
        }

        /// <summary>
        /// Builds a P220 PDF model from the shared header, asker and predicate, plus the sum, date
        /// and free-text arguments, signed with the given name. The fund type is a fixed string,
        /// not the rule chosen in input30. Convert.ToDateTime throws if input29 does not hold a
        /// date, so this assumes the date check in ValidateDebtFund has passed.
        /// </summary>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            var p220 = new P220
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true,
                    LinkNumberDebtorCase =
                        {
                            Sum = input28.Text,
                            TypeDebtFund = "קרן אגרה והוצאות מסלול מזונות",
                            RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy")
                        }
                },

                Arguments =
                {
                    Arguments = input4.Text,
                    Signature = AttorneyPowerName
                }
            };
            return p220;
        }

        /// <summary>
        /// Holds the same sum, date and arguments as the P220 builder, shaped as a P502. It adds
        /// the signer name, today's date and, when present, bank details from the attorney power
        /// record.
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            var _P502 = new P502();
            _P502.Header = baseModel.Header;
            _P502.Asker = baseModel.Asker;
            _P502.Predicate = baseModel.Predicate;

            _P502.Motion101.IsLinkNumberDebtorCase = true;
            _P502.Motion101.Sum = input28.Text;
            _P502.Motion101.TypeDebtFund = "קרן אגרה והוצאות מסלול מזונות";
            _P502.Motion101.RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy");
            //Bank Info
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                // Reached only when the bank id and branch id are both positive after nzInt and
                // the account number has at least two characters. Otherwise
                // IsDirectDebitAuthorization keeps the P502's own default.
                _P502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                _P502.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                _P502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                _P502.IsDirectDebitAuthorization = true;
            }
            //Memo
            _P502.Arguments.Arguments = input4.Text;
            _P502.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The creation date is the local clock at build time, in day/month/year form, not any
            // date entered on the page.
            _P502.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return _P502;
        }

        /// <summary>
        /// Returns every problem found as one newline-separated string, which is empty when all
        /// checks pass. Each checked field is painted red when bad or reset to ControlText when
        /// good, so a second call after a correction clears the colour. Example: a sum of "abc"
        /// with a valid date gives one line, for field name 12, and turns input28 red.
        /// </summary>
        public string ValidateDebtFund()
        {
            var error = string.Empty;
            if (!Helper.validDouble(input28.Text))
            {
                error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                input28.ForeColor = Color.Red;
            }
            else
            {
                input28.ForeColor = SystemColors.ControlText;
            }
            if (!Helper.validDateTime(input29.Text))
            {
                error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                input29.ForeColor = Color.Red;
            }
            else
            {
                input29.ForeColor = SystemColors.ControlText;
            }

            // The rule-specific checks run only for a rule key outside 0, 2, 3, 4, 5 and 12. These
            // are the handler's panel-hiding keys plus 0. For the excluded keys only the sum and
            // the date are checked.
            if (input30.SelectedKeyValueItem.Key != 0)
            {
                if (input30.SelectedKeyValueItem.Key != 3)
                {
                    if (input30.SelectedKeyValueItem.Key != 4)
                    {
                        if (input30.SelectedKeyValueItem.Key != 5)
                        {
                            if (input30.SelectedKeyValueItem.Key != 2)
                            {
                                if (input30.SelectedKeyValueItem.Key != 12)
                                {

                                    // An index or currency choice is required only for rules 8, 9
                                    // and 10, the rules whose panel shows input31.
                                    if (input31.SelectedKeyValueItem.Key == 0 && (input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                                        input31.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input31.ForeColor = SystemColors.ControlText;
                                    }

                                    // For rules 6, 8, 9 and 10, either an interest table in
                                    // input35 or an integer rate in input34 must be given. When
                                    // both are missing, input35 is marked red.
                                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text) && (input30.SelectedKeyValueItem.Key == 6 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                                        input35.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input35.ForeColor = SystemColors.ControlText;
                                    }

                                    // Rules 7, 8 and 10 need the month count in input36, which the
                                    // change handler prefills with "12" for those same rules.
                                    if ((input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10) && !Helper.validIntTwoDigits(input36.Text))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                                        input36.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input36.ForeColor = SystemColors.ControlText;
                                    }

                                    // The linkage percent in input32 must be an integer for rules
                                    // 8, 9 and 10, the rules where it is shown.
                                    if (!Helper.validInt(input32.Text) && (input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 9 || input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 30).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                                        input32.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input32.ForeColor = SystemColors.ControlText;
                                    }
                                    // Whenever an interest table is chosen, an integer rate in
                                    // input34 is also required, whatever the rule.
                                    if (input35.SelectedKeyValueItem.Key != 0 && !Helper.validInt(input34.Text))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                                        input34.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input34.ForeColor = SystemColors.ControlText;
                                    }
                                    // input43 must be non-empty for every rule that reaches this
                                    // block. That includes 13, where the field holds the added
                                    // percentage.
                                    if (string.IsNullOrEmpty(input43.Text))
                                    {
                                        error = error + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 31).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + "\n";
                                        input43.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        input43.ForeColor = SystemColors.ControlText;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Fills obj.Message in place with a debt-fund addition holding one calculation rule built
        /// from the page, and sets the message type and motion type. It returns a one-item list
        /// with obj serialized by Helper.Serialze. Any DebtFundIncreaseAdd already on obj is
        /// replaced.
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            var innerXmlMotion = new List<string>();

            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 13; //1 = קרן אגרה והוצאות; 10 = פיגורים שטרי גירושין; 11 = אגרה והוצאות מסלול ילדים;12 = אגרה והוצאות מסלול מזונות; 13 = אחר
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundOriginalSum = input28.Text;
            // The repayment date is optional: an empty input2 gives an empty string, otherwise the
            // text from Helper.ToDateTime.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.RedemptionDate = string.IsNullOrEmpty(input2.Text) ? string.Empty : Helper.ToDateTime(input2.Text);
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = "1";

            #region ריבית מגיע החל מ
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FromDate = Helper.ToDateTime(input29.Text);
            // Key 0 in input1 means no progressive table, so an empty string is sent instead of
            // "0".
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input1.SelectedKeyValueItem.Key != 0 ? input1.SelectedKeyValueItem.Key.ToString() : "";// COMBOBOX 11.		טבלת מדרוג
            #endregion ריבית מגיע החל מ

            #region כלל חישוב ריבית
            // Rule 13 changes how the inputs are read. input35 becomes a date sent as
            // IncreaseDate, and input43 goes to PercentageIncrease, while InterestTableID,
            // InterestRate and VariablePercent stay empty. For rule 10, input31's key goes to
            // CurrencyTableID and IndexTableID is empty. For other rules, a chosen input31 key
            // goes to IndexTableID. Example: rule 10 with currency key 2 gives CurrencyTableID "2"
            // and IndexTableID "". A key of 0 in input31 or input35 means nothing was chosen and
            // sends an empty id.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode
            {
                CalculationRuleTypeID = input30.SelectedKeyValueItem.Key,
                IsBillingPeriod = "1",
                FromDate = Helper.ToDateTime(input29.Text),
                ToDate = "",
                InterestTableID = (input30.SelectedKeyValueItem.Key == 13) || (input35.SelectedKeyValueItem.Key == 0) ? string.Empty : input35.SelectedKeyValueItem.Key.ToString(),   
                InterestRate = (input30.SelectedKeyValueItem.Key != 13 ? string.IsNullOrEmpty(input34.Text) ? string.Empty : input34.Text : string.Empty),
                VariablePercent = (input30.SelectedKeyValueItem.Key != 13 ? string.IsNullOrEmpty(input43.Text) ? string.Empty : input43.Text : string.Empty),
                IndexTableID = (input30.SelectedKeyValueItem.Key == 10) || (input31.SelectedKeyValueItem.Key == 0) ? string.Empty : input31.SelectedKeyValueItem.Key.ToString(),// COMBOBOX תאריך מפתח מדד / תאריך עדכון מדד "   
                LinkagePercent = string.IsNullOrEmpty(input32.Text) ? string.Empty : input32.Text,
                IsQuarterlyJoinableInterest = "",
                MonthNumberJoinableInterest = string.IsNullOrEmpty(input36.Text) ? string.Empty : input36.Text,
                CurrencyTableID = (input30.SelectedKeyValueItem.Key != 10) || (input31.SelectedKeyValueItem.Key == 0) ? string.Empty : input31.SelectedKeyValueItem.Key.ToString(), // COMBOBOX תאריך מפתח מדד / תאריך עדכון מטח
                PercentageIncrease = (input30.SelectedKeyValueItem.Key == 13 ? string.IsNullOrEmpty(input43.Text) ? string.Empty : input43.Text : string.Empty),
                IncreaseDate = (input30.SelectedKeyValueItem.Key == 13 ? string.IsNullOrEmpty(input35.Text) ? string.Empty : Helper.ToDateTime(input35.Text) : string.Empty),
                WeeklyInterestRateFirstWeek = "",
                WeeklyInterestRateAfterFirstWeek = "",
            });
            #endregion כלל חישוב ריבית

            // The debtor ordinal number is copied from the applicant already on obj, so
            // MotionData.Applicants must be filled before this call.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber;
            obj.Message.MotionData.Explanation = input4.Text; // טקסט חופשי

            obj.Message.Type = "DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39;

            // Serialization comes last so that Type and MotionTypeID, set just above, appear in
            // the output.
            innerXmlMotion.Add(Helper.Serialze(obj));

            return innerXmlMotion;
        }

        /// <summary>
        /// Rebuilds the visible rule-specific fields whenever input30's selection changes.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            // Rules 2, 3, 4, 5 and 12 hide panel1 entirely. Every other key, including 0, shows
            // it.
            if (input30.SelectedKeyValueItem.Key != 3)
            {
                if (input30.SelectedKeyValueItem.Key != 4)
                {
                    if (input30.SelectedKeyValueItem.Key != 5)
                    {
                        if (input30.SelectedKeyValueItem.Key != 2)
                        {
                            if (input30.SelectedKeyValueItem.Key != 12)
                            {
                                // Optional fields are hidden first, and input35, the captions and
                                // input36 are reset. This is needed because the previous rule may
                                // have left fields visible, input35 as a date input (rule 13) or
                                // input31 relabelled (rule 10). The switch then turns on only what
                                // the new rule needs. Hidden fields other than input36 keep
                                // whatever text they held.
                                panel1.Visible = true;
                                input34.Visible = false;
                                input36.Visible = false;
                                input31.Visible = false;
                                input32.Visible = false;
                                input35.InputType = Input.InputTypes.List;
                                input35.FillKeyValueItems(new HelperUIMotion().GetDictionaryFinancialInterestType());
                                input35.Caption = "או טבלה";
                                input43.Caption = "אחוז משמנה";
                                input31.Caption = input31Caption;
                                input36.Text = string.Empty;
                                // Keys without a case, such as 0, leave only input35 and input43
                                // showing, since the designer makes those two visible inside the
                                // panel.
                                switch (input30.SelectedKeyValueItem.Key)
                                {
                                    case 6: input34.Visible = true;
                                        break;
                                    case 7: input36.Visible = true;
                                        input36.Text = "12";
                                        break;
                                    case 8: input34.Visible = true;
                                        input36.Visible = true;
                                        input36.Text = "12";
                                        input31.Visible = true;
                                        input32.Visible = true;
                                        // Rules 8 and 9 fill input31 with index types. Rule 10
                                        // fills it with currency types and relabels it. The list
                                        // is refilled on every change.
                                        input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
                                        break;
                                    case 9: input34.Visible = true;
                                        input31.Visible = true;
                                        input32.Visible = true;
                                        input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);
                                        break;
                                    case 10: input34.Visible = true;
                                        input36.Visible = true;
                                        input36.Text = "12";
                                        input31.Visible = true;
                                        input31.FillKeyValueItems(SysTable.FinancialAssetCurrencyType.financialAssetCurrencyType);
                                        input31.Caption = "צמוד למטבע";
                                        input32.Visible = true;
                                        break;
                                    // Rule 13 reuses input35 as a date and input43 as a
                                    // percentage. GetXmlDebtBaseIncreaseApp maps these to
                                    // IncreaseDate and PercentageIncrease.
                                    case 13:
                                        input35.InputType = Input.InputTypes.Date;
                                        input35.Caption = "תאריך הוספה";
                                        input43.Caption = "תוספת באחוזים";
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Each of these else branches hides the panel for one excluded
                                // key. Inputs inside it keep their values and are not checked by
                                // ValidateDebtFund for these keys.
                                panel1.Visible = false;
                            }
                        }
                        else
                        {
                            panel1.Visible = false;
                        }
                    }
                    else
                    {
                        panel1.Visible = false;
                    }
                }
                else
                {
                    panel1.Visible = false;
                }
            }
            else
            {
                panel1.Visible = false;
            }
        }
    }
}
