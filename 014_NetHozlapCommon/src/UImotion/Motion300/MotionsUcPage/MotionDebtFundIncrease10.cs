/*
 * Collects the fields of a debt fund increase motion (amount, payment dates, periodic calculation,
 * an optional past-debt date range, a progressive interest table and remarks) and turns them into
 * outgoing data. InitializeLists turns the designer's plain text boxes into date pickers and fills
 * the combo box, so it is meant to run before the user fills the form. ValidateDebtBaseIncreaseApp
 * reports problems and marks fields red. GetXmlDebtBaseIncreaseApp writes the same fields into a
 * BaseOpenMotion message and serializes it, without checking them itself. The two InsertPdf
 * methods map a subset of the inputs onto P220 or P502 print models.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    public partial class MotionDebtFundIncrease10 : UserControl
    {
        /// <summary>
        /// Only builds the designer layout; the date and combo setup in InitializeLists is not run
        /// here and must be called separately.
        /// </summary>
        public MotionDebtFundIncrease10()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer creates every Input as a TextBox. This switches the six date fields to
        /// DateTime and makes the progressive interest field a combo box. Its default item has key
        /// 0, which GetXmlDebtBaseIncreaseApp treats as no table.
        /// </summary>
        public void InitializeLists()
        {
            HelperUIMotion helperUIMotion = new HelperUIMotion();

            input5.InputType = Input.InputTypes.DateTime;
            input37.InputType = Input.InputTypes.DateTime;
            input29.InputType = Input.InputTypes.DateTime;
            input1.InputType = Input.InputTypes.DateTime;
            input2.InputType = Input.InputTypes.DateTime;
            input6.InputType = Input.InputTypes.DateTime;
            input7.InputType = Input.InputTypes.ComboBox;
            input7.FillKeyValueItems(ProgressiveInterest.progressiveInterest);
            input7.Text = "ללא טבלת מדרוג";
            input7.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "ללא טבלת מדרוג");
        }

        /// <summary>
        /// Fills a P220 model from the header parts of baseModel plus the amount, payment date and
        /// remarks. A non-empty payment date must parse with Convert.ToDateTime and is reformatted
        /// to dd/MM/yyyy; an empty one stays "".
        /// </summary>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new P220
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 = { IsLinkNumberDebtorCase = true, LinkNumberDebtorCase = { Sum = input28.Text, TypeDebtFund = "קרן פיגורים", RightToday = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy") } },
                Arguments = { Arguments = input4.Text, Signature = AttorneyPowerName }
            };
            return model;
        }

        /// <summary>
        /// Builds a P502 model with the same amount and payment-date mapping as the P220 version.
        /// It adds bank details only when all three conditions hold.
        /// </summary>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            var model = new P502
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 = { IsLinkNumberDebtorCase = true, Sum = input28.Text, TypeDebtFund = "קרן פיגורים", RightToday = string.IsNullOrEmpty(input29.Text) ? "" : Convert.ToDateTime(input29.Text).ToString("dd/MM/yyyy") }
            };

            // Direct debit needs a positive bank id, a positive branch id and an account number
            // longer than one character. For example, account "12" qualifies but "5" does not, and
            // the model then stays without bank fields.
            if (Helper.nzInt(attorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId) > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranch = Helper.nzInt(attorneyPower.AttorneyPower.BankBranchId).ToString();
                model.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                model.IsDirectDebitAuthorization = true;
            }

            model.Arguments.Arguments = input4.Text;
            model.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            // The creation date is the current local date at build time, not a date entered in the
            // form.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return model;
        }

        /// <summary>
        /// Returns "" when every check passes; otherwise it returns one line per failure, each
        /// ending in \n. Each checked field is set back to ControlText when it passes, so running
        /// validation again clears red marks left by an earlier run.
        /// </summary>
        public string ValidateDebtBaseIncreaseApp()
        {

            var stringError = String.Empty;


            if (!Helper.validDouble(input28.Text))
            {
                // The amount message is built from ErrorMessage lookups with keys 12, 1 and 4
                // rather than from fixed text.
                stringError += $@"{ErrorMessage.FieldName.Where(m => m.Key == 12).FirstOrDefault().Value + " " + ErrorMessage.Message.Where(m => m.Key == 1).FirstOrDefault().Value} או {ErrorMessage.Message.Where(m => m.Key == 4).FirstOrDefault().Value}" + "\n";
                input28.ForeColor = Color.Red;
            }
            else
            {
                input28.ForeColor = SystemColors.ControlText;
            }

            // The last payment date is required. The payment date itself is optional, but when it
            // is valid it must not be later than the last date. For example, 01/05 against 01/03
            // fails, and equal dates pass.
            if (!Helper.validDateTime(input1.Text))
            {
                stringError += $@"חסר מועד תשלום" + "\n";
                input1.ForeColor = Color.Red;
            }
            else if (Helper.validDateTime(input29.Text) && Convert.ToDateTime(Helper.ToDateTime(input29.Text)) > Convert.ToDateTime(Helper.ToDateTime(input1.Text)))
            {
                stringError += "מועד תשלום גדול ממועד האחרון" + "\n";
                input1.ForeColor = Color.Red;
            }
            else
            {
                input1.ForeColor = SystemColors.ControlText;
            }

            // The past-debt range is checked only while the checkbox is on, matching when its
            // fields are visible. Both failures colour input5 red, even when only input37 is
            // wrong. A from-date equal to the to-date passes.
            if (checkBox1.Checked)
            {
                if (!Helper.validDateTime(input5.Text) || !Helper.validDateTime(input37.Text))
                {
                    stringError += $@"חובה להזין תאריכים לחישוב חוב העבר" + "\n";
                    input5.ForeColor = Color.Red;
                }
                else if (Convert.ToDateTime(Helper.ToDateTime(input5.Text)) > Convert.ToDateTime(Helper.ToDateTime(input37.Text)))
                {
                    stringError += "תאריך משדה \"מתאריך\" דגול מתאריך \"עד\"" + "\n";
                    input5.ForeColor = Color.Red;
                }
                else
                {
                    input5.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                input5.ForeColor = SystemColors.ControlText;
            }


            // A base calculation date requires the every-X-months value. The base date's format is
            // not checked here, and an empty base date skips the check.
            if (!String.IsNullOrEmpty(input2.Text) && String.IsNullOrEmpty(input3.Text))
            {
                stringError += $@"חובה להזין חישוב כל X חודשים" + "\n";
                input3.ForeColor = Color.Red;

            }
            else
                input3.ForeColor = SystemColors.ControlText;

            // The arrears calculation date is required in every case; it becomes the FromDate of
            // the arrears calculation rule in the XML.
            if (!Helper.validDateTime(input6.Text))
            {
                stringError += $@"חסר תאריך לחישוב פיגורים" + "\n";
                input6.ForeColor = Color.Red;
            }
            else
                input6.ForeColor = SystemColors.ControlText;



            return stringError;

        }

        /// <summary>
        /// Replaces DebtFundIncreaseAdd with a new object on each call, so repeated calls do not
        /// pile up calculation rules. It then adds two rules: type 5 starting at the payment date
        /// with IsBillingPeriod "1", and type 4 starting at the arrears date with "0".
        /// </summary>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {

            var arrXml = new List<string>();

            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 0;

            // חובה    FundsCase
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd = new BaseDebtFundIncreaseAdd.DebtFundAddNode();
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundTypeID = 10; // סוג קרן לפי טבלה 166    (option: DebtFundTypeID)
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.DebtFundLinkID = 1; // לא חובה   DebtFundLinkID

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.InitialBillingPeriodSum = input28.Text; //  סכום
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.FirstPaymentDate = String.IsNullOrEmpty(input29.Text) ? "" : Helper.ToDateTime(input29.Text); // לא חובה מועד תשלום
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.MonthPaymentDay = input26.Text; // תשלום כל חודש    לא חובה
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.PaymentInNumberOfDays = input33.Text; // חובה תוך X ימים    (ברירת מחדל: ריק)
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.LastPaymentDate = Helper.ToDateTime(input1.Text); // לא חובה  מועד אחרון לתשלום

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.BaseDebtCalculationDate = Helper.ToDateTime(input2.Text); // חובה  תאריך בסיס לחישוב חוב
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationEveryNumberOfMonthes = input3.Text; // חובה  חישוב כל X חודשים (ברירת מחדל: ריק)

            // When the checkbox is off, the flag is "0" and both range dates are sent as "", even
            // if the hidden fields still hold values.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.IsOldDebtExists = checkBox1.Checked ? "1" : "0"; // חובה  האם חוב בכפל (ברירת מחדל: false)
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.OldDebtFromDate = checkBox1.Checked ? Helper.ToDateTime(input5.Text) : ""; // חובה  חוב בכפל, תאריך מ (ברירת מחדל: ריק)
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.OldDebtToDate = checkBox1.Checked ? Helper.ToDateTime(input37.Text) : ""; // חובה חוב בכפל, תאריך עד (ברירת מחדל: ריק)

            // Key 0, the no-table item set in InitializeLists, is sent as an empty string; any
            // other key is sent as its number.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.ProgressiveInterestTableNumber = input7.SelectedKeyValueItem.Key == 0 ? "" : input7.SelectedKeyValueItem.Key.ToString();

            //חובה חוקי חישוב APIXmlV2 - Table 188   שיעור ריבית פיגורים
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode
            {
                CalculationRuleTypeID = 5,
                InterestRate = "",
                InterestTableID = "",
                MonthNumberJoinableInterest = "",
                IndexTableID = "",
                FromDate = Helper.ToDateTime(input29.Text),
                CurrencyTableID = "",
                IncreaseDate = "",
                IsQuarterlyJoinableInterest = "",
                LinkagePercent = "",
                PercentageIncrease = "",
                ToDate = "",
                VariablePercent = "",
                WeeklyInterestRateAfterFirstWeek = "",
                WeeklyInterestRateFirstWeek = "",
                IsBillingPeriod = "1"
            });

            //חובה חוקי חישוב APIXmlV2 - Table 188   חישוב פיגורים
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.FundsCase.CalculationRules.Add(new BaseDebtFundIncreaseAdd.CalculationRulesNode
            {
                CalculationRuleTypeID = 4,
                InterestRate = "",
                InterestTableID = "",
                MonthNumberJoinableInterest = "",
                IndexTableID = "",
                FromDate = Helper.ToDateTime(input6.Text),
                CurrencyTableID = "",
                IncreaseDate = "",
                IsQuarterlyJoinableInterest = "",
                LinkagePercent = "",
                PercentageIncrease = "",
                ToDate = "",
                VariablePercent = "",
                WeeklyInterestRateAfterFirstWeek = "",
                WeeklyInterestRateFirstWeek = "",
                IsBillingPeriod = "0"
            });

            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors = new BaseDebtFundIncreaseAdd.CaseDebtorsNode();
            // The debtor ordinal is read from the applicant already stored in the same message, so
            // obj must have MotionData.Applicants filled before this call.
            obj.Message.DebtFundIncreaseAdd.DebtFundAdd.CaseDebtors.CaseOrdinalNumber = obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber; // חובה  מספר רץ של חייב .. Table 140 - ChedCaseParty - CaseOrdinalNumber

            obj.Message.MotionData.Explanation = input4.Text; // הערות
            // The message type string and motion type 39 together label this message as a debt
            // base increase request.
            obj.Message.Type = "DebtBaseIncreaseApp";
            obj.Message.MotionData.MotionTypeID = 39; // סוג בקשה  APIXmlV2 - Table 34   MotionTypeID

            // The returned list always holds exactly one serialized message.
            arrXml.Add(Helper.Serialze(obj));
            return arrXml;

        }

        /// <summary>
        /// Shows or hides the from and to date fields together with the checkbox. The designer
        /// starts them hidden and unchecked, so they appear only when past debt is requested.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox1.Checked)
            {
                input5.Visible = true;
                input37.Visible = true;
            }
            else
            {
                input5.Visible = false;
                input37.Visible = false;
            }


        }
    }
}
