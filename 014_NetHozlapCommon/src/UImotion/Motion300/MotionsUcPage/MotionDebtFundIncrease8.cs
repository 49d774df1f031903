/*
 * Builds a toll-road debt-fund increase motion from the inputs on this control, in three output
 * forms. InitializeLists turns the date field into a date picker and fills the index,
 * interest-table and graded-table combo boxes. ValidateDebtBaseIncreaseApp reports which of those
 * inputs are unusable. GetXmlDebtBaseIncreaseApp writes them into a SOAP message, and the two PDF
 * methods map the same invoice sum, date and notes into P220 or P502 view models. The PDF methods
 * parse input29 with Convert.ToDateTime, which throws on text that is not a date, so validation
 * should pass before any output is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.Data.SysTable;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public partial class MotionDebtFundIncrease8 : UserControl
    {

        /// <summary>
        /// PDF - Build P220 ViewModel
        /// </summary>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Motion101, LinkNumberDebtorCase and Arguments have no new, so C# assigns into the
            // objects P220 already holds; if its constructor left them null this would throw
            // NullReferenceException.
            return new P220()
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
                        Sum =input28.Text.ToString(),
                        TypeDebtFund ="קרן כביש אגרה",
                        RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy"),
                    }
                },
                Arguments =
                {
                    Arguments = input4.Text.ToString(),
                    Signature = AttorneyPowerName
                }
                
            };
        }

        public MotionDebtFundIncrease8()
        {
            // All inputs start as plain or multi-line text boxes; InitializeLists changes four of
            // them to other types.
            InitializeComponent();
        }

        public void InitializeLists()
        {
            var clsHelper = new HelperUIMotion();

            input29.InputType = Input.InputTypes.DatePicker;

            input35.InputType = Input.InputTypes.ComboBox;
            input35.FillKeyValueItems(clsHelper.GetDictionaryFinancialInterestType());

            input31.InputType = Input.InputTypes.ComboBox;
            input31.FillKeyValueItems(FinancialIndexType.financialIndexType);

            input1.InputType = Input.InputTypes.ComboBox;
            input1.FillKeyValueItems(ProgressiveInterest.progressiveInterest);
            // Key 0 stands for the no-table choice here, and GetXmlDebtBaseIncreaseApp sends an
            // empty table number for key 0.
            input1.Text = "ללא טבלת מדרוג";
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");

        }

        /// <summary>
        /// SOAP - Validation of Debt Base Increase App
        /// </summary>
        public string ValidateDebtBaseIncreaseApp()
        {
        // One line is appended per failed check, so an empty result means every check passed. Each
        // field is set either red or back to ControlText, so a field fixed since the last run
        // loses its red.
        string strError = string.Empty;

        // Key 0 means no index was picked, and an index is required.
        if (input31.SelectedKeyValueItem.Key == 0)
        {
        strError += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
        input31.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
        input31.ForeColor = System.Drawing.SystemColors.ControlText;
        }
        
        // Interest is satisfied by either a whole-number rate in input34 or a table in input35.
        // The error is raised only when both are missing, and only input34 is coloured.
        if (input35.SelectedKeyValueItem.Key == 0 && !input34.Text.validInt())
        {
        strError += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
        input34.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
        input34.ForeColor = System.Drawing.SystemColors.ControlText;
        }
        
        // The invoice sum must parse as a double.
        if (!input28.Text.validDouble())
        {
        strError += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
        input28.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
        input28.ForeColor = System.Drawing.SystemColors.ControlText;
        }
        
        // A valid date here is what keeps the later ToDateTime and Convert.ToDateTime calls from
        // failing.
        if (!input29.Text.validDateTime())
        {
        strError += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 13).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
        input29.ForeColor = System.Drawing.Color.Red;
        }
        else
        {
        input29.ForeColor = System.Drawing.SystemColors.ControlText;
        }
        
        return strError;
        }

        /// <summary>
        /// SOAP - Get XML Debt Base Increase App
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            // The result always holds exactly one serialized message.
            var returnObj = new List<string>();

            // A fresh DebtFundIncreaseAdd and a fresh DebtFundAddNode are created, so repeated
            // calls do not add rules to ones from an earlier call.
            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();

            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            // Fund type 8 and link 1 are fixed values for this motion.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 8; //Default
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1; //Default
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.InvoiceNumber = input27.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CarNumber = input22.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.InvoiceSum = input28.Text;
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.InvoicePaymentDate = input29.Text.ToDateTime();
            // A non-zero key is sent as its text, so key 3 becomes "3"; key 0 becomes an empty
            // string.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input1.SelectedKeyValueItem.Key != 0 ? input1.SelectedKeyValueItem.Key.ToString() : "";

            // A single rule of type 11 carries the rate, the interest table and the index table.
            // Combo key 0 becomes an empty string, and the fields this motion does not use are
            // sent empty.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode
            {
                CalculationRuleTypeID = 11, //Default
                InterestRate = input34.Text!=string.Empty ? input34.Text : "",
                InterestTableID = input35.SelectedKeyValueItem.Key == 0 ? "" : input35.SelectedKeyValueItem.Key.ToString(),
                MonthNumberJoinableInterest = "",
                IndexTableID = input31.SelectedKeyValueItem.Key == 0 ? "" : input31.SelectedKeyValueItem.Key.ToString(),
                FromDate = input29.Text.ToDateTime(),
                CurrencyTableID = "",
                IncreaseDate = "",
                IsQuarterlyJoinableInterest = "",
                LinkagePercent = "",
                PercentageIncrease = "",
                ToDate = "",
                VariablePercent = "",
                WeeklyInterestRateAfterFirstWeek = "",
                WeeklyInterestRateFirstWeek = "",
            });

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
            // This reads MotionData.Applicants.Applicant.CaseParty, so the caller must fill the
            // applicant before calling.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber; //Default

            obj.Message.MotionData.Explanation = input4.Text;
            // The Type string and motion type 39 together tell the receiver which request this is.
            obj.Message.Type = "DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39;

            returnObj.Add(obj.Serialze());

            return returnObj;
        }

        /// <summary>
        /// PDF - Insert New Motion ViewModel
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            // P502 is filled property by property, which assumes its Motion101 and Arguments
            // objects already exist.
            var pdfModel = new P502();

            pdfModel.Header = baseModel.Header;
            pdfModel.Asker = baseModel.Asker;
            pdfModel.Predicate = baseModel.Predicate;
            pdfModel.IsMotion101 = true;
            pdfModel.Motion101.IsLinkNumberDebtorCase = true;
            pdfModel.Motion101.Sum = input28.Text.ToString();
            pdfModel.Motion101.TypeDebtFund = "קרן כביש אגרה";
            pdfModel.Motion101.RightToday = Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy");
            // Bank details are copied only when nzInt gives a positive bank id and a positive
            // branch id, and the account number has more than one character. Otherwise
            // IsDirectDebitAuthorization keeps its default.
            if(attorneyPower.AttorneyPower.BankId.nzInt() > 0 && attorneyPower.AttorneyPower.BankBranchId.nzInt() > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length>1)
            {
                pdfModel.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                pdfModel.BankBranch = attorneyPower.AttorneyPower.BankBranchId.nzInt().ToString();
                pdfModel.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                pdfModel.IsDirectDebitAuthorization = true;
            }

            pdfModel.Arguments.Arguments = input4.Text.ToString();
            pdfModel.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The creation date is the local date when the model is built, formatted dd/MM/yyyy.
            pdfModel.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return pdfModel;
        }
    }
}
