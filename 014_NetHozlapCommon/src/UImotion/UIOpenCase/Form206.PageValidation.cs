/*
 * Validates the debt-fund and verdict-detail pages of the case wizard form, and gathers the
 * creditor, debtor and debt-fund entries before the whole form is accepted. Each page check clears
 * its own error label and appends one line for each failing field, built from ErrorMessage
 * field-name and message lookups. When any line was written, the check sets a Tag on the label and
 * returns false. ValidateAllPage runs the creditor, debtor, debt-fund and verdict checks in turn,
 * moves each valid page into its numbered list and clears it, then decides the overall result from
 * page emptiness, list counts and the verdict label.
 */
using System.Windows.Forms;
using static NetHozlapCommon.Data.TelveraRepository;
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.Model.Common;
using NetHozlapCommon.Shared;


namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public partial class Form206 : Form
    {
        /// <summary>
        /// בדיקת תקינות דף פרטי קרן החוב
        /// </summary>
        private bool ValidateDebtFund()
        {
            // Clearing first matters because every failing check below concatenates onto
            // label8.Text, and the final emptiness test decides the result. For example, an
            // unparseable amount plus an invalid date leave two newline-ended lines, and the
            // method returns false.
            label8.Text = string.Empty;
            //סוג קרן חוב

            if (input39.SelectedKeyValueItem.Key == 0)
                label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 10).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");


            //סכום קרן חוב
            if (!input28.Text.validDouble())
                label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "\n");


            //תאריך קרן חוב
            if (!input26.Text.validDateTime())
                label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value, "\n");

            //סוג ריבית
            if (input30.SelectedKeyValueItem.Key == 0)
                label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");

            // The start fund and period fields are checked only for an interest type whose key is
            // outside 0, 2, 3, 4, 5 and 12. For example, key 7 checks input31, input34 or input35,
            // and input36, while key 3 skips all three.
            if (input30.SelectedKeyValueItem.Key != 0
                && input30.SelectedKeyValueItem.Key != 3
                && input30.SelectedKeyValueItem.Key != 4
                && input30.SelectedKeyValueItem.Key != 5
                && input30.SelectedKeyValueItem.Key != 2
                && input30.SelectedKeyValueItem.Key != 12)
            {
                //קרן ממנה מתחיל המרוץ
                if (input31.SelectedKeyValueItem.Key == 0)
                    label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");


                // The number in input34 is required only when nothing is selected in input35 (key
                // 0). The message names both fields, since filling either one satisfies the rule.
                if (input35.SelectedKeyValueItem.Key == 0)
                    if (!input34.Text.validInt())
                        label8.Text = string.Concat(label8.Text,
                            ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value, " או ",
                            ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value, " ",
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ",
                            ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "\n");

                // input36 must pass validIntTwoDigits only for interest types 7, 8 and 10, which
                // are a subset of the keys that reach this block.
                if ((input30.SelectedKeyValueItem.Key == 7
                    || input30.SelectedKeyValueItem.Key == 8
                    || input30.SelectedKeyValueItem.Key == 10)
                    && !input36.Text.validIntTwoDigits())
                    label8.Text = string.Concat(label8.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value, "\n");
            }

            // label8.Tag is written only on failure and is left as it was on success.
            if (label8.Text != string.Empty)
            {
                label8.Tag = 4;
                return false;
            }

            return true;
        }


        /// <summary>
        /// בדיקת תקינות עמוד פרטי קרן חוב ריקים
        /// </summary>
        /// <returns></returns>
        private bool ValidatePageDebtFundEmpty()
        {
            // Treats the page as empty when both combo boxes still show their default display text
            // and every text field is empty. Any typed character or other selection makes it
            // non-empty. The comparison uses Text, not the selected keys.
            if (input39.Text == "קרן חוב"
                && input28.Text == string.Empty
                && input26.Text == string.Empty
                && input30.Text == "חוק פסיקת ריבית - משפטית"
                && input34.Text == string.Empty
                && input35.Text == string.Empty
                && input31.Text == string.Empty
                && input36.Text == string.Empty)
            {

                return true;
            }

            return false;
        }

        /// <summary>
        /// בדיקת תקינות של כל הפורם כולל הכנסתו לבסיס נתונים דרך הפונקציה הליבה.
        /// </summary>
        /// <returns>True: אם הכל תקין</returns>
        private bool ValidateAllPage()
        {
            // label7 collects the names of pages that failed. It is rebuilt on each call, and the
            // final check below never reads it.
            label7.Text = string.Empty;

            if (ValidateCreaditorProfile())
            {
                // New entries are keyed by count plus one, so an empty list gets key 1 and a list
                // holding two entries gets key 3. Each call builds a new empty party list, so no
                // party list is shared between entries.
                var index = ListBoxCreditors.Count + 1;
                ListBoxCreditors.Add(index, CreateCreditorProfile(true, new List<TelveraCaseParty>()));

                CleanInputCreditor();
            }
            else
                label7.Text +=
                    ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 1).Value;

            if (ValidateDebtorProfile())
            {
                var index = ListBoxDebtors.Count + 1;
                ListBoxDebtors.Add(index, CreateDebtorProfile(true, new List<TelveraCaseParty>()));

                CleanInputDebtor();
            }
            else
                label7.Text +=
                        ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 2).Value;
            
            // When ValidateDebtFund fails, the page keeps its input and its name is appended to
            // label7. The result depends only on what the final condition tests, not on label7.
            if (ValidateDebtFund())
            {
                var index = ListBoxDebtFund.Count + 1;
                ListBoxDebtFund.Add(index, CreateDebtFund(true, new List<TelveraCheckCaseDetail>()));

                CleanDebtFund();
            }
            else
                label7.Text +=
                    ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 4).Value;

            // Here this page's result adds its name to the message and the final check below also
            // requires it. Nothing is added to a list and nothing is cleared.
            if (!ValidateVerdictCaseDetail())
                label7.Text +=
                    ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 5).Value;
           

            // Returns true only when all three entry pages read as empty, each list holds at
            // least one entry and the verdict details are valid. A page with valid input was already moved into its list and cleared
            // above, so this passes once everything entered has been collected.
            if( ValidatePageCreditorEmpty()
                && ValidatePageDebtorEmpty()
                && ValidatePageDebtFundEmpty()
                && ListBoxDebtFund.Count != 0
                && ListBoxCreditors.Count!=0
                && ListBoxDebtors.Count != 0
                && label2.Text == string.Empty)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Resets lastValidateMessage and returns true for any page number. The zero-based
        /// wizPageNumber is shifted by one, so page 0 selects case 1, and numbers outside 1 to 4
        /// skip the switch with the same result.
        /// </summary>
        private bool ValidatePage(int wizPageNumber)
        {
            lastValidateMessage = "";
            switch (wizPageNumber +1 )
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }
            return true;
        }

        /// <summary>
        /// ולידציה על פרטי תיק פסיקה
        /// </summary>
        /// <returns></returns>
        private bool ValidateVerdictCaseDetail()
        {
            // ValidateAllPage reads label2 for its final decision, so clearing it on every call
            // keeps an earlier failure from blocking a later success.
            label2.Text = string.Empty;
            // The case type in input29 decides which fields are required. Key 1 needs input22
            // selected and a new-style number in input27. Key 2 also needs input32 and an
            // old-style number. Key 3 checks only that the two combo boxes show text. Any other
            // key, including 0, adds one error line.
            switch (input29.SelectedKeyValueItem.Key)
            {
                case 1:
                    //תיק יסוד
                    if (input22.SelectedKeyValueItem.Key == 0)
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");

                    //אם יש תיק פשיטת רגל קיים חובה שלמלא את המספר החדש
                    if (input27.Text == string.Empty || !ValidateNewCourtCase())
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value, "\n");
                    break;
                case 2:
                    //תיק יסוד
                    if (input22.SelectedKeyValueItem.Key == 0)
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 29).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");
                    //תיק יסוד
                    if (input32.SelectedKeyValueItem.Key == 0)
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");
                    //אם יש תיק פשיטת רגל קיים חובה שלמלא את המספר החדש
                    if (input27.Text == string.Empty || !ValidateOldCourtCase())
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value, "\n");
                    break;
                case 3:
                    // This case checks displayed text rather than the selected key, unlike cases 1
                    // and 2.
                    if (input22.Text == string.Empty)
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");

                    if (input32.Text == string.Empty)
                        label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value, " או ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value, "\n");
                    break;
                default:
                    label2.Text = string.Concat(label2.Text, ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value, " ", ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value, "\n");

                    break;
            }

            if (label2.Text != string.Empty)
            {
                // On failure label2.Tag is set to 7; on success the Tag is left unchanged.
                label2.Tag = 7;
                return false;
            }

            return true;
        }


        /// <summary>
        /// בדיקה כדי לוודאח שהמשתמש בחרת מספר תיק פשיטת רגל חדש
        /// </summary>
        /// <returns></returns>
        private bool ValidateNewCourtCase()
        {
            // IsMatch is not anchored, so the pattern may occur anywhere in the trimmed text, and
            // \d* allows zero leading digits. Both 1234-56-78 and -56-78 match, while 1234/56 does
            // not. Callers test for empty text first, so the short-circuit skips this on empty
            // input.
            if (Regex.IsMatch(input27.Text.Trim(), @"\d*\-\d{2}\-\d{2}"))
                // match
                return true;
            else
                return false;
        }
        /// <summary>
        /// בדיקה כדי לוודאח שהמשתמש בחרת מספר תיק פשיטת רגל ישן
        /// </summary>
        /// <returns></returns>
        private bool ValidateOldCourtCase()
        {
            // This check is also unanchored: 123/45 and /45 match, and so does 123/456, since only
            // two digits after the slash are needed.
            if (Regex.IsMatch(input27.Text.Trim(), @"\d*\/\d{2}"))
                // match
                return true;
            else
                return false;
        }

    }
}
