/*
 * Gathers the fields of a debt fund increase motion and turns them into PDF models and a
 * serialized XML message. InitializeLists switches the designer's text boxes to date and combo
 * inputs and fills their lists. Choosing a calculation rule in input30 either hides panel1 and
 * clears its interest and index fields, or shows it with the index list filled. ValidateDebtFund
 * splits on the same rule keys (2, 3, 4, 5, 12) to decide which fields to check. The PDF builders
 * and GetXmlDebtBaseIncreaseApp then read the same inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data.SysTable;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public partial class MotionDebtFundIncrease5 : UserControl
    {
        public MotionDebtFundIncrease5()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call after construction and before validation or export: the designer creates every
        /// input as a TextBox, and the combo lists that SelectedKeyValueItem reads are filled only
        /// here.
        /// </summary>
        public void InitializeLists()
        {
            HelperUIMotion hlp = new HelperUIMotion();
            input26.InputType = Input.InputTypes.DateTime;
            input30.InputType = Input.InputTypes.ComboBox;
            // Key 11 is left out of the rule list, so it cannot be selected here.
            input30.FillKeyValueItems(FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
            // Starts on rule 12, which ValidateDebtFund and input30_EventListChange treat as
            // needing no interest or index fields.
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");
            input35.InputType = Input.InputTypes.ComboBox;
            input35.FillKeyValueItems(hlp.GetDictionaryFinancialInterestType());
            input1.InputType = Input.InputTypes.ComboBox;
            input1.FillKeyValueItems(ProgressiveInterest.progressiveInterest);
            // Key 0 means no progressive table; GetXmlDebtBaseIncreaseApp writes an empty table
            // number for it.
            input1.Text = "ללא טבלת מדרוג";
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");

        }
        #region Pdf

        /// <summary>
        /// 101 - איחוד תיקים וסטטוסים
        /// P220 - בקשה לאיחוד תיקים
        ///     Predicate = genaral
        /// </summary>
        /// <param name="AttorneyPowerName"></param>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Convert.ToDateTime throws on text it cannot parse, so input26 must hold a valid
            // date, as ValidateDebtFund checks, before this runs.
            return new P220()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 = { IsLinkNumberDebtorCase = true, 
                              LinkNumberDebtorCase =
                                  {
                                      Sum = input28.Text,
                                        TypeDebtFund  = "קרן הוצאות בית משפט" ,
                                      RightToday=Convert.ToDateTime( input26.Text).ToString("dd/MM/yyyy")
                                  }
                },
                Arguments =
                {
                    Arguments = input4.Text,
                    Signature = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Builds the same motion as a P502. It also adds direct debit details when the attorney's
        /// bank data is complete.
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower )
        {
            var p502 = new P502()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true,
                    Sum= input28.Text,
                    TypeDebtFund  = "קרן הוצאות בית משפט" ,
                    RightToday=Convert.ToDateTime( input26.Text).ToString("dd/MM/yyyy")
                },
                Arguments =
                {
                    Arguments = input4.Text,
    FullName =  attorneyPower.AttorneyPower.Name,
                    DateCreated =DateTime.Now.ToString("dd/MM/yyyy")
                }
            };
            // Direct debit is turned on only when bank id and branch both come out of Helper.nzInt
            // above zero and the account number has at least two characters; otherwise the bank
            // fields are not set.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                p502.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                p502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                p502.IsDirectDebitAuthorization = true;
            }
            return p502;
        }

        #endregion

        #region XML
        /// <summary>
        /// Writes the motion into obj.Message in place, replacing any earlier DebtFundIncreaseAdd,
        /// then serializes the whole object. Returns a list holding that one string.
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            var lstData = new List<string>();
            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 5;//5 -קרן הוצאות בית משפט
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundOriginalSum = input28.Text;
            // An empty redemption date is sent as an empty string rather than passed to
            // Helper.ToDateTime.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.RedemptionDate = string.IsNullOrEmpty(input2.Text) ? string.Empty : Helper.ToDateTime(input2.Text);
            // Interest flag is "0" only for rule 12; every other rule, for example key 7, gives
            // "1".
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = input30.SelectedKeyValueItem.Key != 12 ? "1" : "0";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FromDate = Helper.ToDateTime(input26.Text);
            // Key 0 becomes an empty string, so a motion with no progressive table omits the
            // number.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input1.SelectedKeyValueItem.Key != 0 ? input1.SelectedKeyValueItem.Key.ToString() : "";
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules = new List<BaseDebtFundIncreaseAdd.CalculationRulesNode>();
            // Exactly one calculation rule node is sent. Fields the form does not collect are set
            // to empty strings.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(
                new BaseDebtFundIncreaseAdd.CalculationRulesNode()
                {
                    CalculationRuleTypeID =
                        input30.SelectedKeyValueItem
                            .Key,
                    InterestRate =
                        input34.Text != string.Empty
                            ? input34.Text
                            : "",
                    InterestTableID =
                        input35.SelectedKeyValueItem.Key == 0
                            ? "" : input35.SelectedKeyValueItem.Key.ToString(),
                    MonthNumberJoinableInterest = input36.Text,
                    IndexTableID =
                        input31.SelectedKeyValueItem.Key == 0
                            ? ""
                            : input31.SelectedKeyValueItem.Key
                                .ToString(),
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
            #region צד

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
            // Reads the applicant's CaseParty, so obj.Message.MotionData.Applicants must already
            // be filled before this call.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber =
                obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber;
            #endregion

            obj.Message.MotionData.Explanation = input4.Text;
            // Type and motion type id are set before Serialze so that they appear in the
            // serialized text.
            obj.Message.Type = "DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39;
            lstData.Add(Helper.Serialze(obj));
            return lstData;
        }

        #endregion

        #region Validation 
        /// <summary>
        /// Returns an empty string when every field passes. Otherwise it returns one line per
        /// failed field, each ending in "\n", and paints that field red; fields that pass are reset
        /// to ControlText so that an earlier red mark clears.
        /// </summary>
        public string ValidateDebtFund()
        {
            var sResult = string.Empty;
            if (!Helper.validDouble(input28.Text))
            {
                // Each message is built from ErrorMessage lookups by key: a field name, then a
                // message, then an alternative message joined with " או ".
                sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                input28.ForeColor = Color.Red;
            }
            else input28.ForeColor = SystemColors.ControlText;
            if (!Helper.validDateTime(input26.Text))
            {
                sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                input26.ForeColor = Color.Red;
            }
            else input26.ForeColor = SystemColors.ControlText;
            // Key 0 means no rule was chosen.
            if (input30.SelectedKeyValueItem.Key == 0)
            {
                sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                input30.ForeColor = Color.Red;
            }
            else
            {
                // Rules other than 2, 3, 4, 5 and 12 are the ones that show panel1, so only for
                // them are the index, interest and month fields checked.
                if (input30.SelectedKeyValueItem.Key != 3
                    && input30.SelectedKeyValueItem.Key != 4
                    && input30.SelectedKeyValueItem.Key != 5
                    && input30.SelectedKeyValueItem.Key != 2
                    && input30.SelectedKeyValueItem.Key != 12)
                {
                    input30.ForeColor = SystemColors.ControlText;

                    if (input31.SelectedKeyValueItem.Key == 0)
                    {
                        sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                        input31.ForeColor = Color.Red;
                    }
                    else input31.ForeColor = SystemColors.ControlText;

                    // Either an interest table or an integer rate is enough. The error is raised
                    // only when the table key is 0 and input34 is not a valid int.
                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text))
                    {
                        sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                        input34.ForeColor = Color.Red;
                    }
                    else input34.ForeColor = SystemColors.ControlText;

                    // The month count is checked only for rules 7, 8 and 10, the same rules for
                    // which input30_EventListChange shows input36.
                    if (input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10)
                        if (!Helper.validIntTwoDigits(input36.Text))
                        {
                            sResult += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                            input36.ForeColor = Color.Red;
                        }
                        else input36.ForeColor = SystemColors.ControlText;
                    else input36.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    // For rules that hide panel1, the panel fields are reset to the normal color
                    // so that no red mark from an earlier rule stays.
                    input30.ForeColor = SystemColors.ControlText;
                    input36.ForeColor = SystemColors.ControlText;
                    input34.ForeColor = SystemColors.ControlText;
                    input31.ForeColor = SystemColors.ControlText;
                }
            }
            return sResult;
        }


        #endregion

        /// <summary>
        /// Runs when input30's list selection changes. It keeps panel1 and its fields in step with
        /// the chosen rule.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input30.SelectedKeyValueItem.Key == 3
                   || input30.SelectedKeyValueItem.Key == 4
                   || input30.SelectedKeyValueItem.Key == 5
                   || input30.SelectedKeyValueItem.Key == 2
                   || input30.SelectedKeyValueItem.Key == 12)
            {
                // Clearing the hidden fields keeps stale values out of the XML rule node, which
                // reads input34 and input36 whatever the rule.
                input34.Text = null;
                input35.Text = null;
                input36.Text = null;
                input31.Text = null;
                panel1.Visible = false;
            }
            else
            {
                panel1.Visible = true;

                #region צמוד למדד
                // The index combo is set up here and not in InitializeLists, so it is refilled
                // each time a rule that shows panel1 is chosen.
                input31.InputType = Input.InputTypes.ComboBox;
                input31.FillKeyValueItems(FinancialIndexType.financialIndexType);
                #endregion

                #region או טבלה
                // input36 is hidden and blanked first, then shown again only for rules 7, 8 and
                // 10.
                input36.Text = "";
                input36.Visible = false;
                if (input30.SelectedKeyValueItem.Key == 7 ||
                    input30.SelectedKeyValueItem.Key == 8 ||
                    input30.SelectedKeyValueItem.Key == 10)
                {
                    // Defaults the month count to "12", which fits the two-digit check in
                    // ValidateDebtFund.
                    input36.Text = "12";
                    input36.Visible = true;
                }

                #endregion


            }
        }
    }
}
