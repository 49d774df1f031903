/*
 * Validates the entry pages of a multi-page case-opening form. Each check method clears its own
 * error label, adds one line for each failed rule, built from ErrorMessage field-name and message
 * lookups, and reports failure as a non-empty label. ValidateAllPage runs the pages in order: each
 * entry page that validates becomes a record, is added to its list and has its inputs cleared,
 * while each failing page adds its page name to label7. It then checks the claim-details page. It
 * accepts only when the three entry pages are back at their initial state, every list holds
 * entries and label2 is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenCase;
using DataUI;
using System.Text.RegularExpressions;
using NetHozlapCommon.Shared;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    partial class Form207
    {

        #region בדיקת קרן חוב
        /// <summary>
        /// Rebuilds label8 from scratch so messages from an earlier run do not pile up, and on any
        /// failure tags it with 4 and returns false. Each error line is a field name followed by
        /// one or two message texts joined with the Hebrew " או " ("or").
        /// </summary>
        private bool ValidateDebtFund()
        {
            label8.Text = string.Empty;
            if (input39.SelectedKeyValueItem.Key == 0)
                label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 10).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

            if (!Helper.validDouble(input28.Text))
                label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 12).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";

            if (!Helper.validDateTime(input26.Text))
                label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 14).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";

            if (input30.SelectedKeyValueItem.Key == 0)
                label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 16).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

            if (input30.SelectedKeyValueItem.Key != 0 && input30.SelectedKeyValueItem.Key != 3 && input30.SelectedKeyValueItem.Key != 4 && input30.SelectedKeyValueItem.Key != 5 && input30.SelectedKeyValueItem.Key != 2 && input30.SelectedKeyValueItem.Key != 12)
            {
                if (input31.SelectedKeyValueItem.Key == 0)
                    label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 20).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                // Fails only when input35 has no selection and input34 also fails validInt, so
                // filling either one is enough.
                if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text))
                    label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 17).Value + " או " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 18).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";

                // Keys 7, 8 and 10 also need input36 to pass validIntTwoDigits; for key 9 the
                // field is ignored.
                if ((input30.SelectedKeyValueItem.Key == 7 || input30.SelectedKeyValueItem.Key == 8 || input30.SelectedKeyValueItem.Key == 10) && !Helper.validIntTwoDigits(input36.Text))
                    label8.Text = label8.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 19).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
            }


            if (label8.Text != string.Empty)
            {
                label8.Tag = 4;
                return false;
            }
            return true;

        }

        /// <summary>
        /// True only when every debt-fund input shows its initial text: input39 and input30 on
        /// their default items and the rest empty. ValidateAllPage uses this to see that the page
        /// was added and cleared, or never filled in.
        /// </summary>
        private bool ValidatePageDebtFundEmpty()
        {
            if (input39.Text == "קרן חוב"
                && input28.Text == string.Empty
                && input26.Text == string.Empty
                && input30.Text == "חוק פסיקת ריבית - משפטית"
                && input34.Text == string.Empty
                && input35.Text == string.Empty
                && input31.Text == string.Empty
                && input36.Text == string.Empty)
                return true;
            else
                return false;
        }

        private bool ValidateAllPage()
        {
            // label7 only collects failing page names for display, and the return value never
            // reads it. A page that fails is not cleaned, so its leftover inputs are seen by the
            // empty checks at the end.
            label7.Text = string.Empty;


            if (ValidateCreaditorProfile())
            {
                // The new entry is stored under key Count + 1, so with two creditors already
                // listed it goes in at 3. Clearing the inputs afterwards lets the empty check
                // below pass.
                int count = ListBoxCreditors.Count + 1;
                ListBoxCreditors.Add(count, CreateCreditorProfile(true, new List<TelveraCaseParty>()));
                CleanInputCreditor();
            }
            else
                label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 1).Value;


            if (ValidateDebtorProfile())
            {
                // Same pattern as the creditor step, with page-name key 2 on failure.
                int count = ListBoxDebtors.Count + 1;
                ListBoxDebtors.Add(count, CreateDebtorProfile(true, new List<TelveraCaseParty>()));
                CleanInputDebtor();
            }
            else
                label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 2).Value;

            if (ValidateDebtFund())
            {
                // Same pattern again, using the debt-fund check and page-name key 4 on failure.
                int count = ListBoxDebtFund.Count + 1;
                ListBoxDebtFund.Add(count, CreateDebtFund(true, new List<TelveraCheckCaseDetail>()));
                CleanDebtFund();
            }
            else
                label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 4).Value;

            // Claim details are only checked and never added to a list. Their errors stay in
            // label2, which the final condition reads.
            if (!ValidateVerdictCaseDetail())
                label7.Text += ErrorMessage.ErorrPageName.FirstOrDefault(m => m.Key == 5).Value;

            // Passes only when all three entry pages are back at their initial state, each list
            // holds at least one entry and the claim details are valid.
            if (ValidatePageCreditorEmpty() && ValidatePageDebtorEmpty() && ValidatePageDebtFundEmpty()
                && ListBoxDebtFund.Count != 0 && ListBoxCreditors.Count != 0 && ListBoxDebtors.Count != 0
                && label2.Text == string.Empty)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Takes a zero-based page number, which the switch shifts to one-based. It clears
        /// lastValidateMessage and returns true for every page number.
        /// </summary>
        private bool ValidatePage(int wizPageNumber)
        {
            lastValidateMessage = "";
            switch (wizPageNumber + 1)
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
        #endregion
        #region פרטי תביעה

        /// <summary>
        /// The rules depend on input29. Key 1 needs an input22 selection and a new-format number in
        /// input27. Key 2 needs selections in input22 and input32 and an old-format number. Key 3
        /// needs only text in input22 and input32. Any other key, including 0, adds a single error.
        /// Failure tags label2 with 7.
        /// </summary>
        private bool ValidateVerdictCaseDetail()
        {
            label2.Text = string.Empty;
            switch (input29.SelectedKeyValueItem.Key)
            {

                case 1:
                    if (input22.SelectedKeyValueItem.Key == 0)
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                    // The || short-circuits, so ValidateNewCourtCase runs only on non-empty text,
                    // and both faults give the same message.
                    if (input27.Text == string.Empty || !ValidateNewCourtCase())
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                    break;
                case 2:
                    if (input22.SelectedKeyValueItem.Key == 0)
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 29).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                    if (input32.SelectedKeyValueItem.Key == 0)
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                    // As in case 1, but the number in input27 is checked against the old slash
                    // format instead.
                    if (input27.Text == string.Empty || !ValidateOldCourtCase())
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";
                    break;
                case 3:
                    if (input22.Text == string.Empty)
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                    if (input32.Text == string.Empty)
                        label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 28).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 6).Value + "\n";

                    break;
                default:
                    label2.Text = label2.Text + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 27).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";

                    break;
            }

            if (label2.Text != string.Empty)
            {
                label2.Tag = 7;
                return false;
            }
            return true;
        }


        private bool ValidateNewCourtCase()
        {
            // The pattern is not anchored, so it succeeds if any part of the trimmed text has a
            // dash, two digits, a dash and two digits. "12345-06-21" and "x-06-21y" both pass, but
            // "12345-6-21" fails.
            if (Regex.IsMatch(input27.Text.Trim(), @"\d*\-\d{2}\-\d{2}"))
                return true;

            return false;
        }

        private bool ValidateOldCourtCase()
        {
            // Also unanchored, and the leading digits are optional: "1234/19" and "/19" pass,
            // while "1234/1" fails.
            if (Regex.IsMatch(input27.Text.Trim(), @"\d*\/\d{2}"))
                return true;

            return false;
        }

        #endregion
    }
}
