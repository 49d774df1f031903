/*
 * Collects a debt-fund increase through five Input fields and turns them into one of three
 * outputs: a P220 form model, a P502 form model, or a serialized open-motion XML message.
 * InitializeLists has to run after construction to make input1 a date field prefilled with today,
 * and to fill input5 and input2 as key-value lists whose selections every later method reads.
 * ValidateDebtBaseIncreaseApp checks the same fields and colors them, but the builders do not
 * check anything themselves. Convert.ToDateTime throws a FormatException on text it cannot parse,
 * so callers should validate before building.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetHozlapCommon.UImotion.UIOpenMotion;
using ObroRix.ViewModel;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using System.Security.AccessControl;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    /// <summary>
    /// MotionDebtFundIncreaseAdd
    /// </summary>
    public partial class MotionDebtFundIncreaseAdd : UserControl
    {

        public MotionDebtFundIncreaseAdd()
        {
            // The designer creates every field with a plain Text input type, so input1, input2 and
            // input5 only get their real types in InitializeLists.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the lists.
        /// </summary>
        public void InitializeLists()
        {
            input1.InputType = Input.InputTypes.MaskedDate;
            // The prefill uses the same dd/MM/yyyy pattern that both PDF builders produce when
            // they reparse input1.
            this.input1.Text = DateTime.Now.ToString("dd/MM/yyyy");
            input5.InputType = Input.InputTypes.KeyValueList;
            // The Key of the selected item drives validation and the XML message, while the P220
            // and P502 forms print its Value.
            this.input5.FillKeyValueItems(NetHozlapCommon.Data.SysTable.DebtFundOrdinalNumber.debtFundOrdinalNumber);
            input2.InputType = Input.InputTypes.KeyValueList;
            this.input2.FillKeyValueItems(NetHozlapCommon.Data.SysTable.DebtFundChangeReason.debtFundChangeReason);
        }

        /// <summary>
        /// Inserts the PDF p220_101.
        /// </summary>
        /// <param name="baseModel">The base model.</param>
        /// <returns></returns>
        public object InsertPdfP220_101(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Nested initializers without new set properties on objects P220 already holds, so
            // Motion101, LinkNumberDebtorCase, Reason and Arguments must be non-null once it is
            // built. The reason flags compare the input2 key with distinct constants, so at most
            // one is true: key 40 sets only IsDeferralOfPaymentOfAdditionalFee, and a key with no
            // case here, such as 30, leaves all flags false.
            P220 obj = new P220
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                {
                    LinkNumberDebtorCase =
                    {
                        RightToday = Convert.ToDateTime(this.input1.Text).ToString("dd/MM/yyyy"),
                        Sum = this.input3.Text,
                          NumberDebtFund = this.input5.SelectedKeyValueItem.Value
                    },
                    Reason =
                    {
                         IsAdditionalFees = (input2.SelectedKeyValueItem.Key == 11 ? true : false),
                         IsChangeFund = (input2.SelectedKeyValueItem.Key == 1 ? true : false),
                         IsClericalError = (input2.SelectedKeyValueItem.Key == 4 ? true : false),
                         IsDeferralOfPaymentOfAdditionalFee = (input2.SelectedKeyValueItem.Key == 40 ? true : false),
                         IsErrorInTheCalculation = (input2.SelectedKeyValueItem.Key == 3 ? true : false),
                         IsExpensesOfProceedings = (input2.SelectedKeyValueItem.Key == 2 ? true : false),
                         IsLocationAndDelivery = (input2.SelectedKeyValueItem.Key == 10 ? true : false),
                         IsPersonalDelivery = (input2.SelectedKeyValueItem.Key == 8 ? true : false),
                         IsWarningReturns = (input2.SelectedKeyValueItem.Key == 9 ? true : false),
                    }
                  },
                Arguments = { Arguments = this.input4.Text, Signature = AttorneyPowerName }
            };

            return obj;
        }

        /// <summary>
        /// Inserts the PDF p502_101.
        /// </summary>
        /// <param name="baseModel">The base model.</param>
        /// <returns></returns>
        public object InsertPdfP502_101_V2(BaseMotion baseModel, UIModelMotion attorneyPower)
        {
            // P502 uses a flat Motion101 with IsLinkNumberDebtorCase always true. Its flag set
            // differs from P220's: key 30 sets IsIncreasingTheFee, while key 9 has no flag here
            // and leaves every reason false.
            P502 obj = new P502
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion101 = true,
                Motion101 =
                {
                            IsLinkNumberDebtorCase=true,
                            RightToday = Convert.ToDateTime(this.input1.Text).ToString("dd/MM/yyyy"),
                            Sum = this.input3.Text,
                            NumberDebtFund = this.input5.SelectedKeyValueItem.Value,
                            IsAdditionalFees = (input2.SelectedKeyValueItem.Key == 11 ? true : false),
                            IsChangeFund = (input2.SelectedKeyValueItem.Key == 1 ? true : false),
                            IsClericalError = (input2.SelectedKeyValueItem.Key == 4 ? true : false),
                            IsDeferralOfPaymentOfAdditionalFee = (input2.SelectedKeyValueItem.Key == 40 ? true : false),
                            IsErrorInTheCalculation = (input2.SelectedKeyValueItem.Key == 3 ? true : false),
                            IsExpensesOfProceedings = (input2.SelectedKeyValueItem.Key == 2 ? true : false),
                            IsLocationAndDelivery = (input2.SelectedKeyValueItem.Key == 10 ? true : false),
                            IsPersonalDelivery = (input2.SelectedKeyValueItem.Key == 8 ? true : false),
                            IsIncreasingTheFee = (input2.SelectedKeyValueItem.Key == 30 ? true : false)
                  },
                Arguments = { Arguments = this.input4.Text }
                  
            };
            // Bank details are copied only when bank and branch ids both give a positive nzInt and
            // the account number has at least two characters. For example, BankId 12 with
            // BankBranchId 0 skips the block and leaves IsDirectDebitAuthorization as P502 built
            // it.
            if (attorneyPower.AttorneyPower.BankId.nzInt() > 0 && attorneyPower.AttorneyPower.BankBranchId.nzInt() > 0 && attorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                obj.Bank = attorneyPower.AttorneyPower.BankId.ToString();
                obj.BankBranch = attorneyPower.AttorneyPower.BankBranchId.nzInt().ToString();
                obj.AccountNumber = attorneyPower.AttorneyPower.BankAccountNum;
                obj.IsDirectDebitAuthorization = true;
            }
            // Signer name and creation date are set whether or not the bank block ran, and the
            // creation date uses the same day format as RightToday.
            obj.Arguments.FullName = attorneyPower.AttorneyPower.Name;
            obj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return obj;
        }
        /// <summary>
        /// Validates the debt base increase app.
        /// </summary>
        /// <returns></returns>
        public string ValidateDebtBaseIncreaseApp()
        {
            // Each failed check appends its own newline-ended message, so an empty return means
            // every check passed. Each field is set red on failure and back to ControlText on
            // success, which clears highlighting left by an earlier call.
            string ErrorMsg = String.Empty;

            // Validate input3
            if (this.input3.Text.nzInt() == 0)
            {
                // A zero from nzInt counts as missing, so input3 text of 0 fails here just like an
                // empty field.
                ErrorMsg += "חסר סכום או פורמט לא נכון" + "\n";
                input3.ForeColor = Color.Red;
            }
            else
            {
                input3.ForeColor = SystemColors.ControlText;
            }

            // Validate input1
            if (!this.input1.Text.validDateTime())
            {
                ErrorMsg += "תאריך לא בפורמט הנכון" + "\n";
                input1.ForeColor = Color.Red;
            }
            else if (this.input1.Text.validDateTime() && (Convert.ToDateTime(input1.Text.ToDateTime()) > DateTime.Now))
            {
                // A date that parses but lies after the current moment is rejected, so only past
                // or present dates reach the builders.
                ErrorMsg += "תאריך גדול מתאריך הנוכחי" + "\n";
                input1.ForeColor = Color.Red;
            }
            else
            {
                input1.ForeColor = SystemColors.ControlText;
            }

            // Validate input2
            if (input2.SelectedKeyValueItem.Key == 0)
            {
                // Key 0 is treated as no selection for the reason list, and input5 below uses the
                // same rule.
                ErrorMsg += "חובה לבחור סיבה להגדלת חוב מהרשימה." + "\n";
                input2.ForeColor = Color.Red;
            }
            else
            {
                input2.ForeColor = SystemColors.ControlText;
            }


            // Validate input5
            if (input5.SelectedKeyValueItem.Key == 0)
            {
                ErrorMsg += "חובה לבחור מספר קרן חוב מהרשימה." + "\n";
                input5.ForeColor = Color.Red;
            }
            else
            {
                input5.ForeColor = SystemColors.ControlText;
            }




            // Messages keep the order amount, date, reason, debt fund.
            return ErrorMsg;
        }
        /// <summary>
        /// Gets the XML debt base increase app.
        /// </summary>
        /// <returns></returns>
        public List<string> GetXmlDebtBaseIncreaseApp(BaseOpenMotion obj)
        {
            // Only one serialized message is ever added, but callers receive a list.
            List<string> listXml = new List<string>();


            //Set DebtFundIncreaseAdd Node On XML


            obj.Message.DebtFundIncreaseAdd = new BaseDebtFundIncreaseAdd();
            obj.Message.DebtFundIncreaseAdd.DebtFundAction = 1; // add
            obj.Message.DebtFundIncreaseAdd.DebtFundIncrease =
                new BaseDebtFundIncreaseAdd.DebtFundIncreaseNode();
            // The XML stores the ordinal Key of the chosen fund, not the Value text that the PDF
            // forms print.
            obj.Message.DebtFundIncreaseAdd.DebtFundIncrease.DebtFundOrdinalNumber =
                input5.SelectedKeyValueItem.Key;
            // This is the same nzInt value that validation required to be nonzero.
            obj.Message.DebtFundIncreaseAdd.DebtFundIncrease.IncreaseSum =
                input3.Text.nzInt();
            // RelevantDate comes from ToDateTime without Convert.ToDateTime, unlike the validation
            // and PDF paths.
            obj.Message.DebtFundIncreaseAdd.DebtFundIncrease.RelevantDate =
                input1.Text.ToDateTime();
            // The raw reason key is stored as is, so no flag mapping applies, and key 30 or 9
            // passes through unchanged.
            obj.Message.DebtFundIncreaseAdd.DebtFundIncrease.DebtFundChangeReasonId =
                input2.SelectedKeyValueItem.Key;


            // Set explain on DocumentObject
            obj.Message.MotionData.Explanation = this.input4.Text;
            // Set Default DebtBaseIncrease Name To XML  
            obj.Message.Type = "DebtBaseIncreaseApp";
            // Add Main Xml To List
            listXml.Add(obj.Serialze());

            // Return List to Controller
            return listXml;
        }
    }
}
