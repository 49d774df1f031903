/*
 * Collects a court-fee debt-fund increase entered on this control and turns it into motion
 * payloads: a P220 model, a P502 model, or a serialized XML message. InitializeLists must run
 * after construction, because it switches the date and list fields to their real input types and
 * fills their item lists. The calculation-rule list's change handler shows or hides the interest
 * panel (input34, input35, input36, input31) depending on the selected rule key, and
 * ValidateDebtFund checks the same rule keys. All three builders read the same inputs' Text and
 * SelectedKeyValueItem, so validation should pass before any of them is called.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public partial class MotionDebtFundIncrease6 : UserControl
    {
        /// <summary>
        /// Builds only the designer layout; every list input stays empty and typed as text until
        /// InitializeLists runs.
        /// </summary>
        public MotionDebtFundIncrease6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the input types and fills the three lists. The default rule is
        /// ConstantInterestLegal, one of the keys for which the change handler keeps panel1 hidden,
        /// which matches the designer's hidden panel.
        /// </summary>
        public void InitializeLists()
        {
            // Local helper, used only to get the interest-type dictionary for input35.
            HelperUIMotion HelperUIMotion = new HelperUIMotion();
            //set types
            input26.InputType = Input.InputTypes.IsDate;
            // The rule list is filled with every entry of the rule dictionary except key 11.
            input30.InputType = Input.InputTypes.IsList;

            //fill properities lists                               
            input30.FillKeyValueItems(FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
            // Text and SelectedKeyValueItem are both set so the displayed text and the key agree;
            // the builders and the validator read only the key.
            input30.Text = "חוק פסיקת ריבית - משפטית";
            input30.SelectedKeyValueItem = new KeyValuePair<int, string>((int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal, "חוק פסיקת ריבית - משפטית");

            // In input35 a key of 0 is treated as no table: GetXmlDebtBaseIncreaseApp writes an
            // empty InterestTableID for it, and validation then demands an interest rate.
            input35.InputType = Input.InputTypes.IsList;
            input35.FillKeyValueItems(HelperUIMotion.GetDictionaryFinancialInterestType());

            input1.InputType = Input.InputTypes.IsList;
            input1.FillKeyValueItems(ProgressiveInterest.progressiveInterest);
            // Key 0 is the no-table choice; GetXmlDebtBaseIncreaseApp sends an empty
            // ProgressiveInterestTableNumber for it.
            input1.Text = "ללא טבלת מדרוג";
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");
        }

        /// <summary>
        /// Copies header, asker and predicate from baseModel and adds the sum, the date and the
        /// explanation text, signed with AttorneyPowerName. Convert.ToDateTime parses input26 with
        /// the current culture and throws FormatException on text it can't parse. A date parsed as
        /// 5 March 2020 is written as "05/03/2020".
        /// </summary>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Motion101, LinkNumberDebtorCase and Arguments are filled through nested initializers
            // without new, so P220 must already hold instances of them, or the assignment throws
            // NullReferenceException.
            P220 p220 = new P220()
            {
                Header = baseModel.Header
                ,
                Asker = baseModel.Asker
                ,
                Predicate = baseModel.Predicate
                ,
                IsMotion101 = true
                ,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true //ישנו קשר בין תיק חייב לפרטי קרן החייב
                    ,
                    LinkNumberDebtorCase =
                    {
                        Sum = input28.Text
                        ,
                        TypeDebtFund = "קרן שכ\"ט בית משפט"
                        ,
                        RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy")
                    }
                }
                ,
                Arguments =
                {
                    Arguments = input4.Text
                    ,
                    Signature = AttorneyPowerName
                }
            };
            return p220;
        }
        /// <summary>
        /// Same sum and date as the P220 builder, but the debtor-case fields sit directly on
        /// Motion101. It also adds bank details from the attorney power, and arguments carrying the
        /// attorney's full name and today's date.
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            P502 p502 = new P502()
            {
                Header = baseModel.Header
                ,
                Asker = baseModel.Asker
                ,
                Predicate = baseModel.Predicate
                ,
                IsMotion101 = true
                ,
                Motion101 =
                {
                    IsLinkNumberDebtorCase = true //ישנו קשר בין תיק חייב לפרטי קרן החייב
                    ,
                    Sum = input28.Text
                        ,
                    TypeDebtFund = "קרן שכ\"ט בית משפט"
                    ,
                    RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy")

                },
            };

            #region Attorney Power
            // Bank details are copied only when the bank id and branch id, read through
            // Helper.nzInt, are both positive and the account number is longer than one character.
            // For example, a bank id of 12 with a branch id of 0 leaves the bank fields unset.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 &&
                Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 &&
                attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                p502.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                p502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                // The direct-debit flag is set only together with the bank details.
                p502.IsDirectDebitAuthorization = true;
            }
            #endregion

            #region Arguments

            p502.Arguments.Arguments = input4.Text;
            p502.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The creation date is the local clock's current date, formatted dd/MM/yyyy.
            p502.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            #endregion

            return p502;
        }
        /// <summary>
        /// Replaces any existing DebtFundIncreaseAdd on obj and fills one funds-case node plus one
        /// calculation rule from the inputs. It then sets the message type and motion type, and
        /// serializes the whole of obj into a list with a single entry. obj is changed in place.
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            List<string> xml = new List<string>();

            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();

            //ברירת מחדל תמיד 0
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            // The fund type id is fixed at 6, and the link id below is fixed at 1.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 6;

            //קשר לתיק מס'
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;
            //קרן מקומית             
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundOriginalSum = input28.Text;
            // IsInterest is "0" only for the legal constant-interest rule and "1" for every other
            // rule key.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = input30.SelectedKeyValueItem.Key == (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal ? "0" : "1";
            //תאריך מועד פירעון
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.RedemptionDate = (string.IsNullOrEmpty(input2.Text)) ? string.Empty : Helper.ToDateTime(input2.Text);
            //מתאריך
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FromDate = Helper.ToDateTime(input26.Text);            
            //טבלת מדרוג לריבית חוקית
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = (input1.SelectedKeyValueItem.Key != 0) ? input1.SelectedKeyValueItem.Key.ToString() : "";
            //כלל חישוב
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules = new List<BaseDebtFundIncreaseAdd.CalculationRulesNode>();
            // Exactly one rule node is added. The fields this control does not collect are sent as
            // empty strings, and a table key of 0 becomes an empty id.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode()
            {
                CalculationRuleTypeID = input30.SelectedKeyValueItem.Key
                     ,
                InterestRate = ((input34.Text != string.Empty) ? input34.Text : "")
                     ,
                InterestTableID = (input35.SelectedKeyValueItem.Key == 0) ? "" : input35.SelectedKeyValueItem.Key.ToString()
                     ,
                MonthNumberJoinableInterest = input36.Text
                     ,
                IndexTableID = (input31.SelectedKeyValueItem.Key == 0) ? "" : input31.SelectedKeyValueItem.Key.ToString()
                     ,
                FromDate = Helper.ToDateTime(input26.Text)
                     ,
                CurrencyTableID = ""
                     ,
                IncreaseDate = ""
                     ,
                IsQuarterlyJoinableInterest = ""
                     ,
                LinkagePercent = ""
                     ,
                PercentageIncrease = ""
                     ,
                ToDate = ""
                     ,
                VariablePercent = ""
                     ,
                WeeklyInterestRateAfterFirstWeek = ""
                     ,
                WeeklyInterestRateFirstWeek = ""
            });

            // Reads the case ordinal number from obj's applicant, so
            // obj.Message.MotionData.Applicants must already be filled before this method is
            // called.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new
                     BaseDebtFundIncreaseAdd.CaseDebtorsNode()
            {
                CaseOrdinalNumber =
                            obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber
            };

            //עמוד הסבר            
            obj.Message.MotionData.Explanation = input4.Text;


            // The message type and motion type id are assigned before Helper.Serialze runs, so
            // both are part of the serialized text.
            obj.Message.Type = "DebtBaseIncreaseApp";
            //סוג בקשה הגדלת קרן שכ"ט בית משפט
            obj.Message.MotionData.MotionTypeID = 39;

            xml.Add(Helper.Serialze(obj));

            return xml;
        }

        /// <summary>
        /// Each failed check appends one newline-ended line, built from ErrorMessage entries looked
        /// up by key, and turns that field red. A passed check resets the field's color to
        /// ControlText. An empty result means every check passed.
        /// </summary>
        public string ValidateDebtFund()
        {
            string result = string.Empty;
            if (!Helper.validDouble(input28.Text))
            {
                result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                input28.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input28.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (!Helper.validDateTime(input26.Text))
            {
                result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                input26.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input26.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            // Key 0 means no calculation rule has been selected.
            if (input30.SelectedKeyValueItem.Key == 0)
            {
                result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                input30.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // Uses the same key set as input30_EventListChange. For rules 2, 3, 4, 5 and legal
                // constant interest the panel is hidden, so the index, rate and months are not
                // checked.
                if (input30.SelectedKeyValueItem.Key != 3 &&
               input30.SelectedKeyValueItem.Key != 4 &&
               input30.SelectedKeyValueItem.Key != 5 &&
               input30.SelectedKeyValueItem.Key != 2 &&
               input30.SelectedKeyValueItem.Key != (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal
               )
                {
                    if (input31.SelectedKeyValueItem.Key == 0)
                    {
                        result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                        input31.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        input31.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    //אם אתה לא נבחר טבלה חייב להזין ריבית
                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text))
                    {
                        result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + "" + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                        input34.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        input34.ForeColor = System.Drawing.SystemColors.ControlText;
                    }

                    // The months field is checked only for rules 7, 8 and 10, the same rules for
                    // which the change handler shows input36.
                    if (input30.SelectedKeyValueItem.Key == 7
                        || input30.SelectedKeyValueItem.Key == 8
                        || input30.SelectedKeyValueItem.Key == 10
                        )
                    {
                        if (!Helper.validIntTwoDigits(input36.Text))
                        {
                            result += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                            input36.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            input36.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }
                    else
                    {
                        input36.ForeColor = System.Drawing.SystemColors.ControlText;
                    }

                }
                else
                {
                    input36.ForeColor = System.Drawing.SystemColors.ControlText;
                    input34.ForeColor = System.Drawing.SystemColors.ControlText;
                    input31.ForeColor = System.Drawing.SystemColors.ControlText;
                    input30.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps panel1 in step with the selected rule. For any rule outside 2, 3, 4, 5 and legal
        /// constant interest, it shows the panel, turns input31 into a list and hides and clears
        /// the months field, unless the rule is 7, 8 or 10. For the listed rules, it clears the
        /// panel inputs' text and hides the panel.
        /// </summary>
        private void input30_EventListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (input30.SelectedKeyValueItem.Key != 3 &&
                input30.SelectedKeyValueItem.Key != 4 &&
                input30.SelectedKeyValueItem.Key != 5 &&
                input30.SelectedKeyValueItem.Key != 2 &&
                input30.SelectedKeyValueItem.Key != (int)FinancialCalculationRuleType.FinancialCalculationRuleTypeEnum.ConstantInterestLegal)
            {
                panel1.Visible = true;
                input31.InputType = Input.InputTypes.IsList;
                // The index list is refilled on every change to a rule that shows the panel.
                input31.FillKeyValueItems(FinancialIndexType.financialIndexType);

                input36.Text = "";
                input36.Visible = false;

                if (input30.SelectedKeyValueItem.Key == 7 ||
                    input30.SelectedKeyValueItem.Key == 8 ||
                    input30.SelectedKeyValueItem.Key == 10)
                {
                    // Rules 7, 8 and 10 show the months field prefilled with 12.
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
    }
}
