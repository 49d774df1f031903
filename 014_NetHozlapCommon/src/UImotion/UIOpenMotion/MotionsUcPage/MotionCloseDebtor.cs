/*
 * Collects a reason picked from a list and free-text notes for closing a single debtor, then turns
 * them into form view models or a serialized message. InitializeLists is expected to run first,
 * because it switches input1 into list mode and loads the reason descriptions keyed by their IDs.
 * ValidateMotionCloseDebtor checks both inputs and returns the error text. InsertPdfP214_71 and
 * InsertPdfP406_71_V2 copy the parties from the given BaseMotion, together with the chosen
 * reason's description, into two form models. GetXmlMotionCloseDebtor writes the reason's key into
 * the shared message and serializes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NetHozlapCommon.Model.OpenMotion;
using ObroRix.ViewModel;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionCloseDebtor : UserControl
    {
        public MotionCloseDebtor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the debtor close reasons while the legal user ID is set on wsRepositorySysTable,
        /// then loads them into input1 as ID-to-description pairs.
        /// </summary>
        public void InitializeLists()
        {
            TelveraRepository srvc = new TelveraRepository();
            wsRepositorySysTable.CurrentUserId = srvc.GetLegalUserID();
            var li = wsRepositorySysTable.GetDebtCloseReasone().ToList();
            input1.InputType = Input.InputTypes.ItIsList;
           
            // ToDictionary throws if two reasons share the same DebtorCloseReasonID.
            input1.FillKeyValueItems(li.ToDictionary(m => m.DebtorCloseReasonID, m => m.DebtorCloseReasonDesc));
              srvc.Dispose();
        }

        /// <summary>
        /// Builds a P214 model flagged as motion 71. The debt number comes from whichever party is
        /// flagged as debtor, and the asker is checked first.
        /// </summary>
        public object InsertPdfP214_71(BaseMotion baseModel, UIModelMotion Attorney)
        {
            ObroRix.ViewModel.P214 BaseFill = new ObroRix.ViewModel.P214();
            BaseFill.Header = baseModel.Header;
            BaseFill.Asker = baseModel.Asker;
            BaseFill.Predicate = baseModel.Predicate;
            BaseFill.IsMotion71 = true;
            // If neither party is flagged as debtor, Motion71.DebtNumber keeps whatever value P214
            // gave it.
            if (baseModel.Asker.IsDebtor)
            {
                BaseFill.Motion71.DebtNumber = baseModel.Asker.SideNumber;
            }
            else if (baseModel.Predicate.IsDebtor)
            {
                BaseFill.Motion71.DebtNumber = baseModel.Predicate.SideNumber;
            }

           
            // The form gets the reason's description (Value), while GetXmlMotionCloseDebtor sends
            // its Key.
            BaseFill.Motion71.ReasonForClosing = input1.SelectedKeyValueItem.Value;
            BaseFill.Arguments.Arguments = input2.Text;
            BaseFill.Arguments.Signature = Attorney.AttorneyPower.Name;
            return BaseFill; ;
        }

        /// <summary>
        /// פונקציה ליצירת הפדף של טופס 406 
        /// </summary>
        /// <param name="baseModel"></param>
        /// <param name="Attorney"></param>
        /// <returns></returns>
        //************************** new 406 page *******************************
        public object InsertPdfP406_71_V2(BaseMotion baseModel, UIModelMotion Attorney)
        {
            // Builds a P406 model for a debtor close. It relies on P406 creating its own Predicate
            // and Motion71_Debtor objects, because their fields are assigned directly.
            var BaseFillClose = new P406();
            BaseFillClose.Header = baseModel.Header;
            BaseFillClose.Asker = baseModel.Asker;

            // When the asker is a creditor, the real predicate is used. Otherwise the asker's
            // contact and identity fields are copied onto the P406 predicate, which is then
            // flagged as debtor, so that section shows the asker.
            if (baseModel.Asker.IsCreditor)
            {
                BaseFillClose.Predicate = baseModel.Predicate;
            }
            else
            {
                BaseFillClose.Predicate.City = baseModel.Asker.City;
                BaseFillClose.Predicate.NameFirst = baseModel.Asker.NameFirst;
                BaseFillClose.Predicate.NameLast = baseModel.Asker.NameLast;
                BaseFillClose.Predicate.IdNum = baseModel.Asker.IdNum;
                BaseFillClose.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                BaseFillClose.Predicate.SideNumber = baseModel.Asker.SideNumber;
                BaseFillClose.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                BaseFillClose.Predicate.Email = baseModel.Asker.Email;
                BaseFillClose.Predicate.IsCreditor = false;
                BaseFillClose.Predicate.IsDebtor = true;

            }


            BaseFillClose.IsMotion71_Debtor = true;

            // Debtor details come from the asker first, then from the predicate. The name is first
            // and last name joined by one space, so "A" and "B" give "A B".
            if (baseModel.Asker.IsDebtor)
            {
                BaseFillClose.Motion71_Debtor.OrdinalNumber = baseModel.Asker.SideNumber;
                BaseFillClose.Motion71_Debtor.DebtorName = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                BaseFillClose.Motion71_Debtor.IDNUm = baseModel.Asker.IdNum;
            }
            else if (baseModel.Predicate.IsDebtor)
            {
                BaseFillClose.Motion71_Debtor.OrdinalNumber = baseModel.Predicate.SideNumber;
                BaseFillClose.Motion71_Debtor.DebtorName = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                BaseFillClose.Motion71_Debtor.IDNUm = baseModel.Predicate.IdNum;
            }
            BaseFillClose.Motion71_Debtor.ReasonForClosing = input1.SelectedKeyValueItem.Value;
            BaseFillClose.Arguments.Arguments = input2.Text;
            BaseFillClose.Arguments.FullName = Attorney.AttorneyPower.Name;
            // The '/' in this format is replaced by the current culture's date separator, so the
            // output is not always slash-separated.
            BaseFillClose.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return BaseFillClose;
        }

        //************************* End new 406 page ****************************
        public string ValidateMotionCloseDebtor()
        {
            // Appends one line for each failed check and returns an empty string when both checks
            // pass.
            StringBuilder e = new StringBuilder();
            // A Key of 0 is treated as no reason chosen. input1 is not recolored here.
            if (input1.SelectedKeyValueItem.Key == 0)
            {
                e.Append(string.Format("לא נבחרה סיבה לסגירת חייב.\n"));
            }
            // The notes input turns red while empty and is reset to ControlText otherwise, so a
            // corrected field loses its highlight on the next call.
            if (string.IsNullOrEmpty(input2.Text))
            {
                e.Append(string.Format("חובה לציין נימוקים לבקשה.\n"));
                input2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return e.ToString();
        }

        /// <summary>
        /// Fills the close section for a debtor close: CaseorDebtorClose is 2, the debtor reason
        /// key is set and the case reason is empty. MotionCloseDebtorCase does the reverse with 1.
        /// The whole obj is then serialized into a one-item list.
        /// </summary>
        public List<string> GetXmlMotionCloseDebtor(BaseOpenMotion obj)
        {
            List<string> filesToSend = new List<string>();

            // A new BaseMotionCloseDebtorCase replaces any earlier one on obj.Message.
            obj.Message.MotionCloseDebtorCase = new BaseMotionCloseDebtorCase();
            obj.Message.MotionCloseDebtorCase.CaseorDebtorClose = 2;
            obj.Message.MotionCloseDebtorCase.CaseCloseReasonID = string.Empty;
            obj.Message.MotionCloseDebtorCase.LECloseReasonID = input1.SelectedKeyValueItem.Key.ToString();
            obj.Message.MotionData.Explanation = input2.Text;
            obj.Message.Type = "MotionCloseDebtorCase";
            // This control sets MotionTypeID itself; GetXmlMotionCloseDebtorCase does not.
            obj.Message.MotionData.MotionTypeID = 22;
            //***************** We send the xml to nethozalp

            filesToSend.Add(Helper.Serialze(obj));
            return filesToSend;
        }

 

    }

}
