/*
 * A user control for transferring a case to another unit: a unit picker and a notes field feed two
 * PDF models, a validation check and a serialized XML message. InitializeLists must run before the
 * picker is used, because the designer creates it as a plain text box. Validation and the XML
 * message use the selected unit's key, while the PDF models use its display value.
 */
using System.Collections.Generic;
using ObroRix.ViewModel;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionTransferToOtherUnit : System.Windows.Forms.UserControl
    {
        public MotionTransferToOtherUnit()
        {
            InitializeComponent();
        }
        public void InitializeLists()
        {
            // The designer sets this field to TextBox, so the type is switched here before the
            // unit list is loaded.
            input37.InputType = Input.InputTypes.AutoCompleteComboBox;
            input37.FillKeyValueItems(OrganizationUnit.Units);
        }
        #region "פתיחת תיק/העברת תיק מלשכה ללשכה"
        //P211
        public object InsertPdfP211_122(BaseMotion baseModel, string AttorneyPowerName)
        {
            // The notes text and the chosen unit's display value go into the model. P211 puts the
            // attorney name in Signature, while P403 puts it in FullName and adds today's date as
            // dd/MM/yyyy.
            return new P211
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                Arguments =
                {
                    Arguments = input4.Text,
                    Signature = AttorneyPowerName
                },
                IsMotion122 = true,
                Motion122 = {UnitName = input37.SelectedKeyValueItem.Value}
            };
        }
        public object InsertPdfP403_122_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P403
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                Arguments =
                {
                    Arguments = input4.Text,
                    FullName = AttorneyPowerName,
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy")
                },
                IsMotion122 = true,
                Motion122 = {UnitName = input37.SelectedKeyValueItem.Value}
            };
        }
        #endregion
        #region "פתיחת תיק/העברת תיק מלשכה ללשכה"
        public string ValidateRepresentativeChangeAccount()
        {
            var strErr = string.Empty;
            // Key 0 counts as no unit chosen. Each error ends with a newline, and an empty return
            // means valid. The colour is reset on success so a corrected field stops showing red.
            if (input37.SelectedKeyValueItem.Key == 0)
            {
                strErr += "חובה לבחור לשכה להעברת התיק מהרשימה.\n";
                input37.ForeColor = System.Drawing.Color.Red;
            }
            else
                input37.ForeColor = System.Drawing.SystemColors.ControlText;
            return strErr;
        }
        public List<string> GetXmlTransferToOtherUnit(BaseOpenMotion obj)
        {
            var lstCmlList = new List<string>();
            // This overwrites any earlier transfer section and changes the caller's obj in place.
            // The unit is sent by key, not name, and the returned list always holds exactly one
            // string.
            obj.Message.MotionTransferToOtherUnit = new BaseMotionTransferToOtherUnit();
            obj.Message.MotionTransferToOtherUnit.UnitID = input37.SelectedKeyValueItem.Key;
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionTransferToOtherUnit";
            lstCmlList.Add(Helper.Serialze(obj));
            return lstCmlList;
        }
        #endregion
    }
}
