/*
 * Checks a fixed sequence of input controls on the form and, for each failure, appends one line to
 * label8 built from ErrorMessage lookups of a field name and one or two messages. A local counter
 * tracks how many lines label8 holds. Once it reaches six, further failures go to label12 instead,
 * so label8 never shows more than six lines. Some checks run only for certain keys selected in
 * input30, and some depend on input35 and input34 together. The result is false, with label8.Tag
 * set to 4, whenever label8 received any text; otherwise it is true.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using System.Net.Mail;
using ObroRix;
using iTextSharp.text.pdf;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form205 : Form
    {


        /// <summary>
        /// Returns true only when no check failed. The checks always run in the order written, and
        /// that order decides which failures land in label8 and which spill over into label12.
        /// </summary>
        private bool ValidateDebtFund()
        {
            // Counts only the lines written to label8, not all failures. Lines routed to label12
            // leave it unchanged, so it never goes past 6.
            Int32 fildsToValidate = 0;
            // Clearing both labels keeps messages from an earlier call from piling up, and makes
            // the final emptiness test reflect this call alone.
            label8.Text = string.Empty;
            label12.Text = string.Empty;

            #region personal details

            #region input27

            // The first five checks always write to label8 without testing the cap. At most four
            // failures can come before any of them, so the counter cannot yet be 6.
            if (!Helper.validInt(input27.Text))
            {
                // Each line is the field name for key 24, then message 1 and message 4 joined by
                // the literal " או ", ended by a newline.
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 24).Value + " " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                        + "\n";
                fildsToValidate++;
            }

            #endregion

            #region input28

            // Same pattern as above, except the text must pass the double check rather than the
            // int check, and field name 12 is used.
            if (!Helper.validDouble(input28.Text))
            {
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                        + "\n";
                fildsToValidate++;
            }
            #endregion

            #region input29

            // A date failure pairs message 1 with message 6 instead of message 4.
            if (!Helper.validDateTime(input29.Text))
            {
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 13).Value + " " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value
                                                        + "\n";
                fildsToValidate++;
            }

            #endregion

            #region input26

            // A selected key of 0 counts as nothing chosen. Selection failures add message 5
            // alone, with no joined alternative.
            if (input26.SelectedKeyValueItem.Key == 0)
            {
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 25).Value + " " +
                        ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                        + "\n";
                fildsToValidate++;
            }
            #endregion

            #region input33

            // input33 follows the same selection rule as input26, under field name 21.
            if (input33.SelectedKeyValueItem.Key == 0)
            {
                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 21).Value + " " +
                       ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                     + "\n";
                fildsToValidate++;
            }

            #endregion

            #region input22

            // From here on, every failure tests the cap. While label8 holds fewer than six lines,
            // the line goes there and the counter rises; at six it goes to label12 and the counter
            // stays. Example: invalid input27, input28 and input29 plus unselected input26 and
            // input33 give a count of 5. An unselected input22 then becomes the sixth label8 line,
            // and a later invalid input37 goes to label12.
            if (input22.SelectedKeyValueItem.Key == 0)
            {
                if (fildsToValidate != 6)
                {
                    label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 22).Value + " " +
                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                         + "\n";
                    // Incrementing only on the label8 branch is what holds the counter at six once
                    // the cap is reached.
                    fildsToValidate++;
                }
                else
                {
                    // Overflow lines keep the same text format but do not raise the counter, so
                    // label12 can collect any number of them.
                    label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 22).Value + " " +
                             ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                           + "\n";
                }
            }
            #endregion

            #region input37

            // input37 uses the same integer test and message pair as input27, under field name 23.
            if (!Helper.validInt(input37.Text))
            {
                if (fildsToValidate != 6)
                {
                    label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 23).Value + " " +
                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                + " או " +
                   ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                             + "\n";
                    fildsToValidate++;
                }
                else
                {
                    label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 23).Value + " " +
                              ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                     + " או " +
                    ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                              + "\n";
                }
            }
            #endregion

            #region input30

            // An unselected input30 is reported here and also skips the whole block below, because
            // that block requires a nonzero key.
            if (input30.SelectedKeyValueItem.Key == 0)
            {
                if (fildsToValidate != 6)
                {
                    label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " +
                          ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                        + "\n";
                    fildsToValidate++;
                }
                else
                {
                    label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " +
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                          + "\n";
                }
            }

            #endregion

            #region Marital status depentend

            // The chain of nested tests admits every nonzero key of input30 except 2, 3, 4, 5 and
            // 12. Only the remaining keys reach the dependent checks below, and each of those
            // checks narrows the keys further on its own.
            if (input30.SelectedKeyValueItem.Key != 0)
            {
                if (input30.SelectedKeyValueItem.Key != 3)
                {
                    if (input30.SelectedKeyValueItem.Key != 4)
                    {
                        if (input30.SelectedKeyValueItem.Key != 5)
                        {
                            if (input30.SelectedKeyValueItem.Key != 2)
                            {
                                if (input30.SelectedKeyValueItem.Key != 12)
                                {
                                    // For keys 8, 9 and 10 this error is added when input31 has no
                                    // selection.
                                    if (input31.SelectedKeyValueItem.Key == 0 && (input30.SelectedKeyValueItem.Key == 8 ||
                                        input30.SelectedKeyValueItem.Key == 9 ||
                                        input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        // Every check in this block uses the same cap test, so the
                                        // sixth failure overall can come from here, after which
                                        // later failures in the block go to label12.
                                        if (fildsToValidate != 6)
                                        {
                                            label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " +
                                                   ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                                                 + "\n";
                                            fildsToValidate++;
                                        }
                                        else
                                        {
                                            label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " +
                                                     ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value
                                                                                   + "\n";
                                        }
                                    }

                                    // For keys 6, 8, 9 and 10 this message is added when input35
                                    // has no selection and input34 is not a valid integer.
                                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text) &&
                                        (input30.SelectedKeyValueItem.Key == 6 ||
                                        input30.SelectedKeyValueItem.Key == 8 ||
                                        input30.SelectedKeyValueItem.Key == 9 ||
                                        input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        // The combined line names fields 17 and 18 together, since
                                        // either one satisfies the check.
                                        if (fildsToValidate != 6)
                                        {
                                            label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " +
                                                       ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " +
                                                       ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                             + "\n";
                                            fildsToValidate++;
                                        }
                                        else
                                        {
                                            label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " +
                                                       ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " +
                                                       ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                             + "\n";
                                        }
                                    }

                                    // Keys 7, 8 and 10 add this message only when input36 fails
                                    // the two-digit check.
                                    if ((input30.SelectedKeyValueItem.Key == 7 ||
                                        input30.SelectedKeyValueItem.Key == 8 ||
                                        input30.SelectedKeyValueItem.Key == 10) && !Helper.validIntTwoDigits(input36.Text))
                                    {
                                        // validIntTwoDigits is used only here; every other numeric
                                        // field uses validInt or validDouble.
                                        if (fildsToValidate != 6)
                                        {
                                            label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " +
                                                          ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                             + "\n";
                                            fildsToValidate++;
                                        }
                                        else
                                        {
                                            label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                             + "\n";
                                        }
                                    }

                                    // For keys 8, 9 and 10, input32 must hold a valid integer; a
                                    // failure is reported under field name 30.
                                    if (!Helper.validInt(input32.Text) && (input30.SelectedKeyValueItem.Key == 8 ||
                                        input30.SelectedKeyValueItem.Key == 9 ||
                                        input30.SelectedKeyValueItem.Key == 10))
                                    {
                                        if (fildsToValidate != 6)
                                        {
                                            label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 30).Value + " " +
                                                          ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                                       + " או " +
                                                                          ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                            + "\n";
                                            fildsToValidate++;
                                        }
                                        else
                                        {
                                            label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 30).Value + " " +
                                                         ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                                      + " או " +
                                                                         ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                           + "\n";
                                        }
                                    }

                                    // This test is not limited to particular input30 keys: any key
                                    // admitted above, such as 7 or 11, reports an invalid input34
                                    // once input35 has a selection. Together with the earlier
                                    // input35-empty check for keys 6, 8, 9 and 10, those four keys
                                    // get the field 17/18 line whenever input34 is invalid, and
                                    // exactly once, since input35 cannot be both empty and
                                    // selected.
                                    if (input35.SelectedKeyValueItem.Key != 0
                                        && !Helper.validInt(input34.Text))
                                    {
                                        if (fildsToValidate != 6)
                                        {
                                            label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " +
                                                         ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " +
                                                         ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                                        + " או " +
                                                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                             + "\n";
                                            fildsToValidate++;
                                        }
                                        else
                                        {
                                            label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " +
                                             ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " +
                                             ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value
                                            + " או " +
                                               ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value
                                                                                 + "\n";
                                        }

                                        // Nested inside the previous block, so input43 is checked
                                        // only when input35 is selected and input34 is invalid.
                                        // Null or empty text fails.
                                        if (string.IsNullOrEmpty(input43.Text))
                                        {
                                            if (fildsToValidate != 6)
                                            {
                                                // This line joins field names 31 and 1 with " או "
                                                // and adds no message part, unlike the other lines.
                                                label8.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 31).Value + " או " +
                                                               ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value
                                                                                 + "\n";
                                                fildsToValidate++;
                                            }
                                            else
                                            {
                                                label12.Text += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 31).Value + " או " +
                                                              ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 1).Value
                                                                                 + "\n";
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            #endregion

            #endregion
         
            // Testing only label8 is enough. label12 receives text only after label8 already holds
            // six lines, so a non-empty label12 always means a non-empty label8.
            if (label8.Text != string.Empty)
            {
                // Tag is set to 4 only on the failing path; a passing call leaves it as it was.
                label8.Tag = 4;
                return false;
            }
            // Reached only when every check passed.
            return true;
        }

    }
}
