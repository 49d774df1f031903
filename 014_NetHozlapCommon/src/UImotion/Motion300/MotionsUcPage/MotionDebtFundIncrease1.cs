/*
 * Collects the details of a debt fund increase motion and turns them into PDF models (P220, P502)
 * or a serialized "DebtBaseIncreaseApp" message. InitializeLists switches several inputs to date
 * or combo types, fills their lists and sets defaults. Changing the calculation rule in input30
 * fires input30_EventListChange, which shows or hides the rate, interest-table, index and month
 * fields in panel1. ValidateDebtFund and the handler test the same set of rule keys.
 * ValidateDebtFund checks the date in input26, and the builders parse that same text, so they
 * throw on text that is not a date.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.Model.OpenMotion;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
        public partial class MotionDebtFundIncrease1 : UserControl
        {
            /// <summary>
            /// Combo contents are not loaded here; callers fill them by calling InitializeLists.
            /// </summary>
            public MotionDebtFundIncrease1()
            {
                InitializeComponent();
               

            }
            /// <summary>
            /// Sets input types and list contents at run time; the designer creates every input as
            /// plain text.
            /// </summary>
            public void InitializeLists()
            {
                #region BitzuaMishpati
                HelperUIMotion helper = new HelperUIMotion();
               
                input26.InputType = Input.InputTypes.Date;

                input30.InputType = Input.InputTypes.Combobox;
                // Rule key 11 is dropped from the choices. ToDictionary throws if the remaining
                // source holds a duplicate key.
                input30.FillKeyValueItems(SysTable.FinancialCalculationRuleType.financialCalculationRuleType.Where(m => m.Key != 11).ToDictionary(m => m.Key, m => m.Value));
                input30.Text = "חוק פסיקת ריבית - משפטית";
                // Key 12 is the default rule; the toggle and validation treat it as a rule that
                // needs none of the fields in panel1.
                input30.SelectedKeyValueItem = new KeyValuePair<int, string>(12, "חוק פסיקת ריבית - משפטית");

                input35.InputType = Input.InputTypes.Combobox;
                input35.FillKeyValueItems(helper.GetDictionaryFinancialInterestType());

              

                input1.InputType = Input.InputTypes.Combobox;
                input1.FillKeyValueItems(SysTable.ProgressiveInterest.progressiveInterest);
                input1.Text = "ללא טבלת מדרוג";
                // Key 0 stands for "no progressive table", and GetXmlDebtBaseIncreaseApp sends an
                // empty table number for it.
                input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");
               
              
              

                #endregion
                
            }

            /// <summary>
            /// Builds the P220 model from the shared header, asker and predicate of baseModel plus
            /// this page's amount, date and remarks; AttorneyPowerName becomes the signature.
            /// </summary>
            public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
            {
                // Motion101, LinkNumberDebtorCase and Arguments use nested initializers without
                // new, which set properties on objects P220 already holds; if P220 left any of
                // them null this would throw NullReferenceException. Convert.ToDateTime parses
                // input26 with the current culture and throws on text that is not a date.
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
                            TypeDebtFund="קרן אגרה דחויה",
                            RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy")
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
            /// Builds the P502 model step by step; bank details from the attorney power are copied
            /// only when all three bank values are present.
            /// </summary>
            public object InsertPdfP502_101_v2(BaseMotion baseModel, UIModelMotion attorneyPower)
            {

                P502 p502 = new P502();
                p502.Header = baseModel.Header;
                p502.Asker = baseModel.Asker;
                p502.Predicate = baseModel.Predicate;
              
           
                p502.IsMotion101 = true;
                p502.Motion101.IsLinkNumberDebtorCase = true;
                p502.Motion101.Sum = input28.Text;
                p502.Motion101.TypeDebtFund = "קרן אגרה דחויה";
                // The date is re-emitted as day/month/year text, whatever format it was typed in.
                p502.Motion101.RightToday = Convert.ToDateTime(input26.Text).ToString("dd/MM/yyyy");
        

                // All three must hold: the bank id and the branch id each give a value above 0
                // through Helper.nzInt, and the account number is at least two characters long.
                // Otherwise the bank fields stay unset and IsDirectDebitAuthorization is not set
                // here.
                if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length>1)
                {
                   
                    // The bank id is written with its own ToString, while the branch goes through
                    // Helper.nzInt first.
                    p502.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                    p502.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                    p502.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                    p502.IsDirectDebitAuthorization = true;
                    
                }

                p502.Arguments.Arguments = input4.Text;
                p502.Arguments.FullName = attorneyPower.AttorneyPower.Name;
                // The creation date is the machine's date at the moment the model is built.
                p502.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
                


                return p502;
            }
            #region JSON
            /// <summary>
            /// Replaces any earlier DebtFundIncreaseAdd on obj.Message, fills it from the inputs,
            /// and serializes the whole obj once. The returned list therefore holds a single
            /// string.
            /// </summary>
            public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
            {
                List<string> messages = new List<string>();

                obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
                obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;//0
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 1;//1
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1;//1

                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundOriginalSum = input28.Text;
                // Rule key 12 gives IsInterest "0", and any other key gives "1". For example, rule
                // 7 gives "1".
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsInterest = input30.SelectedKeyValueItem.Key == 12 ? "0" : "1";
                // The redemption date is optional and is sent empty when input2 is blank. FromDate
                // below has no such guard, so input26 must hold a date.
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.RedemptionDate = string.IsNullOrEmpty(input2.Text) ? string.Empty : NetHozlapCommon.Shared.Helper.ToDateTime(input2.Text);
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FromDate = NetHozlapCommon.Shared.Helper.ToDateTime(input26.Text);
                // A selected table key of 3 is sent as "3", and key 0 is sent as "".
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = (input1.SelectedKeyValueItem.Key != 0) ? input1.SelectedKeyValueItem.Key.ToString() : "";

                var calculationRules = new BaseDebtFundIncreaseAdd.CalculationRulesNode();
                calculationRules.CalculationRuleTypeID = input30.SelectedKeyValueItem.Key;
                // The rate is passed on as the raw text of input34.
                calculationRules.InterestRate = input34.Text != string.Empty ? input34.Text : "";
                // Interest table and index table (below) both turn key 0 into an empty string.
                calculationRules.InterestTableID = input35.SelectedKeyValueItem.Key ==0 ? "" : input35.SelectedKeyValueItem.Key.ToString();
                // The month count is the raw text. The toggle leaves it at "12" for rules 7, 8 and
                // 10, and blank or null otherwise.
                calculationRules.MonthNumberJoinableInterest = input36.Text;
                calculationRules.IndexTableID = input31.SelectedKeyValueItem.Key == 0 ? "" : input31.SelectedKeyValueItem.Key.ToString();
                calculationRules.FromDate = NetHozlapCommon.Shared.Helper.ToDateTime(input26.Text);
                // The remaining rule fields are always sent as empty strings.
                calculationRules.CurrencyTableID = "";
                calculationRules.IncreaseDate = "";
                calculationRules.IsQuarterlyJoinableInterest = "";
                calculationRules.LinkagePercent = "";
                calculationRules.PercentageIncrease = "";
                calculationRules.ToDate = "";
                calculationRules.VariablePercent = "";
                calculationRules.WeeklyInterestRateAfterFirstWeek = "";
                calculationRules.WeeklyInterestRateFirstWeek = "";
                // A fresh list is created, so the case carries exactly this one calculation rule.
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules = new List<BaseDebtFundIncreaseAdd.CalculationRulesNode>();
               
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(calculationRules);

                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
                // The case ordinal number is read from the applicant already in obj, so
                // MotionData.Applicants.Applicant.CaseParty must be filled before this call.
                obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber;

                obj.Message.MotionData.Explanation = input4.Text;
                obj.Message.Type = "DebtBaseIncreaseApp";
                obj.Message.MotionData.MotionTypeID = 39;

                // Serialization happens after every field is set, so the message type and motion
                // type id are included in the output.
                messages.Add(Helper.Serialze(obj));

                return messages;
            }
            #endregion
            /// <summary>
            /// Returns one line per failing check, joined by "\n", or an empty string when
            /// everything passes. Failing inputs are coloured red and passing ones are reset to
            /// ControlText, so a second run clears old marks.
            /// </summary>
            public string ValidateDebtFund()
            {

                string msg = string.Empty;

               

                // The amount must pass Helper.validDouble. The message names field 12 from the
                // ErrorMessage lookups.
                if (!Helper.validDouble(input28.Text))
                {
                    msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + @" או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                    input28.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input28.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                
                // The start date is the same text later parsed by the PDF builders and
                // GetXmlDebtBaseIncreaseApp.
                if (!Helper.validDateTime(input26.Text))
                {
                    msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + @" או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";

                    input26.ForeColor = System.Drawing.Color.Red;
                   
                }
                else
                {
                    input26.ForeColor = System.Drawing.SystemColors.ControlText;
                }



                // Key 0 means no rule is chosen.
                if (input30.SelectedKeyValueItem.Key == 0)
                {
                    msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    input30.ForeColor = System.Drawing.Color.Red;
                   
                }
                else if (input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 && input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 && input30.SelectedKeyValueItem.Key != 12)
                {
                    // 3,4,5,2  ריבית קבועה - מוסכם, ריבית קבועה - משפטית 
                    input30.ForeColor = System.Drawing.SystemColors.ControlText;

                    // This branch is reached only for rules outside 2, 3, 4, 5 and 12, and those
                    // rules require an index table.
                    if (input31.SelectedKeyValueItem.Key == 0)
                    {
                        msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                        input31.ForeColor = System.Drawing.Color.Red;
                      
                    }
                    else 
                        input31.ForeColor = System.Drawing.SystemColors.ControlText;

                    // A chosen interest table or a rate that passes Helper.validInt each satisfies
                    // this check. The error marks only input34 red.
                    if ((input35.SelectedKeyValueItem.Key == 0) && (!Helper.validInt(input34.Text)))
                    {
                        msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value +@" או "+ ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + @" או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                        input34.ForeColor = System.Drawing.Color.Red;

                    }
                    else
                        input34.ForeColor = System.Drawing.SystemColors.ControlText;



                    // Only rules 7, 8 and 10 also require the month count, which must pass
                    // Helper.validIntTwoDigits.
                    if (input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10)//ריבית משתנה - שיעור משתנה / ריבית משתנה – שיעור וצמוד / ריבית משתנה – חובה צמוד
                    {
                        // The toggle fills this field with "12" for these rules, so it passes
                        // unless the user changes it.
                        if (!Helper.validIntTwoDigits(input36.Text))
                        {
                            msg = msg + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + @" או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                            input36.ForeColor = System.Drawing.Color.Red;

                        }
                        else
                            input36.ForeColor = System.Drawing.SystemColors.ControlText;

                    }
                    else
                        input36.ForeColor = System.Drawing.SystemColors.ControlText;
                    
                    
                   


                }
                else
                {
                    // For rules 2, 3, 4, 5 and 12 the panel is hidden, so any red left from an
                    // earlier run is cleared here.
                    input30.ForeColor = System.Drawing.SystemColors.ControlText;
                    input36.ForeColor = System.Drawing.SystemColors.ControlText;
                    input34.ForeColor = System.Drawing.SystemColors.ControlText;
                    input31.ForeColor = System.Drawing.SystemColors.ControlText;
                }


                return msg;
            }

        /// <summary>
        /// Runs on each rule change and uses the same key set as ValidateDebtFund. Adding a rule
        /// key to one place without the other would make visibility and validation disagree.
        /// </summary>
        private void input30_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 && input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 && input30.SelectedKeyValueItem.Key != 12)
            {

                panel1.Visible = true;
                // The index list is refilled on every change into a non-fixed rule.
                input31.InputType = Input.InputTypes.Combobox;
                input31.FillKeyValueItems(SysTable.FinancialIndexType.financialIndexType);

               
                // The month field is cleared and hidden first, then shown again with "12" only for
                // rules 7, 8 and 10. Switching, say, from 7 to 6 therefore hides it and empties
                // it.
                input36.Text = "";
                input36.Visible = false;

                if(input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10)//ריבית משתנה - שיעור משתנה / ריבית משתנה – שיעור וצמוד / ריבית משתנה – חובה צמוד
                {
                    input36.Text = "12"; 
                    input36.Visible = true;
                }
                


            }
            else
            {
                // Switching to a rule that needs no panel fields blanks the text of all four panel
                // inputs before hiding the panel.
                input34.Text = null;
                input35.Text = null;
                input36.Text = null;
                input31.Text = null;
                panel1.Visible = false;

            }
        }
    }
}
