/*
 * Collects a case-close reason from a list, an optional detail text and required notes, then turns
 * them into form view models or a serialized message. InitializeLists loads the reasons into
 * input1. Picking key 13 there makes input1_EventListChange show and clear input3, and any other
 * key hides it. ValidateMotionCloseDebtorCase requires a reason, requires input3 text only for key
 * 13, and requires notes. InsertPdfP231_71 and InsertPdfP406_71_V2 build form models from the
 * BaseMotion and the inputs. GetXmlMotionCloseDebtorCase writes the reason key into the message
 * and serializes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    public partial class MotionCloseDebtorCase : UserControl
    {
        public MotionCloseDebtorCase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the reasons the same way as the debtor control, but from GetCaseCloseReasone,
        /// keyed by CaseCloseReasonID. A duplicate ID makes ToDictionary throw.
        /// </summary>
        public void InitializeLists()
        {
            TelveraRepository srvc = new TelveraRepository();
            wsRepositorySysTable.CurrentUserId = srvc.GetLegalUserID();
            var li = wsRepositorySysTable.GetCaseCloseReasone().ToList();
            input1.InputType = Input.InputTypes.ItIsList;
          
            input1.FillKeyValueItems(li.ToDictionary(m => m.CaseCloseReasonID, m => m.CaseCloseReasonDesc));

              srvc.Dispose();
             
        }

        public object InsertPdfP231_71(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Motion71 and Arguments use nested member initializers without new, so their existing
            // instances are updated rather than replaced. P231 must already hold non-null
            // instances of both.
            return new ObroRix.ViewModel.P231
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion71 = true,
                Motion71 =
                {
                    ReasonForClosing = input1.SelectedKeyValueItem.Value
                },
                Arguments = { Arguments = input2.Text, Signature = AttorneyPower.AttorneyPower.Name }
            };
        }



        /// <summary>
        /// פונקציה ליצירת הפדף של טופס 406 
        /// </summary>
        /// <param name="baseModel"></param>
        /// <param name="AttorneyPower"></param>
        /// <returns></returns>
        //************************** new 406 page *******************************
        public object InsertPdfP406_71_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            // Party handling matches the debtor control. A non-creditor asker is copied into the
            // P406 predicate and flagged as debtor.
            var basePart = new ObroRix.ViewModel.P406();
            basePart.Header = baseModel.Header;
            basePart.Asker = baseModel.Asker;


            if (baseModel.Asker.IsCreditor)
            {
                basePart.Predicate = baseModel.Predicate;
            }
            else
            {
                basePart.Predicate.City = baseModel.Asker.City;
                basePart.Predicate.NameFirst = baseModel.Asker.NameFirst;
                basePart.Predicate.NameLast = baseModel.Asker.NameLast;
                basePart.Predicate.IdNum = baseModel.Asker.IdNum;
                basePart.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                basePart.Predicate.SideNumber = baseModel.Asker.SideNumber;
                basePart.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                basePart.Predicate.Email = baseModel.Asker.Email;
                basePart.Predicate.IsCreditor = false;
                basePart.Predicate.IsDebtor = true;
            }


            basePart.IsMotion71_Case = true;
            // The selected key sets exactly one flag: 100 sets IsWaiverOfDebt, 101 sets
            // IsPaymentOfTheDebtIndependentlyByThirdParties, and any other key sets IsOther.
            // OtherNotes is empty for 100 and 101, input3's text for 13, and the reason's
            // description otherwise. For example, key 13 gives IsOther true with OtherNotes taken
            // from input3.
            basePart.Motion71_Case = new ObroRix.ViewModel.P406.Motion71CaseNode
            {
                IsWaiverOfDebt = input1.SelectedKeyValueItem.Key == 100 ? true : false,
                IsPaymentOfTheDebtIndependentlyByThirdParties = input1.SelectedKeyValueItem.Key == 101 ? true : false,
                IsOther = (input1.SelectedKeyValueItem.Key != 100 && input1.SelectedKeyValueItem.Key != 101) ? true : false,
                OtherNotes = (input1.SelectedKeyValueItem.Key == 100 || input1.SelectedKeyValueItem.Key == 101) ? "" : (input1.SelectedKeyValueItem.Key != 13) ? input1.SelectedKeyValueItem.Value : input3.Text
            };
            basePart.Arguments.Arguments = input2.Text;
            basePart.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // The '/' here follows the current culture's date separator.
            basePart.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return basePart;
        }

        //************************* End new 406 page ****************************
        public string ValidateMotionCloseDebtorCase()
        {
            StringBuilder strb = new StringBuilder();
            // Key 0 means no reason was chosen. input1 is shown in red, and reset once a reason is
            // picked.
            if (input1.SelectedKeyValueItem.Key == 0)
            {
                strb.Append(string.Format("לא נבחרה סיבה לסגירת תיק.\n"));
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            // Detail text is required only for key 13, the only key that makes input3 visible. For
            // every other key, input3's color is reset.
            if (input1.SelectedKeyValueItem.Key == 13 && string.IsNullOrEmpty(input3.Text))
            {
                strb.Append(string.Format("לא לפרט סיבה לסגירה.\n"));
                input3.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input3.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // Notes are always required, whatever reason is chosen.
            if (string.IsNullOrEmpty(input2.Text))
            {
                strb.Append(string.Format("חובה לציין נימוקים לבקשה.\n"));
                input2.ForeColor = System.Drawing.Color.Red;
            }
            else

            {
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return strb.ToString();
        }

        /// <summary>
        /// Mirrors the debtor version with CaseorDebtorClose 1: the case reason key is filled and
        /// LECloseReasonID is empty. MotionTypeID is not set here, so it keeps whatever obj already
        /// carries.
        /// </summary>
        public List<string> GetXmlMotionCloseDebtorCase(BaseOpenMotion obj)
        {
            List<string> filesToSend = new List<string>();

            obj.Message.MotionCloseDebtorCase = new BaseMotionCloseDebtorCase();
            obj.Message.MotionCloseDebtorCase.CaseorDebtorClose = 1;
            obj.Message.MotionCloseDebtorCase.CaseCloseReasonID = input1.SelectedKeyValueItem.Key.ToString();
            obj.Message.MotionCloseDebtorCase.LECloseReasonID = string.Empty;
            obj.Message.MotionData.Explanation = input2.Text;
            obj.Message.Type = "MotionCloseDebtorCase";
            //***************** We send the xml to nethozalp

            filesToSend.Add(Helper.Serialze(obj));
            return filesToSend;
        }

        /// <summary>
        /// Raised when input1's list selection changes. Key 13 shows input3 and empties it, so text
        /// from an earlier pick is not carried over. Other keys only hide it and leave its text,
        /// which InsertPdfP406_71_V2 ignores unless the key is 13.
        /// </summary>
        private void input1_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input1.SelectedKeyValueItem.Key == 13)
            {
                input3.Visible = true;
                input3.Text = string.Empty;

            }
            else
            {
                input3.Visible = false;
            }

        }

    }
 
}
