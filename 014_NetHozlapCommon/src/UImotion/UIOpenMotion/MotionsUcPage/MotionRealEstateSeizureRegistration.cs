/*
 * Collects the parcels for one real estate seizure motion, validates them and turns them into a
 * printable P504 model or a serialized message. The user types a parcel's fields and adds it
 * through the link, which appends it both to AssetsDetails and to a list view row. Removing
 * selected rows drops the matching entries, so the list and the view stay in step.
 * ValidateMotionRealEstateSeizureRegistration can add the typed parcel when the list is still
 * empty. GetXmlMotionRealEstateSeizureRegistration sends every listed parcel, while
 * InsertPdfP504_14 uses only the first, so at least one entry must exist before the PDF model is
 * built.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionRealEstateSeizureRegistration : UserControl
    {

        /// <summary>
        /// Shared by the add, remove, validate, PDF and message methods, holding one entry per list
        /// view row in the same order.
        /// </summary>
        public List<BaseMotionRealEstateSeizureRegistration.AssetDetails> AssetsDetails = new List<BaseMotionRealEstateSeizureRegistration.AssetDetails>();


        public MotionRealEstateSeizureRegistration()
        {
            InitializeComponent();
            // The five columns follow the order of AssetDetails fields (Block, Parcel, SubParcel,
            // ParcelPart1, ParcelPart2), which is the SubItems index order that button2_Click
            // compares against.
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Columns.Add("גוש", 150, HorizontalAlignment.Right);
            listView.Columns.Add("חלקה", 150, HorizontalAlignment.Right);
            listView.Columns.Add("תת חלקה", 150, HorizontalAlignment.Right);
            listView.Columns.Add("חלק בנכס מונה", 150, HorizontalAlignment.Right);
            listView.Columns.Add("חלק בנכס מכנה", 150, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Builds a P504 model from the base motion's header, asker and predicate plus this
        /// control's inputs, and returns it as object.
        /// </summary>
        public object InsertPdfP504_14(BaseMotion baseModel, UIModelMotion Attorney)
        {
            var model = new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion14 = true
            };
            model.Motion15.IsNo = radioButton1.Checked;
            model.Motion15.IsYes = radioButton2.Checked;
            model.Motion15.DebtorPageNumber = input10.Text;
            model.Motion14.City = input7.Text;
            model.Address = input8.Text;
            model.OtherAddress = input9.Text;
            // First() throws on an empty AssetsDetails, so a parcel must have been added by
            // link_Click or by validation before this runs; later parcels are not written to the
            // model.
            model.Motion15.Block = AssetsDetails.First().Block;
            model.Motion15.Lot = AssetsDetails.First().Parcel;
            model.Motion15.SubLot = AssetsDetails.First().SubParcel;
            // The share is written as numerator slash denominator when either part is filled, e.g.
            // "1" and "4" give "1/4", and "1" with an empty denominator gives "1/".
            if (!string.IsNullOrEmpty(AssetsDetails.First().ParcelPart1) || !string.IsNullOrEmpty(AssetsDetails.First().ParcelPart2))
            {
                model.Motion15.Lots = AssetsDetails.First().ParcelPart1 + "/" + AssetsDetails.First().ParcelPart2;
            }
            model.Motion15.IsRegistration = true;
            // Direct debit details are set only when the bank and branch ids are positive as read
            // by Helper.nzInt and the account number has more than one character; otherwise those
            // model fields are left untouched.
            if (Helper.nzInt(Attorney.AttorneyPower.BankId) > 0 && Helper.nzInt(Attorney.AttorneyPower.BankBranchId) > 0 && Attorney.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = Attorney.AttorneyPower.BankId.ToString();
                model.BankBranchId = Attorney.AttorneyPower.BankBranchId;
                model.AccountNumber = Attorney.AttorneyPower.BankAccountNum;
            }
            model.IsRepresentativeCreditor = true;
            // The creation date is the current local date formatted as day/month/year.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.Arguments = input5.Text;
            model.Arguments.FullName = Attorney.AttorneyPower.Name;
            return model;
        }
        /// <summary>
        /// Removes every selected row together with its AssetsDetails entry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Walks backwards because removing a row also removes it from SelectedItems, which
            // would shift later indexes in a forward loop.
            for (int i = listView.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Matches on all five fields and removes only the first equal entry, so with
                // duplicate parcels one entry goes per removed row; if nothing matches, Remove
                // gets null and the list is unchanged.
                AssetsDetails.Remove(AssetsDetails.FirstOrDefault(m =>
                m.Block == listView.SelectedItems[i].SubItems[0].Text &&
                m.Parcel == listView.SelectedItems[i].SubItems[1].Text &&
                m.SubParcel == listView.SelectedItems[i].SubItems[2].Text &&
                m.ParcelPart1 == listView.SelectedItems[i].SubItems[3].Text &&
                m.ParcelPart2 == listView.SelectedItems[i].SubItems[4].Text));
                listView.SelectedItems[i].Remove();
            }
        }
        /// <summary>
        /// Checks the typed parcel and, if it passes, adds it to both AssetsDetails and the list
        /// view; a failing field is only turned red, with no message.
        /// </summary>
        private void link_Click(object sender, EventArgs e)
        {
            // Block and Parcel are required: a zero result from Helper.nzInt, more than 7
            // characters or a negative value fails.
            if (Helper.nzInt(input1.Text) == 0 || input1.Text.Count() > 7 || Helper.nzInt(input1.Text) < 0)
            {
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // Each check resets the color on success, because the red color is the only
                // failure flag read below and a stale red would block every later add.
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (Helper.nzInt(input2.Text) == 0 || input2.Text.Count() > 7 || Helper.nzInt(input2.Text) < 0)
            {
                input2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // SubParcel is optional: empty or zero is accepted, otherwise the same 7-character and
            // negative limits apply.
            if (!string.IsNullOrEmpty(input3.Text) && Helper.nzInt(input3.Text) != 0)
            {
                if (input3.Text.Count() > 7 || Helper.nzInt(input3.Text) < 0)
                {
                    input3.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input3.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            else
            {
                input3.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // The share numerator and denominator are optional, with a 4-character limit when
            // given.
            if (!string.IsNullOrEmpty(input4.Text) && Helper.nzInt(input4.Text) != 0)
            {
                if (input4.Text.Count() > 4 || Helper.nzInt(input4.Text) < 0)
                {
                    input4.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input4.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            else
            {
                input4.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            if (!string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) != 0)
            {
                if (input6.Text.Count() > 4 || Helper.nzInt(input6.Text) < 0)
                {
                    input6.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input6.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            else
            {
                input6.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // Runs after input6's own check so it can override it: numerator 3 with denominator 2
            // turns input6 red and the parcel is not added.
            if (!string.IsNullOrEmpty(input4.Text) && !string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) < Helper.nzInt(input4.Text))
            {
                input6.ForeColor = System.Drawing.Color.Red;
            }
            // Adds only if none of the five inputs is red; the same parcel can be added more than
            // once.
            if (input1.ForeColor != System.Drawing.Color.Red && input2.ForeColor != System.Drawing.Color.Red && input3.ForeColor != System.Drawing.Color.Red && input4.ForeColor != System.Drawing.Color.Red && input6.ForeColor != System.Drawing.Color.Red)
            {
                AssetsDetails.Add(new BaseMotionRealEstateSeizureRegistration.AssetDetails
                {
                    Block = input1.Text,
                    Parcel = input2.Text,
                    SubParcel = input3.Text,
                    ParcelPart1 = input4.Text,
                    ParcelPart2 = input6.Text,
                });
                listView.Items.Add(new ListViewItem(new string[] { input1.Text, input2.Text, input3.Text, input4.Text, input6.Text }));
            }
        }
        /// <summary>
        /// Returns an empty string at once when at least one parcel is listed; otherwise checks the
        /// typed fields and returns one message line per problem.
        /// </summary>
        public string ValidateMotionRealEstateSeizureRegistration()
        {
            if (AssetsDetails.Count == 0)
            {
                var result = new System.Text.StringBuilder();
                // Same rules as link_Click, but each failure also appends a message.
                if (Helper.nzInt(input1.Text) == 0)
                {
                    result.Append($"חסר מספר גוש או בפורמט לא נכון.\n");
                    input1.ForeColor = System.Drawing.Color.Red;
                }
                else if (input1.Text.Count() > 7 || Helper.nzInt(input1.Text) < 0)
                {
                    result.Append($"מספר גוש עד 7 ספרות, גדול מאפס.\n");
                    input1.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input1.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                if (Helper.nzInt(input2.Text) == 0)
                {
                    result.Append($"חסר מספר חלקה או בפורמט לא נכון.\n");
                    input2.ForeColor = System.Drawing.Color.Red;
                }
                else if (input2.Text.Count() > 7 || Helper.nzInt(input2.Text) < 0)
                {
                    result.Append($"מספר גוש חלקה 7 ספרות, גדול מאפס.\n");
                    input2.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    input2.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                if (!string.IsNullOrEmpty(input3.Text) && Helper.nzInt(input3.Text) != 0)
                {
                    if (input3.Text.Count() > 7 || Helper.nzInt(input3.Text) < 0)
                    {
                        result.Append($"מספר תת חלקה חלקה 7 ספרות, גדול מאפס.\n");
                        input3.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        input3.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
                else
                {
                    input3.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                // Unlike link_Click, the share parts have no length limit here, only the negative
                // check.
                if (!string.IsNullOrEmpty(input4.Text) && Helper.nzInt(input4.Text) != 0)
                {
                    if (Helper.nzInt(input4.Text) < 0)
                    {
                        result.Append($"מספר חלק בנכס מונה חלקה גדול מאפס.\n");
                        input4.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        input4.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
                else
                {
                    input4.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                if (!string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) != 0)
                {
                    if (Helper.nzInt(input6.Text) < 0)
                    {
                        result.Append($"מספר חלק בנכס מכנה חלקה גדול מאפס.\n");
                        input6.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        input6.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
                else
                {
                    input6.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                // The else branch keeps a red set by the negative check above, so only a passing
                // denominator is reset.
                if (!string.IsNullOrEmpty(input4.Text) && !string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) < Helper.nzInt(input4.Text))
                {
                    result.Append($"חלק בנכס מכנה חייב להיות גדול או שווה מחלק בנכס מונה.\n");
                    input6.ForeColor = System.Drawing.Color.Red;
                }
                else if (input6.ForeColor != System.Drawing.Color.Red)
                {
                    input6.ForeColor = System.Drawing.SystemColors.ControlText;
                }

                // When every field passes, the typed parcel is added, so an empty return here
                // means AssetsDetails now holds exactly one entry.
                if (input1.ForeColor != System.Drawing.Color.Red && input2.ForeColor != System.Drawing.Color.Red && input3.ForeColor != System.Drawing.Color.Red && input4.ForeColor != System.Drawing.Color.Red && input6.ForeColor != System.Drawing.Color.Red)
                {
                    AssetsDetails.Add(new BaseMotionRealEstateSeizureRegistration.AssetDetails
                    {
                        Block = input1.Text,
                        Parcel = input2.Text,
                        SubParcel = input3.Text,
                        ParcelPart1 = input4.Text,
                        ParcelPart2 = input6.Text,
                    });
                    listView.Items.Add(new ListViewItem(new string[] { input1.Text, input2.Text, input3.Text, input4.Text, input6.Text }));
                }
                return result.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Fills obj.Message with the seizure node, every listed parcel, the reasons text and the
        /// message type, then serializes the whole obj and returns it as a single-item list.
        /// </summary>
        public List<string> GetXmlMotionRealEstateSeizureRegistration(BaseOpenMotion obj)
        {
            List<string> results = new List<string>();
            obj.Message.RealEstateSeizureRegistration = new BaseMotionRealEstateSeizureRegistration()
            {
                RealEstateSeizurevDetails = new BaseMotionRealEstateSeizureRegistration.RealEstateSeizurevDetailsNode()
                {
                    ExecutiveTypeID = "15",
                    LegalEntityID = "556190",
                    PrivilegesResultingFromWarning = radioButton1.Checked ? "0" : "1",
                    PersonalDelivery = radioButton3.Checked ? "0" : "1"
                }
            };
            // A new list is built so the message holds the current parcels, the same object
            // references as in AssetsDetails.
            obj.Message.RealEstateSeizureRegistration.AssetsDetails = new List<BaseMotionRealEstateSeizureRegistration.AssetDetails>();
            foreach (var m in AssetsDetails)
            {
                obj.Message.RealEstateSeizureRegistration.AssetsDetails.Add(m);
            }
            obj.Message.MotionData.Explanation = input5.Text;
            obj.Message.Type = "RealEstateSeizureRegistration";
            results.Add(Helper.Serialze(obj));
            return results;
        }
    }
}
