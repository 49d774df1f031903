/*
 * Collects the fields of a debt-claim motion: a claim type from two radio buttons, debtor and
 * status fields, and three optional groups (creditor address, bank account, email), each revealed
 * by its own checkbox. InitializeLists turns the city and status inputs into dropdowns and must
 * run before their selected keys mean anything. ValidateMotionDebtClaim checks the explanation
 * text. GetXmlMotionDebtClaim writes the values into the caller's BaseOpenMotion and serializes
 * it, while InsertPdf702 maps a subset onto a P702 object. The checkbox handlers hide and clear a
 * group when it is unchecked, so the builders read empty text from switched-off groups.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionDebtClaim : UserControl
    {
        /// <summary>
        /// Builds only the designer layout; dropdown contents are loaded later by InitializeLists.
        /// </summary>
        public MotionDebtClaim()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts input4 and input2 from plain text to dropdowns at runtime and fills them.
        /// input2 is reset to key 0 with empty text, which GetXmlMotionDebtClaim turns into an
        /// empty status ID.
        /// </summary>
        public void InitializeLists()
        {
            input4.InputType = Input.InputTypes.Dropdown;
            HelpInitializeList h1 = new HelpInitializeList();
            // Only the dictionaryListCities part of the result is used here.
            var res = h1.GetDictionaryAndTelveraCities();
            input4.FillKeyValueItems(res.dictionaryListCities);

            input2.InputType = Input.InputTypes.Dropdown;
            input2.FillKeyValueItems(NetHozlapCommon.Data.SysTable.DebtStatusType.debtStatusType);
            input2.Text = "";
            input2.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "");

        }

        /// <summary>
        /// Header and asker are copied from baseModel, and address and bank data are added only
        /// under their checkboxes. The explanation, the name from AttorneyPower.AttorneyPower and
        /// today's date as dd/MM/yyyy fill Arguments, so 5 March 2024 becomes "05/03/2024".
        /// </summary>
        public object InsertPdf702(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P702 pdf702 = new P702();
            pdf702.Header = baseModel.Header;
            pdf702.Asker = baseModel.Asker;

            if (checkBox2.Checked)
            {
                pdf702.UpdateAddress.StreetName = input3.Text;
                // The city is taken from the dropdown's display text (Value), whereas the
                // serialized message uses its numeric key.
                pdf702.UpdateAddress.City = input4.SelectedKeyValueItem.Value;
                pdf702.UpdateAddress.ZipCode = input5.Text;
            }
            if (checkBox3.Checked)
            {
                pdf702.UpdateCreditAccount.BankName= input6.Text;
            }

            pdf702.Arguments.Arguments = input11.Text;
            pdf702.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            pdf702.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");


            return pdf702;
        }

        /// <summary>
        /// Returns an empty string when valid, otherwise one newline-terminated message per failed
        /// check. The explanation's colour is reset on success, so a red mark from an earlier
        /// failed pass is cleared.
        /// </summary>
        public string ValidateMotionDebtClaim()
        {
            string Errors = string.Empty;
            if (string.IsNullOrEmpty(input11.Text))
            {
                Errors += "חובה להזין נימוקים לבקשה.\n";
                input11.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input11.ForeColor = System.Drawing.SystemColors.ControlText;
            }


            return Errors;
        }

        public List<string> GetXmlMotionDebtClaim(BaseOpenMotion obj)
        {
            List<string> res = new List<string>();


            obj.Message.DebtClaim = new BaseMotionDebtClaim();
            obj.Message.DebtClaim.DebtClaimDetailes = new BaseMotionDebtClaim.DebtClaimDetailesNode();
            // The type ID is "1" when radioButton1 is checked and "2" otherwise; radioButton1
            // starts checked.
            obj.Message.DebtClaim.DebtClaimDetailes.DebtClaimTypeID = radioButton1.Checked ? "1" : "2";
            obj.Message.DebtClaim.DebtClaimDetailes.DebtDebtor = input1.Text;
            // Key 0 is the blank entry set by InitializeLists and is sent as an empty string; key
            // 3, for example, is sent as "3".
            obj.Message.DebtClaim.DebtClaimDetailes.DebtStatusTypeID = (input2.SelectedKeyValueItem.Key != 0) ? input2.SelectedKeyValueItem.Key.ToString() : "";



            // Each optional node is created and filled only when its checkbox is checked;
            // otherwise this method does not assign it on the new DebtClaim.
            if (checkBox2.Checked)
            {
                obj.Message.DebtClaim.AddressCreditor = new BaseMotionDebtClaim.AddressCreditorNode();
                obj.Message.DebtClaim.AddressCreditor.IsUpdateAddress = true;
                obj.Message.DebtClaim.AddressCreditor.StreetAndBuilding = input3.Text;
                obj.Message.DebtClaim.AddressCreditor.CityID = (input4.SelectedKeyValueItem.Key != 0) ? input4.SelectedKeyValueItem.Key.ToString() : "";
                // checkBox1 is read only inside this branch, so its state is ignored while the
                // address group is off.
                obj.Message.DebtClaim.AddressCreditor.IsTerritories = checkBox1.Checked;
                obj.Message.DebtClaim.AddressCreditor.ZipCode = input5.Text;
                obj.Message.DebtClaim.AddressCreditor.AddressDesc = input9.Text;
            }

            if (checkBox3.Checked)
            {
                obj.Message.DebtClaim.AccountCreditor = new BaseMotionDebtClaim.AccountCreditorNode();
                obj.Message.DebtClaim.AccountCreditor.BankID = input6.Text;
                obj.Message.DebtClaim.AccountCreditor.BankBranchID = input7.Text;
                obj.Message.DebtClaim.AccountCreditor.AccountNumber = input8.Text;
                obj.Message.DebtClaim.AccountCreditor.IsUpdateCreditAccount = true;
            }

            if (checkBox4.Checked)
            {
                obj.Message.DebtClaim.MailCredito = new BaseMotionDebtClaim.MailCreditoNode();
                obj.Message.DebtClaim.MailCredito.IsUpdateMailAddress = true;
                obj.Message.DebtClaim.MailCredito.MailAddress = input10.Text;
            }


            obj.Message.MotionData.Explanation = input11.Text;

            obj.Message.Type = "DebtClaim";

            obj.Message.MotionData.MotionTypeID = 79;


            // The result always holds a single string, the serialization of the whole obj,
            // including anything the caller set before this call.
            res.Add(Helper.Serialze(obj));

            return res;
        }




        #region Fronet Event


        /// <summary>
        /// Unchecking hides the address group and empties its inputs. checkBox1 is only hidden and
        /// keeps its Checked value.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox1.Visible = true;
                input3.Visible = true;
                input4.Visible = true;
                input5.Visible = true;
                input9.Visible = true;
            }
            else
            {
                checkBox1.Visible = false;
                input3.Visible = false;
                input4.Visible = false;
                input5.Visible = false;
                input9.Visible = false;


                input3.Text = string.Empty;
                input4.Text = string.Empty;
                input5.Text = string.Empty;
                input9.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shows or hides the bank inputs; hiding also empties them so no old account data is sent.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox3.Checked)
            {
                input6.Visible = true;
                input7.Visible = true;
                input8.Visible = true;
            }
            else
            {
                input6.Visible = false;
                input7.Visible = false;
                input8.Visible = false;


                input6.Text = string.Empty;
                input7.Text = string.Empty;
                input8.Text = string.Empty;
            }
        }

        /// <summary>
        /// The email input is emptied whenever it is hidden.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox4.Checked)
            {
                input10.Visible = true;
            }
            else
            {
                input10.Visible = false;
                input10.Text = string.Empty;
            }
        }

        #endregion

    }
}
