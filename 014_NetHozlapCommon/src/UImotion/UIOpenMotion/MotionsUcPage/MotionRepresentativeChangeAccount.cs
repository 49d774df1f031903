/*
 * A Windows Forms control that collects a bank, a branch, an account number and free text for a
 * request to change a representative's credit account. It then turns these values into a P219 or
 * P407 form object, or into a serialized motion message. input33 is created as a plain text input
 * and becomes a bank combo only in InitializeLists, so call that method before validation or
 * output reads its key. ValidateRepresentativeChangeAccount reports problems as a
 * newline-separated string, and the Insert and GetXml methods read the same four inputs directly
 * without validating them again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataUI;
using NetHozlapCommon.Data;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using Helper = NetHozlapCommon.Shared.Helper;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionRepresentativeChangeAccount : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Account number; it must pass Helper.validInt and is copied unchanged into AccountNumber.
        /// </summary>
        private Input input37;
        /// <summary>
        /// Branch number; it is checked only for being empty and is copied as raw text.
        /// </summary>
        private Input input22;
        /// <summary>
        /// Bank picker; a key of 0 counts as no bank chosen.
        /// </summary>
        private Input input33;
        /// <summary>
        /// Multi-line free text; it becomes Arguments in the form objects and Explanation in the
        /// message.
        /// </summary>
        private Input input4;

        public MotionRepresentativeChangeAccount()
        {
            InitializeComponent();
        }

        public void InitializeLists()
        {
            input33.InputType = Input.InputTypes.Combo;
            input33.FillKeyValueItems(GetDictionaryBanks());
        }

        /// <summary>
        /// The repository is disposed right after the list is read, so only the returned dictionary
        /// outlives this call.
        /// </summary>
        private Dictionary<int, string> GetDictionaryBanks()
        {
            var repository = new TelveraRepository();
            var dictionary = repository.GetListBanks(true);
            repository.Dispose();
            return dictionary;
        }

        /// <summary>
        /// Returns an empty string when every field passes; otherwise it returns one line per
        /// failing field. A failing field turns red and a passing field is reset to ControlText, so
        /// running this again clears earlier highlights.
        /// </summary>
        public string ValidateRepresentativeChangeAccount()
        {
            string message = string.Empty;
            if (input33.SelectedKeyValueItem.Key == 0)
            {
                message += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 21).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                input33.ForeColor = System.Drawing.Color.Red;
            }
            else input33.ForeColor = System.Drawing.SystemColors.ControlText;

            if (string.IsNullOrEmpty(input22.Text))
            {
                message += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 22).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + "\n";
                input22.ForeColor = System.Drawing.Color.Red;
            }
            else input22.ForeColor = System.Drawing.SystemColors.ControlText;

            if (!Helper.validInt(input37.Text))
            {
                // The account error joins two message entries, keys 1 and 4, with a fixed
                // connecting word.
                message += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 23).Value + " " +
                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " +
                           ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";

                input37.ForeColor = System.Drawing.Color.Red;
            }
            else input37.ForeColor = System.Drawing.SystemColors.ControlText;

            if (string.IsNullOrEmpty(input4.Text))
            {
                message += "חסר תאור\n";
                input4.ForeColor = System.Drawing.Color.Red;
            }
            else input4.ForeColor = System.Drawing.SystemColors.ControlText;

            return message;
        }

        /// <summary>
        /// Header, Asker and Predicate are shared with baseModel by reference. The Motion110 and
        /// Arguments initializers have no "new", so they set properties on the objects P219 already
        /// holds.
        /// </summary>
        public object InsertPdfP219_110(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var pdf = new P219
            {
                #region Header

                Header = baseModel.Header,

                #endregion

                #region Asker

                Asker = baseModel.Asker,

                #endregion

                #region Predicate

                Predicate = baseModel.Predicate,

                #endregion

                #region Motion110

                IsMotion110 = true,
                Motion110 =
            {
                Bank = input33.SelectedKeyValueItem.Key.ToString(),
                BankBranch = input22.Text,
                AccountNumber = input37.Text,
                NumberLicenseAdvocate = AttorneyPower.AttorneyPower.LicenseNumber
            },

                #endregion

                #region Arguments

                Arguments =
            {
                Arguments = input4.Text,
                Signature = AttorneyPower.AttorneyPower.Name
            }

                #endregion
            };

            return pdf;
        }

        /// <summary>
        /// Differs from P219 in splitting the attorney name on single spaces. "A B C" gives
        /// FirstName "A" and LastName "B", and "C" is dropped. Split always returns at least one
        /// element, so FirstName is never empty-by-branch, and "A  B" with two spaces yields an
        /// empty LastName. The date is stamped as dd/MM/yyyy at call time.
        /// </summary>
        public object InsertPdfP407_110_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var pdf = new P407()
            {
                #region Header

                Header = baseModel.Header,

                #endregion

                #region Asker

                Asker = baseModel.Asker,

                #endregion

                #region Predicate

                Predicate = baseModel.Predicate,

                #endregion

                #region Motion110

                IsMotion110 = true,
                Motion110 =
                {
                    Bank = input33.SelectedKeyValueItem.Key.ToString(),
                    BankBranch = input22.Text,
                    AccountNumber = input37.Text,
                    NumberLicenseAdvocate = AttorneyPower.AttorneyPower.LicenseNumber,

                    FirstName = AttorneyPower.AttorneyPower.Name.Split(' ').Count() > 0 ? AttorneyPower.AttorneyPower.Name.Split(' ')[0] : "",
                    LastName = AttorneyPower.AttorneyPower.Name.Split(' ').Count() > 1 ? AttorneyPower.AttorneyPower.Name.Split(' ')[1] : "",
                },

                #endregion

                #region Arguments

                Arguments =
                {
                    Arguments = input4.Text,
                    FullName = AttorneyPower.AttorneyPower.Name,
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy")
                }

                #endregion
            };

            return (pdf);
        }

        /// <summary>
        /// Mutates obj in place: it marks the applicant's case party as type 2, clears its ordinal
        /// and party id, and fills the account and explanation. It then serializes the whole object
        /// into a single-element list.
        /// </summary>
        public List<string> GetXmlRepresentativeChangeAccount(BaseOpenMotion obj)
        {
            var xmlString = new List<string>();
            obj.Message.MotionData.Applicants.Applicant.CaseParty.CasePartyTypeID = 2;
            obj.Message.MotionData.Applicants.Applicant.CaseParty.CaseOrdinalNumber = string.Empty;
            obj.Message.MotionData.Applicants.Applicant.CaseParty.PartyIdCase = string.Empty;

            // Any earlier account section on the message is discarded before the new values are
            // written.
            obj.Message.MotionRepresentativeChangeAccount = new BaseMotionRepresentativeChangeAccount();

            obj.Message.MotionRepresentativeChangeAccount.CreditAccount.BankID = input33.SelectedKeyValueItem.Key;
            obj.Message.MotionRepresentativeChangeAccount.CreditAccount.BankBranchID = input22.Text;
            obj.Message.MotionRepresentativeChangeAccount.CreditAccount.AccountNumber = input37.Text;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionRepresentativeChangeAccount";
            xmlString.Add(Helper.Serialze(obj));
            return xmlString;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs bank (0), branch (1), account (2), then notes (10), and each input's
        /// SelectedKeyValueItem is loaded from the form resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionRepresentativeChangeAccount));
            this.input37 = new Input();
            this.input22 = new Input();
            this.input33 = new Input();
            this.input4 = new Input();
            this.SuspendLayout();
            // 
            // input37
            // 
            this.input37.BackColor = System.Drawing.Color.Transparent;
            this.input37.BorderVisible = true;
            this.input37.Caption = "מסי חשבון";
            this.input37.CaptionLength = 10;
            this.input37.DataField = null;
            this.input37.FilePathFilter = null;
            this.input37.FilePathMultiselect = false;
            this.input37.FilePathTitle = null;
            this.input37.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input37.InputType = Input.InputTypes.Text;
            this.input37.Location = new System.Drawing.Point(326, 100);
            this.input37.Margin = new System.Windows.Forms.Padding(4);
            this.input37.Name = "input37";
            this.input37.ReadOnly = false;
            this.input37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input37.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input37.SelectedKeyValueItem")));
            this.input37.ShowToolTipIcon = false;
            this.input37.Size = new System.Drawing.Size(510, 30);
            this.input37.TabIndex = 2;
            this.input37.TextLength = 35;
            this.input37.ToolTipText = null;
            this.input37.Value = "";
            this.input37.WaterMarkText = "";
            // 
            // input22
            // 
            this.input22.BackColor = System.Drawing.Color.Transparent;
            this.input22.BorderVisible = true;
            this.input22.Caption = "מסי סניף";
            this.input22.CaptionLength = 10;
            this.input22.DataField = null;
            this.input22.FilePathFilter = null;
            this.input22.FilePathMultiselect = false;
            this.input22.FilePathTitle = null;
            this.input22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input22.InputType = Input.InputTypes.Text;
            this.input22.Location = new System.Drawing.Point(326, 62);
            this.input22.Margin = new System.Windows.Forms.Padding(4);
            this.input22.Name = "input22";
            this.input22.ReadOnly = false;
            this.input22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input22.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            this.input22.ShowToolTipIcon = false;
            this.input22.Size = new System.Drawing.Size(510, 30);
            this.input22.TabIndex = 1;
            this.input22.TextLength = 35;
            this.input22.ToolTipText = null;
            this.input22.Value = "";
            this.input22.WaterMarkText = "";
            // 
            // input33
            // 
            this.input33.BackColor = System.Drawing.Color.Transparent;
            this.input33.BorderVisible = true;
            this.input33.Caption = "מסי בנק";
            this.input33.CaptionLength = 10;
            this.input33.DataField = null;
            this.input33.FilePathFilter = null;
            this.input33.FilePathMultiselect = false;
            this.input33.FilePathTitle = null;
            this.input33.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input33.InputType = Input.InputTypes.Text;
            this.input33.Location = new System.Drawing.Point(326, 24);
            this.input33.Margin = new System.Windows.Forms.Padding(4);
            this.input33.Name = "input33";
            this.input33.ReadOnly = false;
            this.input33.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input33.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input33.SelectedKeyValueItem")));
            this.input33.ShowToolTipIcon = false;
            this.input33.Size = new System.Drawing.Size(510, 30);
            this.input33.TabIndex = 0;
            this.input33.TextLength = 35;
            this.input33.ToolTipText = null;
            this.input33.Value = "";
            this.input33.WaterMarkText = "";
            // 
            // input4
            // 
            this.input4.AutoSize = true;
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 9;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(16, 133);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 10;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // MotionRepresentativeChangeAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input4);
            this.Controls.Add(this.input37);
            this.Controls.Add(this.input22);
            this.Controls.Add(this.input33);
            this.Name = "MotionRepresentativeChangeAccount";
            this.Size = new System.Drawing.Size(849, 253);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
