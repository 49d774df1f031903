    /*
     * Validates the inputs of a Form209 case-opening wizard and reports failures through labels.
     * Each section check (ValidateDebtFund, ValidateVerdictCaseDetail) clears its own label and
     * adds one line for each failing field. Each line is built from ErrorMessage.FieldName and
     * ErrorMessage.Message lookups by key. On failure the check tags its label, and it returns
     * whether the label stayed empty. ValidateAllPage runs the creditor, debtor, debt fund and
     * verdict checks in that order, stores each valid section in its list, clears that section's
     * inputs and collects the names of failed sections in label7; it then uses the empty-state
     * checks and list counts to decide whether the page is complete.
     */
    using System;
    using System.Collections.Generic;
    using NetHozlapCommon.Data;
    using static NetHozlapCommon.Data.TelveraRepository;
    using NetHozlapCommon.Model.OpenCase;
    using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
    using NetHozlapCommon.Shared;
    using System.Linq;
    using System.Windows.Forms;

    namespace NetHozlapCommon.UImotion.UIOpenCase
    {
        public partial class Form209 : Form
        {
            /// <summary>
            /// Builds the debt fund error text in label8 instead of stopping at the first failure,
            /// so every failing field is reported at once; the result is true only when no line was
            /// added.
            /// </summary>
            private bool ValidateDebtFund()
            {
                // Cleared first because every check below appends with +=; without this, errors
                // from an earlier call would remain and make the method fail.
                label8.Text = string.Empty;

                // A key of 0 in a selector means nothing was chosen; here that adds field name 10
                // followed by message 5.
                if (input39.SelectedKeyValueItem.Key == 0)
                    label8.Text +=
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 10)).Value +
                        " " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                        "\n";

                // The amount text must pass Helper.validDouble; the line joins message 1 and
                // message 4 with the literal separator between them.
                if (!(Helper.validDouble(input28.Text)))
                    label8.Text +=
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 12)).Value +
                        " " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                        " או " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 4)).Value +
                        "\n";

                // The date text must pass Helper.validDateTime; message 6 takes the place of
                // message 4 in the second half of the line.
                if (!(Helper.validDateTime(input26.Text)))
                    label8.Text +=
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 14)).Value +
                        " " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                        " או " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 6)).Value +
                        "\n";

                // No selection in input30 is reported here, and key 0 is also excluded from the
                // block below, so the detail fields are not checked in that case.
                if (input30.SelectedKeyValueItem.Key == 0)
                    label8.Text +=
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 16)).Value +
                        " " +
                        Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                        "\n";

                // The detail fields input31, input34/input35 and input36 are checked only when the
                // input30 key is outside 0, 2, 3, 4, 5 and 12; for example, key 7 enters this
                // block and key 3 skips it.
                if (
                    input30.SelectedKeyValueItem.Key != 0 &&
                    input30.SelectedKeyValueItem.Key != 3 &&
                    input30.SelectedKeyValueItem.Key != 4 &&
                    input30.SelectedKeyValueItem.Key != 5 &&
                    input30.SelectedKeyValueItem.Key != 2 &&
                    input30.SelectedKeyValueItem.Key != 12
                )
                {
                    // Inside the block, input31 must have a selection, reported under field name
                    // 20.
                    if (input31.SelectedKeyValueItem.Key == 0)
                        label8.Text +=
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 20)).Value +
                            " " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                            "\n";

                    // One error line covers the pair: it is added only when input35 has no
                    // selection and input34 also fails validInt, so either a selection or a valid
                    // integer is enough.
                    if (input35.SelectedKeyValueItem.Key == 0 && !Helper.validInt(input34.Text))
                        label8.Text +=
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 17)).Value +
                            " או " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 18)).Value +
                            " " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                            " או " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 4)).Value +
                            "\n";

                    // For keys 7, 8 and 10 the message is added only when input36 fails
                    // validIntTwoDigits.
                    if (
                        (input30.SelectedKeyValueItem.Key == 7
                        || input30.SelectedKeyValueItem.Key == 8
                        || input30.SelectedKeyValueItem.Key == 10) && !Helper.validIntTwoDigits(input36.Text)
                    )
                        label8.Text +=
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 19)).Value +
                            " " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                            " או " +
                            Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 4)).Value +
                            "\n";

                }
                // Tag 4 is set only on failure and is not reset here on success.
                if (label8.Text != string.Empty)
                {
                    label8.Tag = 4;
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Detects the untouched state of the debt fund section: both selectors show the
            /// specific display texts compared below and every other field is empty;
            /// ValidateAllPage uses it to decide that no debt fund input is left unsaved.
            /// </summary>
            private bool ValidatePageDebtFundEmpty()
            {
                // Compares the Text of the selectors, not their keys, so a change to the displayed
                // item text changes what counts as empty.
                if (
                    input39.Text == "קרן חוב" &&
                    input28.Text == string.Empty &&
                    input26.Text == string.Empty &&
                    input30.Text == "חוק פסיקת ריבית - משפטית" &&
                    input34.Text == string.Empty &&
                    input35.Text == string.Empty &&
                    input31.Text == string.Empty &&
                    input36.Text == string.Empty
                )
                {
                    return true;
                }
                return false;
            }


            /// <summary>
            /// Each section is validated on its own, so one failing section does not stop the
            /// others from being stored and cleared in the same call.
            /// </summary>
            private bool ValidateAllPage()
            {
                // label7 collects the page names of failing sections with no separator, so a
                // failing debtor and verdict section give name 2 directly followed by name 5.
                label7.Text = "";
                if (ValidateCreaditorProfile())
                {
                    // The new entry's key is the list's count plus one: with two creditors stored,
                    // the next one is added under key 3.
                    int i = ListBoxCreditors.Count + 1;
                    // The profile is created with true and an empty party list, and the creditor
                    // inputs are cleared right after it is stored.
                    ListBoxCreditors.Add(i, CreateCreditorProfile(true, new List<TelveraCaseParty>()));
                    CleanInputCreditor();
                }
                else
                {
                    label7.Text +=
                        Enumerable.Where(
                                ErrorMessage.ErorrPageName,
                                m => m.Key == 1
                        ).FirstOrDefault().Value;
                }

                if (ValidateDebtorProfile())
                {
                    // Same key scheme as for creditors: with no debtors stored, the first one gets
                    // key 1.
                    int i = ListBoxDebtors.Count + 1;
                    ListBoxDebtors.Add(i, CreateDebtorProfile(true, new List<TelveraCaseParty>()));
                    CleanInputDebtor();
                }
                else
                {
                    label7.Text +=
                        Enumerable.Where(
                                ErrorMessage.ErorrPageName,
                                m => m.Key == 2
                        ).FirstOrDefault().Value;

                }
                // The debt fund follows the same pattern; on failure label8 keeps the field-level
                // details and label7 gets page name 4.
                if (ValidateDebtFund())
                {
                    int i = ListBoxDebtFund.Count + 1;
                    ListBoxDebtFund.Add(i, CreateDebtFund(true, new List<TelveraCheckCaseDetail>()));
                    CleanDebtFund();
                }
                else
                {
                    label7.Text +=
                        Enumerable.Where(
                            ErrorMessage.ErorrPageName,
                            m => m.Key == 4
                        ).FirstOrDefault().Value;


                }

                // The verdict section is only validated and never added to a list; its details
                // stay in label2, which the final condition reads.
                if (!ValidateVerdictCaseDetail())
                    label7.Text +=
                        Enumerable.Where(
                            ErrorMessage.ErorrPageName,
                            m => m.Key == 5
                        ).FirstOrDefault().Value;

                // True only when all three input sections are back to their blank state and each
                // list holds at least one entry, and the verdict details are valid (label2 empty).
                // A section that failed validation keeps its inputs, so it also fails its empty
                // check.
                if (ValidatePageCreditorEmpty()
                    &&
                    ValidatePageDebtorEmpty()
                    &&
                    ValidatePageDebtFundEmpty()
                    &&
                    ListBoxDebtFund.Count != 0
                    &&
                    ListBoxCreditors.Count != 0
                    &&
                    ListBoxDebtors.Count != 0
                    &&
                    label2.Text == string.Empty
                )
                {
                    return true;
                }

                return false;
            }


            /// <summary>
            /// wizPageNumber is zero-based, so index 0 maps to case 1; every case is empty, so the
            /// method clears lastValidateMessage and returns true for any page number.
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

            /// <summary>
            /// The case type selected in input29 decides which fields are required; each failing
            /// field adds one line to label2.
            /// </summary>
            private bool ValidateVerdictCaseDetail()
            {
                label2.Text = string.Empty;


                switch (input29.SelectedKeyValueItem.Key)
                {
                    // Key 1 requires a selection in input22 and a court case number in input27
                    // that matches the ValidateNewCourtCase pattern.
                    case 1:
                        if (input22.SelectedKeyValueItem.Key == 0)
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 27)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                                "\n";

                        if (input27.Text == string.Empty || !ValidateNewCourtCase())
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 28)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                                " או " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 6)).Value +
                                "\n";
                        break;
                    // Key 2 also requires a selection in input32 and checks input27 against the
                    // ValidateOldCourtCase pattern; field name 29 is used here for input22 instead
                    // of 27.
                    case 2:
                        if (input22.SelectedKeyValueItem.Key == 0)
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 29)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                                "\n";

                        if (input32.SelectedKeyValueItem.Key == 0)
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 27)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                                "\n";

                        if (input27.Text == string.Empty || !ValidateOldCourtCase())
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 28)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                                " או " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 6)).Value +
                                "\n";
                        break;


                    // Key 3 checks only whether the Text of input22 and input32 is empty and does
                    // not look at input27.
                    case 3:
                        if (input22.Text == string.Empty)
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 27)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                                "\n";

                        if (input32.Text == string.Empty)
                            label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 28)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 1)).Value +
                                " או " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 6)).Value +
                                "\n";
                        break;



                    // Any other key, including 0 for no selection, adds one error line
                    // unconditionally, so the method returns false until a case type is chosen.
                    default:
                        label2.Text +=
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.FieldName, m => m.Key == 27)).Value +
                                " " +
                                Enumerable.FirstOrDefault(Enumerable.Where(ErrorMessage.Message, m => m.Key == 5)).Value +
                                "\n";
                        break;
                }
                if (label2.Text != string.Empty)
                {
                    // Tag 7 is set only on failure and is left as it is on success.
                    label2.Tag = 7;
                    return false;
                }
                return true;
            }

            /// <summary>
            /// IsMatch is not anchored and \d* may match no digits, so the pattern can match
            /// anywhere in the trimmed text: "12345-06-21" passes and so does "ab-12-34", while
            /// "12345-6-21" fails.
            /// </summary>
            private bool ValidateNewCourtCase()
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(input27.Text.Trim(), @"\d*\-\d{2}\-\d{2}"))
                    return true;
                return false;
            }

            /// <summary>
            /// Matching is unanchored here as well: "1234/05" passes, as does "x/12", while
            /// "1234/5" fails because two digits must follow the slash.
            /// </summary>
            private bool ValidateOldCourtCase()
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(input27.Text.Trim(), @"\d*\/\d{2}"))
                    return true;
                return false;
            }
        }
    }
