/*
 * Builds the input page for a motion to delay execution proceedings, then turns what the user
 * entered into a validation message, a P214 or P214_V2 form object, or a serialized XML message.
 * After construction, InitializeLists must run first: it changes the date fields to date inputs,
 * fills the level combo (input3) and selects key 1. The change handler on input3 then reshapes
 * input5 to match the chosen level. ValidateExecutionProceedingDelay should run before the
 * InsertPdf methods, because they parse the date texts with Convert.ToDateTime, which throws on
 * text that is not a date.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionExecutionProceedingDelay : UserControl
    {
        public MotionExecutionProceedingDelay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer creates every input as plain text, so this call is what makes input1 and
        /// input2 date fields and input3 a combo. It pre-fills the expiry date (input2) with today
        /// as dd/MM/yy and preselects level 1, so input5 starts hidden.
        /// </summary>
        public void InitializeLists()
        {
            input1.InputType = Input.InputTypes.Date;
            input2.InputType = Input.InputTypes.Date;
            input2.Text = DateTime.Now.ToString("dd/MM/yy");
            input3.InputType = Input.InputTypes.ComboBox;
            // The level keys 1 to 4 read here drive every branch later in the class, where 3 means
            // a proceeding type and 4 means a single proceeding number.
            input3.FillKeyValueItems(SysTable.EventLevel.eventLevel);
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "כל ההליכים בתיק");
            input3.Text = "כל ההליכים בתיק";
        }
        /// <summary>
        /// Returns a filled P214 as object. Header, Asker and Predicate are assigned straight from
        /// baseModel. Each date is parsed with the current culture and rewritten as dd/MM/yyyy.
        /// </summary>
        public object InsertPdfP214_61(BaseMotion baseModel, string AttorneyPowerName)
        {
            var p214 = new P214();
            p214.Header = baseModel.Header;
            p214.Asker = baseModel.Asker;
            p214.Predicate = baseModel.Predicate;
            p214.IsMotion61 = true;
            p214.Motion61.DateOfExpiryOfTheDelay = Convert.ToDateTime(input2.Text).ToString("dd/MM/yyyy");
            p214.Motion61.DelayStartDate = Convert.ToDateTime(input1.Text).ToString("dd/MM/yyyy");
            // Exactly one of these four flags is true for a level key from 1 to 4. For any other
            // key, all four stay false.
            p214.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1;
            p214.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2;
            p214.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3;
            p214.IsItemsOfProceedings = input3.SelectedKeyValueItem.Key == 4;
            // With level 3, input5 holds a proceeding-type key, and at most one of the fifteen
            // flags becomes true. For example, key 8 sets only IsStayOfExit, while a key not
            // listed, such as 0, leaves them all false.
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                p214.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12;
                p214.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5;
                p214.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15;
                p214.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6;
                p214.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8;
                p214.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37;
                p214.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10;
                p214.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9;
                p214.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13;
                p214.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14;
                p214.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1;
                p214.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4;
                p214.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3;
                p214.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2;
                p214.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7;
            }
            // With level 4, input5 is a free-text field, so its text is copied as the proceeding
            // number rather than read as a key.
            if (input3.SelectedKeyValueItem.Key == 4)
            {
                p214.NumberItems = input5.Text;
            }
            p214.Arguments.Arguments = input4.Text;
            p214.Arguments.Signature = AttorneyPowerName;
            return p214;
        }
        /// <summary>
        /// A variant of InsertPdfP214_61 that fills P214_V2. It differs in three places: the
        /// predicate is built from the asker when the asker is not a creditor, level 4 maps to the
        /// canceling-single-procedure section, and the signature is stored as FullName together
        /// with today's date.
        /// </summary>
        public object InsertPdfP214_61_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            var p214 = new P214_V2();
            p214.Header = baseModel.Header;
            p214.Asker = baseModel.Asker;
            // A creditor asker keeps the model's predicate object. Otherwise the asker's own
            // details are copied field by field into the predicate, which is then marked as
            // debtor, not creditor.
            if (baseModel.Asker.IsCreditor)
            {
                p214.Predicate = baseModel.Predicate;
            }
            else
            {
                p214.Predicate.City = baseModel.Asker.City;
                p214.Predicate.NameFirst = baseModel.Asker.NameFirst;
                p214.Predicate.NameLast = baseModel.Asker.NameLast;
                p214.Predicate.IdNum = baseModel.Asker.IdNum;
                p214.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                p214.Predicate.SideNumber = baseModel.Asker.SideNumber;
                p214.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                p214.Predicate.Email = baseModel.Asker.Email;
                p214.Predicate.IsCreditor = false;
                p214.Predicate.IsDebtor = true;
            }
            p214.IsMotion61 = true;
            p214.Motion61.DateOfExpiryOfTheDelay = Convert.ToDateTime(input2.Text).ToString("dd/MM/yyyy");
            p214.Motion61.DelayStartDate = Convert.ToDateTime(input1.Text).ToString("dd/MM/yyyy");
            // Unlike the first version, no flag is set here for level 4. That level is carried
            // only by the CancelingSingleProcedure block below.
            p214.IsAllProcessingInCase = input3.SelectedKeyValueItem.Key == 1;
            p214.IsAllProcessingAgainstDebtor = input3.SelectedKeyValueItem.Key == 2;
            p214.IsAllProceedingsOfType = input3.SelectedKeyValueItem.Key == 3;
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                p214.AllProceedingsOfType.IsMessageEvacuation = input5.SelectedKeyValueItem.Key == 12;
                p214.AllProceedingsOfType.IsDetained = input5.SelectedKeyValueItem.Key == 5;
                p214.AllProceedingsOfType.IsRealizationFinancialCreditor = input5.SelectedKeyValueItem.Key == 15;
                p214.AllProceedingsOfType.IsRealizationThirdPartySeizure = input5.SelectedKeyValueItem.Key == 6;
                p214.AllProceedingsOfType.IsStayOfExit = input5.SelectedKeyValueItem.Key == 8;
                p214.AllProceedingsOfType.IsForeclosureOtherSideEdit = input5.SelectedKeyValueItem.Key == 37;
                p214.AllProceedingsOfType.IsResolutionNext = input5.SelectedKeyValueItem.Key == 10;
                p214.AllProceedingsOfType.IsResolutionImprisonment = input5.SelectedKeyValueItem.Key == 9;
                p214.AllProceedingsOfType.IsResolutionEvacuation = input5.SelectedKeyValueItem.Key == 13;
                p214.AllProceedingsOfType.IsFinancialForeclosureWins = input5.SelectedKeyValueItem.Key == 14;
                p214.AllProceedingsOfType.IsForeclosureMovables = input5.SelectedKeyValueItem.Key == 1;
                p214.AllProceedingsOfType.IsForeclosureLand = input5.SelectedKeyValueItem.Key == 4;
                p214.AllProceedingsOfType.IsForeclosureOtherSide = input5.SelectedKeyValueItem.Key == 3;
                p214.AllProceedingsOfType.IsForeclosureCar = input5.SelectedKeyValueItem.Key == 2;
                p214.AllProceedingsOfType.IsAllProceedingsOfType = input5.SelectedKeyValueItem.Key == 7;
            }
            if (input3.SelectedKeyValueItem.Key == 4)
            {
                p214.IsCancelingSingleProcedure = true;
                p214.CancelingSingleProcedure.ProcedureNumber = input5.Text;
                p214.CancelingSingleProcedure.IsDelaySingleProcedure = true;
            }
            p214.Arguments.Arguments = input4.Text;
            p214.Arguments.FullName = AttorneyPowerName;
            p214.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            return p214;
        }
        /// <summary>
        /// Returns every problem found as Hebrew lines, each ending in \n. An empty string means
        /// the input passed. Invalid date fields are painted red, and valid ones are reset to the
        /// normal text color.
        /// </summary>
        public string ValidateExecutionProceedingDelay()
        {
            string returnStr = string.Empty;
            if (!Helper.validDateTime(input1.Text)) { returnStr += "תאריך תחילת העיכוב חסר או לא בפורמט הנכון\n"; input1.ForeColor = System.Drawing.Color.Red; }
            else
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            // The expiry date must parse and must not fall before today. A date from yesterday is
            // rejected, while today's date passes.
            if (!Helper.validDateTime(input2.Text))
            { returnStr += "תאריך פקיעת העיכוב חסר או לא בפורמט הנכון\n"; input2.ForeColor = System.Drawing.Color.Red; }
            else if (Helper.validDateTime(input2.Text) && Convert.ToDateTime(input2.Text) < DateTime.Today) { returnStr += "תאריך פקיעת עיכוב קטן מתאריך הנוכחי\n"; input2.ForeColor = System.Drawing.Color.Red; }
            else
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            // The start and expiry dates are compared only when both parse. A start after the
            // expiry adds a message and marks the start field red.
            if (Helper.validDateTime(input1.Text) && Helper.validDateTime(input2.Text))
            {
                if (Convert.ToDateTime(Helper.ToDateTime(input1.Text)) > Convert.ToDateTime(Helper.ToDateTime(input2.Text))) { returnStr += "תאריך תחילת העיכוב גדול מתאריך פקיעת עיכוב\n"; input1.ForeColor = System.Drawing.Color.Red; }
                else
                    input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // For level 3, a type key of 0 counts as no type chosen.
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                if (input5.SelectedKeyValueItem.Key == 0)
                {
                    { returnStr += "חסר סוג הליך\n"; }
                }
            }
            // For level 4, only an empty proceeding number is rejected. Its content is not
            // checked.
            if (input3.SelectedKeyValueItem.Key == 4)
            {
                if (string.IsNullOrEmpty(input5.Text))
                    returnStr += "חסר מספר הליך\n";
            }
            return returnStr;
        }
        /// <summary>
        /// Writes the form into a new MotionExecutionProceedingDelay on obj.Message, replacing any
        /// earlier one. It also sets the explanation and message type, then returns a list holding
        /// the single serialized XML. Because obj is changed in place, the caller sees these values
        /// afterwards.
        /// </summary>
        public List<string> GetXmlExecutionProceedingDelay(BaseOpenMotion obj)
        {
            List<string> xmls = new List<string>();

            obj.Message.MotionExecutionProceedingDelay = new BaseMotionExecutionProceedingDelay();
            obj.Message.MotionExecutionProceedingDelay.EventLevelId = input3.SelectedKeyValueItem.Key;
            // input5 feeds only the field that matches the level. Level 3 stores the type key as
            // text, such as "8". Level 4 stores the typed number as the source case sequence.
            // Every other level leaves both fields empty.
            obj.Message.MotionExecutionProceedingDelay.ExecutionProceedingTypeID = input3.SelectedKeyValueItem.Key == 3 ? input5.SelectedKeyValueItem.Key.ToString() : string.Empty;
            obj.Message.MotionExecutionProceedingDelay.SourceCaseSequenceNum = input3.SelectedKeyValueItem.Key == 4 ? input5.Text : string.Empty;
            // The unification flags and CaseID are always written as 0 and empty from this page.
            obj.Message.MotionExecutionProceedingDelay.IsOneCaseFromUnification = 0;
            obj.Message.MotionExecutionProceedingDelay.IsUnification = 0;
            obj.Message.MotionExecutionProceedingDelay.DelayStart = Helper.ToDateTime(input1.Text);
            obj.Message.MotionExecutionProceedingDelay.DelayStop = Helper.ToDateTime(input2.Text);
            obj.Message.MotionExecutionProceedingDelay.CaseID = string.Empty;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionExecutionProceedingDelay";
            xmls.Add(Helper.Serialze(obj));
            return xmls;
        }
        /// <summary>
        /// Runs when the level list changes, and reshapes input5 to fit the new level. Level 3
        /// turns it into a combo of proceeding types, level 4 into a text field for a proceeding
        /// number, and any other level hides it.
        /// </summary>
        private void input3_EventListChange(object sender, ListChangedEventArgs e)
        {
            if (input3.SelectedKeyValueItem.Key == 3)
            {
                input5.Visible = true;
                input5.InputType = Input.InputTypes.ComboBox;
                input5.FillKeyValueItems(SysTable.ExecutionProceedingType.executionProceedingType);
                input5.Caption = "סוג הליך";
            }
            else if (input3.SelectedKeyValueItem.Key == 4)
            {
                input5.Visible = true;
                input5.InputType = Input.InputTypes.TextNoLatin;
                input5.FillKeyValueItems(SysTable.ExecutionProceedingType.executionProceedingType);
                input5.Caption = "מספר הליך";
            }
            else
            {
                input5.Visible = false;
            }
            // Clearing the text on every change keeps a value entered under one level from being
            // carried over into another.
            input5.Text = "";
        }
    }
}
