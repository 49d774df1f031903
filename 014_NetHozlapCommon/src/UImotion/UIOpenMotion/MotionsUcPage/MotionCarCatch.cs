/*
 * Collects the details of a vehicle seizure request: plate number, proceeding number, an optional
 * equipment description, two addresses and remarks. A caller may first call AddCaseNumber to turn
 * the proceeding field into a dropdown of fetched proceedings, then ValidateMotionCarCatch to
 * collect missing-field messages, then one of the InsertPdf methods or GetXmlMotionCarCatch to
 * copy the field text into a model. The checkbox shows or hides the description field, and only
 * when it is checked is that field required and sent in the message model.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionCarCatch : UserControl
    {

        #region Data members

        /// <summary>
        /// Proceedings last fetched by AddCaseNumber, sorted by SourceCaseSequenceNum in descending
        /// order.
        /// </summary>
        List<WebApiExecutionProceedingModel> List;
        #endregion


        #region Constructors

        public MotionCarCatch()
        {
            InitializeComponent();
        }

        #endregion


        #region Public members
        /// <summary>
        /// Builds a P215 model from the shared header, asker and predicate plus this control's
        /// plate, proceeding and remarks text, with the attorney's name as signature.
        /// </summary>
        public object InsertPdfP215_32(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var model = new P215();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;
            model.IsMotion32 = true;
            model.Motion32.NumberCar = input1.Text;
            model.Motion32.NumberOfPreliminaryProceedings = input3.Text;
            model.IsRepresentativeCreditor = true;

            // Direct debit fields are filled only when bank and branch are positive and the
            // account number has at least two characters; for example BankId 12, branch 345,
            // account "9" leaves them unset.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            model.Arguments.Arguments = input4.Text;
            model.Arguments.Signature = AttorneyPower.AttorneyPower.Name;
            return model;
        }

        /// <summary>
        /// גרסה דינמית זמני
        /// </summary>
        public object InsertPdfP504_32_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            var model = new P504();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Predicate = baseModel.Predicate;

            model.IsMotion32 = true;
            // Each Is flag is true only when its text is non-empty, so an empty plate is sent as
            // false plus an empty string.
            model.Motion32.IsNumberCar = !string.IsNullOrEmpty(input1.Text)?true:false;
            model.Motion32.NumberCar = input1.Text;
            model.Motion32.IsNumberOfPreliminaryProceedings = !string.IsNullOrEmpty(input3.Text) ? true : false;
            model.Motion32.NumberOfPreliminaryProceedings = input3.Text;
            model.IsRepresentativeCreditor=true;

            model.Address = input8.Text;
            model.OtherAddress = input9.Text;

            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                model.IsDirectDebitAuthorization = true;
                model.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                model.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                model.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }

            // The description text is appended after a space even when the checkbox is unchecked
            // and the field is hidden; an empty description leaves a trailing space.
            model.Arguments.Arguments = input4.Text + " " + input2.Text;
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The "/" in this format is the culture's date separator, so the output depends on the
            // current culture.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return model;
        }


        /// <summary>
        /// Returns false and leaves the proceeding field as free text when the repository has no
        /// proceedings for the case; otherwise switches it to a dropdown.
        /// </summary>
        public bool AddCaseNumber(string caseNumber)
        {
            List = wsRepositoryOpenMotion.GetListSourceCaseSequenceNum(caseNumber).ToList().OrderByDescending(m => m.SourceCaseSequenceNum).ToList();
            if (List.Count == 0)
                return false;

            input3.InputType = Input.InputTypes.Dropdown;
            // Dropdown keys are the record IDs, so the fetched list must have distinct IDs because
            // ToDictionary throws on a duplicate key; each label joins sequence number, type,
            // holder description and creation date.
            input3.FillKeyValueItems(List.ToDictionary(m => m.ID, m => m.SourceCaseSequenceNum + " " + m.ExecutionProceedingType +" "+ m.HolderCasePartyDesc+" "+m.DateCteated.ToString("dd/MM/yyyy")));
            return true;
        }

        /// <summary>
        /// Returns one message line per missing field, or an empty string when all are filled. Each
        /// field's colour is set on every call, so fixing a field clears its earlier red highlight.
        /// </summary>
        public string ValidateMotionCarCatch()
        {
            var error = string.Empty;
            if (string.IsNullOrEmpty(input1.Text))
            {
                error += "חסר מספר רכב.\n";
                input1.ForeColor = Color.Red;
            }
            else
            {
                input1.ForeColor = SystemColors.ControlText;
            }

            if (string.IsNullOrEmpty(input3.Text))
            {
                error += "חסר מספר הליך.\n";
                input3.ForeColor = Color.Red;
            }
            else
            {
                input3.ForeColor = SystemColors.ControlText;
            }

            // The description is required only while the checkbox is checked; otherwise its colour
            // is reset even if it is empty.
            if (checkBox1.Checked && string.IsNullOrEmpty(input2.Text))
            {
                error += "חסר תאור רכב.\n";
                input2.ForeColor = Color.Red;
            }
            else
            {
                input2.ForeColor = SystemColors.ControlText;
            }

            if (string.IsNullOrEmpty(input4.Text))
            {
                error += "חסרות הערות לבקשה.\n";
                input4.ForeColor = Color.Red;
            }
            else
            {
                input4.ForeColor = SystemColors.ControlText;
            }
            return error;
        }

        /// <summary>
        /// Fills a new seizure section on the message and returns a one-element list holding the
        /// serialized object. The description and the equipment flag ("1" or empty) are sent only
        /// when the checkbox is checked.
        /// </summary>
        public List<string> GetXmlMotionCarCatch(BaseOpenMotion obj)
        {
            List<string> list = new List<string>();
            obj.Message.MotionCarCatch = new BaseMotionCarCatch();
            obj.Message.MotionCarCatch.IsConstructionEquipment = checkBox1.Checked?"1":string.Empty;
            obj.Message.MotionCarCatch.CarPlateNumber = input1.Text;
            obj.Message.MotionCarCatch.ConstructionEquipmentDesc = checkBox1.Checked ? input2.Text : string.Empty;
            obj.Message.MotionCarCatch.ExecutiveTypeID = 3;
            obj.Message.MotionCarCatch.SourceCaseSequenceNum = input3.Text;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionCarSeizure";
            list.Add(Helper.Serialze(obj));

            return list;
        }
        #endregion


        #region Events
        /// <summary>
        /// Checking clears the description so text typed before it was last hidden is not reused.
        /// Unchecking only hides the field and keeps its text.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                input2.Text = string.Empty;
                input2.Visible = true; 
            }
            else
            {
                input2.Visible = false;
            }

        }

        #endregion

        public void SetCaseSequenceNumFromInput(string caseSequenceNum)
        {
            input3.Text = caseSequenceNum;
        }
    }
}
