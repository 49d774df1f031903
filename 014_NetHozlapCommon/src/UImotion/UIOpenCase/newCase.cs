/*
 * Validates the debtor section of the new-case form and reports whether that section is blank.
 * ValidateDebtorProfile checks each debtor input in turn. It appends messages built from
 * ErrorMessage lookups to label4 and counts them. Once exactly four are counted, the city, house
 * number and address messages go to label9 instead, and only label4 decides the result.
 * ValidatePageDebtorEmpty reports whether all eight debtor text inputs are empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Shared;
using System.Linq;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Model;


namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class newCase : Form
    {
        /// <summary>
        /// Returns true only when label4 stays empty, so label9 messages never fail it. Both labels
        /// are cleared first so that messages from an earlier call do not remain.
        /// </summary>
        bool ValidateDebtorProfile()
        {
            // Counts the errors written to label4. A count of exactly 4 later sends messages to
            // label9.
            int intError = 0;
            label4.Text = string.Empty;
            label9.Text = string.Empty;

            var city = input13.SelectedKeyValueItem;
            // A city key of 0 means no city was chosen, so the zip code lookup runs only for a
            // real selection.
            if (city.Key != 0)
            {
                city = input13.SelectedKeyValueItem;
                wsRepositorySysTable.GetCityZipCode(city.Key);
            }
            if (!Helper.validStrHebrew(input18.Text))
            {
                label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                         + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                intError++;
            }
            if (!Helper.validStrHebrew(input17.Text))
            {
                label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                        + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                intError++;
            }
            // The id type needs both a nonzero key and visible text.
            if (input16.SelectedKeyValueItem.Key == 0 || input16.Text == String.Empty)
            {
                label4.Text += ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";
                intError++;
            }
            // Because && binds before ||, this fails when the type key is 1 and the number is
            // invalid, or whenever the number is empty, whatever the type.
            if (input16.SelectedKeyValueItem.Key == 1 && !Helper.validID(input15.Text) || string.IsNullOrEmpty(input15.Text))//ת"ז
            {
                label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                     + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                intError++;
            }
            // Email and phone are optional and are checked only when something other than
            // whitespace was entered.
            if (!String.IsNullOrWhiteSpace(input10.Text) && !Helper.validEmail(input10.Text))
            {
                label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                intError++;
            }
            if (!String.IsNullOrWhiteSpace(input11.Text) &&
                !FormatHelper.validPhoneNumber(input11.Text))
            {
                label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                intError++;
            }
            // When intError is exactly 4, the message goes to label9 and is not counted. Example:
            // three earlier errors plus a missing city put the city message in label4 and raise
            // the count to 4, so a missing house number then lands in label9.
            if (input13.SelectedKeyValueItem.Key == 0 || string.IsNullOrEmpty(input13.Text))
            {
                if (intError != 4)
                {
                    label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    intError++;
                }
                else
                {
                    label9.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                }
            }
            if (Helper.nzInt( input12.Text) == 0)//מספר בית
            {
                if (intError != 4)
                {
                    label4.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                        + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                    intError++;
                }
                else
                {
                    label9.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                        + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                }
            }
            // The address message is never counted, whichever label it goes to.
            if (string.IsNullOrEmpty(input14.Text))//חסר כתובת
            {
                if (intError != 4)
                {
                    label4.Text += "חסר כתובת \n";
                }
                else
                {
                    label9.Text += "חסר כתובת \n";
                }

            }
            // Only label4 decides failure, and its Tag is set to 2 before returning false.
            if (label4.Text != string.Empty)
            {
                label4.Tag = 2;
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when all eight text inputs hold exactly the empty string. A single space
        /// counts as filled, and input16 is not checked.
        /// </summary>
        bool ValidatePageDebtorEmpty()
        {
            if (input18.Text == String.Empty && input17.Text == String.Empty && input15.Text == String.Empty && input14.Text == String.Empty &&
                input13.Text == String.Empty && input12.Text == String.Empty && input11.Text == String.Empty && input10.Text == String.Empty)
                return true;
            return false;
        }

    }
}
