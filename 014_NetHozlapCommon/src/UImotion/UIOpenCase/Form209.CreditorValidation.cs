/*
 * Checks the creditor (third-party) section of Form209 and reports problems on the form itself.
 * The profile check clears label3 and label1 and runs each field rule in turn. For each failure it
 * appends a Hebrew line built from ErrorMessage field-name and message lookups, keyed by number. A
 * running error count decides whether the city, zip and address lines go to label3 or label1. A
 * separate check reports whether all of the section's text fields are empty.
 */
using NetHozlapCommon.Model.Common;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form209 : Form
    {

        #region Function




        /// <summary>
        /// בודק האם הנתונים בטופס צד ג' מלאים ותקינים, במידה ויש שיגיאה מדליק את הלייבל המתאים ופולט הודענת שגיאה
        /// </summary>
        /// <returns></returns>
        private bool ValidateCreaditorProfile()
        {

            // Counts the failures appended to label3. The missing-address line is appended without
            // being counted.
            int i = 0;
            label3.Text = "";
            label1.Text = "";
            // The city zip-code lookup runs only when a city is selected, and its return value is
            // not used here.
            if (input6.SelectedKeyValueItem.Key != 0)
            {

                wsRepositorySysTable.GetCityZipCode(input6.SelectedKeyValueItem.Key);


            }
            // validate input1
            if (!input1.Text.validStrHebrew())
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                    + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                i++;
            }
            // validate input2


            if (!input2.Text.validStrHebrew())
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                    + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                i++;
            }

            //validate input3
            if (input3.SelectedKeyValueItem.Key == 0 || input3.Text == string.Empty)
            {
                // input3 fails when nothing is selected (key 0) or when its text is empty.
                label3.Text += ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                           + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";

                i++;
            }
            //validate if idNumber
            if (input3.SelectedKeyValueItem.Key == 1 && !input4.Text.validID() || string.IsNullOrEmpty(input4.Text))
            {
                // Because && binds tighter than ||, an empty input4 fails whatever input3 holds.
                // The validID check applies only when input3's key is 1.
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                    + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";

                i++;
            }
            //validate input9
            if (!input9.Text.validEmail() && !string.IsNullOrWhiteSpace(input9.Text))
            {
                // Email, and phone below, are optional: a blank value passes, and only non-blank
                // text is validated.
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";

                i++;
            }
            //validate input8
            if (!input8.Text.validPhoneNumber() && !string.IsNullOrWhiteSpace(input8.Text))
            {
                label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";

                i++;
            }
                      
            if (input6.SelectedKeyValueItem.Key == 0 || string.IsNullOrEmpty(input6.Text))//City
            {

                // When exactly four failures are already counted, the city line goes to label1 and
                // i is not incremented, so the zip and address lines then follow it to label1. For
                // example, with 3 earlier failures the city line lands in label3, i becomes 4, and
                // the zip line goes to label1.
                if (i != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " "
                  + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    i++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " "
                 + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                }

            }

            // A zip value that nzInt turns into 0 fails, and the same four-failure rule picks the
            // label.
            if (input7.Text.nzInt() == 0)//ZipCode
            {
                if (i != 4)
                {
                    label3.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value
                    + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                    + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";

                    i++;
                }
                else
                {
                    label1.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value
                       + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או "
                       + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי \n";
                }
            }

            if (string.IsNullOrEmpty(input5.Text))
            {
                if (i != 4)
                {
                    label3.Text += "חסר כתובת \n";

                }
                else
                {
                    label1.Text += "חסר כתובת \n";
                }
            }

            // label1 gets text only when label3 already holds four lines, so any failure makes
            // this return false. label3.Tag is set to 1 just before that.
            if (label3.Text != string.Empty)
            {

                label3.Tag = 1;
                return false;
            }
            return true;
        }


        /// <summary>
        /// בודקת במקרה של צד ג' אם הטופס ריק
        /// </summary>
        /// <returns></returns>
        private bool ValidatePageCreditorEmpty()

        {

            // Compares against string.Empty exactly, so a whitespace-only field counts as filled.
            // input3 is not part of this check.
            if (input1.Text == string.Empty &&
                input2.Text == string.Empty &&
                input4.Text == string.Empty &&
                input5.Text == string.Empty &&
                input6.Text == string.Empty &&
                input7.Text == string.Empty &&
                input8.Text == string.Empty &&
                input9.Text == string.Empty)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
