/*
 * A user control for a motion that changes a case's legal representation: the user picks swap, add
 * or cancel with three radio buttons, fills the new lawyer's details, and the control turns that
 * choice into either a P408 PDF model or a serialized motion message. InitializeProperty must run
 * first, because it selects the starting mode and turns three inputs into key/value pickers whose
 * selected keys the later methods read. ValidateRepresentorChange checks the same inputs before
 * output, and the three CheckedChanged handlers keep the caption and visible panels in step with
 * the selected mode.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using Newtonsoft.Json;
using System.Drawing;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionRepresentorChange : UserControl
    {
        /// <summary>
        /// Stored by InitializeProperty; no other code in this control reads it.
        /// </summary>
        private string CaseNumber = "";

        public MotionRepresentorChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps typeID 1, 2 and 3 to the swap, add and cancel modes; any other value leaves none of
        /// the three mode buttons checked and no panel shown. Checking a mode button here also
        /// fires its CheckedChanged handler, which sets the same caption and panel again.
        /// </summary>
        public void InitializeProperty(int typeID, string caseNumber)
        {
            CaseNumber = caseNumber;
            switch (typeID)
            {
                case 1:
                    input10.Caption = "שינוי בכל תיקי הגורם";
                    radioButton3.Checked = true;
                    panel3.Visible = true;
                    break;
                case 2:
                    input10.Caption = "הוספה בכל תיקי הגורם";
                    radioButton4.Checked = true;
                    panel3.Visible = true;
                    break;
                case 3:
                    input10.Caption = "ביטול בכל תיקי הגורם";
                    radioButton5.Checked = true;
                    // radioButton1 sits in panel1 with radioButton2, so it forms its own radio
                    // group and checking it does not clear radioButton5.
                    radioButton1.Checked = true;
                    panel1.Visible = true;
                    break;
            }

            // The key/value pickers are set up here rather than in the designer; InsertPdfP408 and
            // GetXmlMotionRepresentorChange read their SelectedKeyValueItem keys.
            input5.InputType = Input.InputTypes.KeyValue;
            input5.FillKeyValueItems(new Dictionary<int, string>
            {
                {1,"גורם חדש"},
                {2,"עצמאי"},
                {3,"מטעם משרד"},
            });
            input5.Text = "גורם חדש";
            input5.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "גורם חדש");

            input9.InputType = Input.InputTypes.KeyValue;
            // Key 0 is a blank entry; the default is key 2, so an untouched form sends "2" as the
            // account type whenever a bank number is given.
            input9.FillKeyValueItems(new Dictionary<int, string>
            {
                {0,""},
                {1,"חיוב"},
                {2,"זיכוי"},
            });
            input9.Text = "זיכוי";
            input9.SelectedKeyValueItem = new KeyValuePair<int, string>(2, "זיכוי");

            input10.InputType = Input.InputTypes.KeyValue;
            // The selected key, 0 or 1, is sent as IsAllMotionSubjectCasesApproval in every mode;
            // the default is 0.
            input10.FillKeyValueItems(new Dictionary<int, string>
            {
                {0,"לא מאשר"},
                {1,"מאושר"},
            });
            input10.Text = "לא מאשר";
            input10.SelectedKeyValueItem = new KeyValuePair<int, string>(0, "לא מאשר");
        }

        /// <summary>
        /// Builds the P408 PDF model by copying the header, asker and predicate from baseModel,
        /// then filling Motion111 from whichever mode button is checked. If none is checked, only
        /// the header fields and the arguments block are filled.
        /// </summary>
        public object InsertPdfP408(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var model = new P408();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion111 = true;
            if (radioButton5.Checked)
            {
                model.Motion111.IsCancel = true;
                // For a cancel, the two panel1 buttons become two flags, and exactly one of them
                // is true.
                model.Motion111.IsLinkAllAgents = radioButton1.Checked;
                model.Motion111.IsCancelLinkAllAgents = radioButton2.Checked;
                model.Motion111.FirstNameOld = AttorneyPower.AttorneyPower.Name;
                model.Motion111.LicenceNumberOLD = AttorneyPower.AttorneyPower.LicenseNumber;
            }
            else if (radioButton4.Checked)
            {
                model.Motion111.IsAdd = true;
                // Adding keeps the current attorney as the old party beside the new one, while a
                // swap below fills only the new party's fields.
                model.Motion111.FirstNameOld = AttorneyPower.AttorneyPower.Name;
                model.Motion111.LicenceNumberOLD = AttorneyPower.AttorneyPower.LicenseNumber;
                model.Motion111.FirstNameNew = input1.Text;
                model.Motion111.LastNameNew = input2.Text;
                model.Motion111.LicenceNumberNew = input4.Text;
                model.Motion111.Bank = input6.Text;
                model.Motion111.BankBranch = input7.Text;
                model.Motion111.AccountNumber = input8.Text;
                // Picker key 1, 2 or 3 sets exactly one of these three flags; for example key 2
                // gives false, true, false.
                model.Motion111.IsAgentsThereCase = input5.SelectedKeyValueItem.Key == 1;
                model.Motion111.IsIndependent = input5.SelectedKeyValueItem.Key == 2;
                model.Motion111.IsWorkOffice = input5.SelectedKeyValueItem.Key == 3;
            }
            else if (radioButton3.Checked)
            {
                model.Motion111.IsSwap = true;
                model.Motion111.FirstNameNew = input1.Text;
                model.Motion111.LastNameNew = input2.Text;
                model.Motion111.LicenceNumberNew = input4.Text;
                model.Motion111.Bank = input6.Text;
                model.Motion111.BankBranch = input7.Text;
                model.Motion111.AccountNumber = input8.Text;
                model.Motion111.IsAgentsThereCase = input5.SelectedKeyValueItem.Key == 1;
                model.Motion111.IsIndependent = input5.SelectedKeyValueItem.Key == 2;
                model.Motion111.IsWorkOffice = input5.SelectedKeyValueItem.Key == 3;
            }
            model.Arguments.Arguments = input3.Text;
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The creation date is the local date formatted as two-digit day, two-digit month and
            // four-digit year, separated by slashes.
            model.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            return model;
        } 
        /// <summary>
        /// Fills obj.Message in place for the selected mode, serializes it, and returns a list
        /// holding that one string. If no mode button is checked, MotionRepresentorChange is not
        /// assigned by this method, yet the explanation and type are still set and serialized.
        /// </summary>
        public List<string> GetXmlMotionRepresentorChange(BaseOpenMotion obj)
        {
            var XmlList = new List<string>();

            if (radioButton4.Checked)
            {
                obj.Message.MotionRepresentorChange = new BaseMotionRepresentorChange();
                // Add and swap both use change type 1 and differ only in IsChangeOrAdd, "4" for
                // add and "6" for swap; cancel uses type 2.
                obj.Message.MotionRepresentorChange.RepresentorChangeTypeId = 1;
                obj.Message.MotionRepresentorChange.IsChangeOrAdd = "4";
                obj.Message.MotionRepresentorChange.IsAllMotionSubjectCasesApproval =
                    input10.SelectedKeyValueItem.Key.ToString();
                obj.Message.MotionRepresentorChange.NewLawyerDetails = new BaseMotionRepresentorChange.NewLawyerDetailsNode
                {
                    LawyerLegalEntityNumber = input4.Text,
                    BankID = input6.Text,
                    BankBranchID = input7.Text,
                    AccountNumber = input8.Text,
                    AccountTypeID = string.IsNullOrEmpty(input6.Text) ? "" : input9.SelectedKeyValueItem.Key.ToString()
                };
                // The motion's display name is looked up by key in the motion type table; add and
                // cancel use their own keys, and swap uses 25.
                obj.Message.MotionData.MotionName = SysTable.MotionType.motionType.Where(m => m.Key == 2599992).FirstOrDefault().Value;
            }
            else if (radioButton5.Checked)
            {
                obj.Message.MotionRepresentorChange = new BaseMotionRepresentorChange();
                obj.Message.MotionRepresentorChange.RepresentorChangeTypeId = 2;
                // "0" when radioButton1 is checked, otherwise "1", so the two panel1 choices map
                // onto a single code.
                obj.Message.MotionRepresentorChange.CancellationCode = radioButton1.Checked ? "0" : "1";
                obj.Message.MotionRepresentorChange.IsAllMotionSubjectCasesApproval = input10.SelectedKeyValueItem.Key.ToString();
                obj.Message.MotionData.MotionName = SysTable.MotionType.motionType.Where(m => m.Key == 2599991).FirstOrDefault().Value;
            }
            else if (radioButton3.Checked)
            {
                obj.Message.MotionRepresentorChange = new BaseMotionRepresentorChange();
                obj.Message.MotionRepresentorChange.RepresentorChangeTypeId = 1;
                obj.Message.MotionRepresentorChange.IsAllMotionSubjectCasesApproval =
                    input10.SelectedKeyValueItem.Key.ToString();
                obj.Message.MotionRepresentorChange.IsChangeOrAdd = "6";
                // A swap names the lawyer being replaced, taken from the lawyer details already in
                // the message.
                obj.Message.MotionRepresentorChange.CurrentLawyerLegalEntityNumber =
                    obj.Message.MotionData.LawyerDetails.LawyerLegalEntityNumber;
                obj.Message.MotionRepresentorChange.NewLawyerDetails = new BaseMotionRepresentorChange.NewLawyerDetailsNode
                {
                    LawyerLegalEntityNumber = input4.Text,
                    BankID = input6.Text,
                    BankBranchID = input7.Text,
                    AccountNumber = input8.Text,
                    AccountTypeID = string.IsNullOrEmpty(input6.Text) ? "" : input9.SelectedKeyValueItem.Key.ToString()
                };
                obj.Message.MotionData.MotionName = SysTable.MotionType.motionType.Where(m => m.Key == 25).FirstOrDefault().Value;
            }
            obj.Message.MotionData.Explanation = input3.Text;
            obj.Message.Type = "MotionRepresentorChange";
            // The motion type ID is 25 in all three modes, even when MotionName comes from a
            // different key.
            obj.Message.MotionData.MotionTypeID = 25;
            XmlList.Add(Helper.Serialze(obj));
            return XmlList;
        }

        /// <summary>
        /// Returns the missing-field messages, each ending in a newline; an empty string means the
        /// form passed. Cancel mode checks nothing and returns empty. Each checked field is painted
        /// red when empty and reset to the normal color when filled, so earlier red marks clear
        /// once the user corrects them.
        /// </summary>
        public string ValidateRepresentorChange(bool isCaseDebtor)
        {
            var errStr = string.Empty;

            if (radioButton3.Checked || radioButton4.Checked)
            {
                if (string.IsNullOrEmpty(input4.Text))
                {
                    errStr += "חסר מספר רישיון\n";
                    input4.ForeColor = Color.Red;
                }
                else
                {
                    input4.ForeColor = SystemColors.ControlText; 
                }
                // The bank fields are skipped only for a swap when isCaseDebtor is true; adding
                // always requires them. For example, adding with an empty bank and branch returns
                // two messages and marks both fields red.
                if (!isCaseDebtor || radioButton4.Checked)
                {
                    if (string.IsNullOrEmpty(input6.Text))
                    {
                        errStr += "חסר מספר בנק\n";
                        input6.ForeColor = Color.Red;
                    }
                    else
                    {
                        input6.ForeColor = SystemColors.ControlText;
                    }

                    if (string.IsNullOrEmpty(input7.Text))
                    {
                        errStr += "חסר מספר סניף\n";
                        input7.ForeColor = Color.Red;
                    }
                    else
                    {
                        input7.ForeColor = SystemColors.ControlText;
                    }

                    if (string.IsNullOrEmpty(input8.Text))
                    {
                        errStr += "חסר מספר חשבון\n";
                        input8.ForeColor = Color.Red;
                    }
                    else
                    {
                        input8.ForeColor = SystemColors.ControlText;
                    }
                }

            }

            return errStr;
        }

        /// <summary>
        /// CheckedChanged fires both on the button being cleared and on the one being checked, so
        /// each handler acts only when its own button becomes checked.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton3.Checked)
            {
                input10.Caption = "שינוי בכל תיקי הגורם";
                panel1.Visible = false;
                panel3.Visible = true;
            }
        }

        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton4.Checked)
            {
                input10.Caption = "הוספה בכל תיקי הגורם";
                panel1.Visible = false;
                panel3.Visible = true;
            }
        }

        /// <summary>
        /// Cancel mode shows panel1 with the two cancel options and hides panel3, the new-lawyer
        /// fields, which are not used for a cancel.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton5.Checked)
            {
                input10.Caption = "ביטול בכל תיקי הגורם";
                panel1.Visible = true;
                panel3.Visible = false;
            }
        }
    }
}
