/*
 * Validates a set of form fields and writes one Hebrew error line per failing field into label3 or
 * label1, building each line from the ErrorMessage lookup tables. ValidateCreaditorProfile runs
 * its checks in a fixed order and keeps a running error count. That count decides which label
 * receives the messages from the last three checks. The method reports success only when label3
 * stays empty. ValidatePageCreditorEmpty separately reports whether the fields are blank and
 * shares no state with the first method.
 */
using NetHozlapCommon.Model;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form207 : Form
    {
        /// <summary>
        /// Returns false and sets label3.Tag to 1 when any message lands in label3. Both labels are
        /// cleared first so that messages from an earlier call do not pile up.
        /// </summary>
        private bool ValidateCreaditorProfile()
        {
            // Counts failures from every check up to the input7 check; the input5 check never
            // increments it.
            int errorCnt = 0;
            label3.Text = String.Empty;
            label1.Text = String.Empty;
            KeyValuePair<int, string> selectedItem;

            selectedItem = input6.SelectedKeyValueItem;
            // A key of 0 skips the lookup; the same key value is treated as a missing selection in
            // the input6 check further down.
            if (selectedItem.Key != 0)
            {
                selectedItem = input6.SelectedKeyValueItem;
                wsRepositorySysTable.GetCityZipCode(selectedItem.Key);
            }

            if (!Helper.validStrHebrew(input1.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value +
                    " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value +
                    "\n";
                errorCnt++;
            }
            if (!Helper.validStrHebrew(input2.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value +
                    " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value +
                    "\n";
                errorCnt++;
            }
            selectedItem = input3.SelectedKeyValueItem;
            // Fails when no item with a nonzero key is selected or when the box text is empty.
            if (selectedItem.Key == 0 || input3.Text == string.Empty)
            {
                label3.Text += ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";
                errorCnt++;
            }
            selectedItem = input3.SelectedKeyValueItem;
            // input4 is always required, but only when input3's selected key is 1 must it also
            // pass Helper.validID, so other keys accept any non-empty text.
            if ((selectedItem.Key == 1 && !Helper.validID(input4.Text)) || string.IsNullOrEmpty(input4.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                errorCnt++;
            }
            // input9 and input8 are optional: blank or whitespace-only text skips their format
            // checks.
            if (!string.IsNullOrWhiteSpace(input9.Text) && !Helper.validEmail(input9.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                errorCnt++;
            }
            if (!string.IsNullOrWhiteSpace(input8.Text) && !FormatHelper.validPhoneNumber(input8.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                errorCnt++;
            }
            selectedItem = input6.SelectedKeyValueItem;
            if (selectedItem.Key == 0 || string.IsNullOrEmpty(input6.Text))
            {
                // When the count is exactly 4 here, the message goes to label1 and the count stays
                // 4, so the input7 and input5 messages also go to label1. For example, failures on
                // input1 to input4 with blank input8 and input9 give 4. Three failures plus this
                // one give 4, which redirects only the later two. Counts of 5 or 6 keep messages
                // in label3.
                if (errorCnt != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    errorCnt++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                }
            }
            // Any text that Helper.nzInt turns into 0 is reported as missing or invalid.
            if (Helper.nzInt(input7.Text) == 0)
            {
                if (errorCnt != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                    errorCnt++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                }
            }

            // Adds a message but leaves errorCnt unchanged.
            if (string.IsNullOrEmpty(input5.Text))
            {
                if (errorCnt != 4)
                {
                    label3.Text += "חסר כתובת " + "\n";
                }
                else
                {
                    label1.Text += "חסר כתובת " + "\n";
                }
            }

            // Only label3 decides the result; whenever label1 is written, label3 already holds
            // four messages, so the result is false anyway.
            if (label3.Text != string.Empty)
            {
                label3.Tag = 1;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only when every listed text is exactly empty. input3 is not checked, and
        /// whitespace-only text counts as filled.
        /// </summary>
        private bool ValidatePageCreditorEmpty()
        {
            if (input1.Text == string.Empty && input2.Text == string.Empty && input4.Text == string.Empty && input5.Text == string.Empty && input6.Text == string.Empty && input7.Text == string.Empty && input8.Text == string.Empty && input9.Text == string.Empty)
            {
                return true;
            }

            return false;
        }
    }
}
