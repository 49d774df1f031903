/*
 * Validates the creditor-profile inputs on Form206 and checks whether the page was left blank.
 * ValidateCreaditorProfile clears both message labels, runs each field check in a fixed order and
 * appends one line per failure to label3. It counts failures so that, once exactly four are
 * recorded, later messages go to label1 instead. Pass or fail depends on label3 alone.
 * ValidatePageCreditorEmpty is a separate all-blank test that touches no labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form206
    {
        private bool ValidateCreaditorProfile()
        {
            // Number of failures so far; it decides which label the city, number and address
            // messages below go to.
            int count = 0;
            // Both labels are cleared first so messages from an earlier run don't decide this
            // run's result.
            label3.Text = String.Empty;
            label1.Text = String.Empty;

            KeyValuePair<int, string> cityZipcode = input6.SelectedKeyValueItem;
            if (cityZipcode.Key != 0)
            {
                cityZipcode = input6.SelectedKeyValueItem;
                WebApi.wsRepositorySysTable.GetCityZipCode(cityZipcode.Key);
            }

            if (!Helper.validStrHebrew(input1.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                count++;
            }
            if (!Helper.validStrHebrew(input2.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                count++;
            }
            if (input3.SelectedKeyValueItem.Key == 0 || input3.Text == String.Empty)
            {
                label3.Text += ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";
                count++;
            }
            // With type key 1 the value must also pass validID; an empty value fails for any type,
            // while other non-empty types pass without a format check.
            if ((input3.SelectedKeyValueItem.Key == 1 && !Helper.validID(input4.Text)) || string.IsNullOrEmpty(input4.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                count++;
            }
            // Email and phone are optional: blank or whitespace-only values are skipped and only
            // filled values are format-checked.
            if (!String.IsNullOrWhiteSpace(input9.Text) && !Helper.validEmail(input9.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                count++;
            }
            if (!String.IsNullOrWhiteSpace(input8.Text) && !FormatHelper.validPhoneNumber(input8.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                count++;
            }
            if (input6.SelectedKeyValueItem.Key == 0 || string.IsNullOrEmpty(input6.Text))
            {
                // Only a count of exactly four sends this message to label1. For example, after
                // four earlier failures it goes to label1 and count stays at four; with two or
                // five it goes to label3.
                if (count != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    count++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                }
            }
            // Fails whenever nzInt returns zero for the text.
            if (Helper.nzInt(input7.Text) == 0)
            {
                if (count != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                    count++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                }
            }
            // This check never increments count, so it changes no later routing.
            if (String.IsNullOrEmpty(input5.Text))
            {
                if (count != 4)
                {
                    label3.Text += "חסר כתובת \n";
                }
                else
                {
                    label1.Text += "חסר כתובת \n";
                }
            }
            // Only label3 decides the result. label1 gets text only when count is four, and then
            // label3 already holds four messages.
            if (label3.Text != String.Empty)
            {
                // Tag is set only on failure; a passing run leaves it as it was.
                label3.Tag = 1;
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool ValidatePageCreditorEmpty()
        {
            // input3 is not part of the test, and the exact String.Empty comparison means a field
            // holding only spaces counts as filled.
            if (input1.Text == String.Empty && input2.Text == String.Empty && input4.Text == String.Empty && input5.Text == String.Empty && input6.Text == String.Empty && input7.Text == String.Empty && input8.Text == String.Empty && input9.Text == String.Empty)
            {
                return true;
            }
            return false;
        }
    }
}
