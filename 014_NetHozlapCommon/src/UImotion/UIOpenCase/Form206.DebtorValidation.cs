/*
 * Checks the debtor fields of Form206 before the form continues, writing error lines into label4
 * and, in one case, label9. ValidateDebtorProfile runs each field check in a fixed order and keeps
 * a running failure count. The count decides which label later messages go to, so reordering the
 * checks changes the output. ValidatePageDebtorEmpty separately reports whether every debtor text
 * box is blank.
 */
namespace NetHozlapCommon.UImotion.UIOpenCase
{
    using System.Linq;
    using System.Windows.Forms;

    using NetHozlapCommon.UImotion;
    using NetHozlapCommon.UImotion.UIOpenCase;

    using NetHozlapCommon.Shared;
    using NetHozlapCommon.WebApi;
    using NetHozlapCommon.Model;

    using UImotion;

    public partial class Form206 : Form
    {
        /// <summary>
        /// Returns false when any message reached label4. Messages are built by looking up
        /// field-name and message texts in ErrorMessage by integer key.
        /// </summary>
        bool ValidateDebtorProfile()
        {
            // Counts failures so far; it switches the last three checks between label4 and label9.
            int failCounter = 0;
            label4.Text = string.Empty;
            label9.Text = string.Empty;



            // If input13 has a nonzero selected key, that key is passed to GetCityZipCode before
            // any field check runs.
            var srecord = input13.SelectedKeyValueItem;
            if (srecord.Key != 0)
            {



                srecord = input13.SelectedKeyValueItem;
                wsRepositorySysTable.GetCityZipCode(srecord.Key);
            }

            if (!Helper.validStrHebrew(input18.Text))
            {
                label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                failCounter += 1;
            }

            if (!Helper.validStrHebrew(input17.Text))
            {
                label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 2).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 2).Value + "\n";
                failCounter += 1;
            }



            // Fails when input16 has no selected key (key 0) or its text is empty.
            srecord = input16.SelectedKeyValueItem;
            if (srecord.Key == 0 || input16.Text == string.Empty)
            {

                label4.Text = label4.Text + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";
                failCounter += 1;

            }

            srecord = input16.SelectedKeyValueItem;
            // Helper.validID runs only when input16's key is 1; an empty input15 fails whatever
            // the key.
            if (((srecord.Key == 1) && !Helper.validID(input15.Text)) || (string.IsNullOrEmpty(input15.Text)))
            {
                label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                failCounter += 1;
            }

            // input10 and input11 are optional: they are validated only when they hold
            // non-whitespace text.
            if (!string.IsNullOrWhiteSpace(input10.Text) && !Helper.validEmail(input10.Text))
            {
                label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 8).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                failCounter += 1;
            }
            if (!string.IsNullOrWhiteSpace(input11.Text) && !FormatHelper.validPhoneNumber(input11.Text))
            {
                label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 9).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                failCounter += 1;
            }

            srecord = input13.SelectedKeyValueItem;
            if (srecord.Key == 0 || string.IsNullOrEmpty(input13.Text))
            {

                // When exactly four failures are already counted, this message goes to label9 and
                // the counter is not increased. With three failures so far, for example, a missing
                // input13 makes the count 4, so the input12 and input14 messages then go to
                // label9.
                if (failCounter != 4)
                {
                    label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                    failCounter += 1;
                }
                else
                {
                    label9.Text = label9.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 6).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                }

            }

            // Helper.nzInt's result is tested for zero, so this check also fails when input12
            // holds the text "0".
            if (Helper.nzInt(input12.Text) == 0)
            {

                if (failCounter != 4)
                {
                    label4.Text = label4.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי " + "\n";
                    failCounter += 1;
                }
                else
                {
                    label9.Text = label9.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 7).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "או שגוי " + "\n";
                }
            }

            if (string.IsNullOrEmpty(input14.Text))
            {

                // A missing input14 adds a fixed message but never increases failCounter.
                if (failCounter != 4)
                {
                    label4.Text = label4.Text + "חסר כתובת \n";

                }
                else
                {
                    label9.Text = label9.Text + "חסר כתובת \n";
                }

            }


            // Only label4 decides the result, so messages sent to label9 alone still let
            // validation pass.
            if (label4.Text != string.Empty)
            {
                label4.Tag = 2;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns true only when all eight text boxes hold exactly empty text. Whitespace counts
        /// as content, and input16 is not checked.
        /// </summary>
        bool ValidatePageDebtorEmpty()
        {

            if (
input18.Text == string.Empty
&& input17.Text == string.Empty
&& input15.Text == string.Empty
&& input14.Text == string.Empty
&& input13.Text == string.Empty
&& input12.Text == string.Empty
&& input11.Text == string.Empty
&& input10.Text == string.Empty
            )
            {
                return true;
            }


            return false;

        }

    }
}
