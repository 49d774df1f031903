/*
 * A user control that collects the data for a warning delivery report motion: delivery status and
 * date, an optional changed address, an optional debt increase and free notes. The designer
 * creates every input as a text box with both panels hidden, so InitializeLists has to run before
 * use to turn the status, city and reason fields into filled combo boxes and the two date fields
 * into date inputs. The two check boxes show or hide their panels. ValidateWarningDeliveryReport
 * marks the fields and returns error text. InsertPdfP75 and GetXmlWarningDeliveryReport then read
 * the same controls, taking address and debt fields only while their check box is checked.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetHozlapCommon.Data;
using DataUI;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionWarningDeliveryReport : UserControl

    {
        public MotionWarningDeliveryReport()
        {
            // Builds the controls as laid out by the designer; list contents and input types are
            // set later by InitializeLists.
            InitializeComponent();
        }

        /// <summary>
        /// Initializing the Hozlap Lists
        /// </summary>
        public void InitializeLists()
        {
            HelperUIMotion objHelperUI = new HelperUIMotion();
            TelveraRepository telveraRep = new TelveraRepository();

            //סטטוס מסירה
            input1.InputType = Input.InputTypes.ComboBox;
            input1.FillKeyValueItems(SysTable.TransmissionResult.transmissionResult);
            //תאריך מסירה
            input2.InputType = Input.InputTypes.Date;
            // The user id is set on the shared wsRepositorySysTable before the city list request
            // on the next line.
            wsRepositorySysTable.CurrentUserId = telveraRep.GetLegalUserID();
            //ישוב
            input4.InputType = Input.InputTypes.ComboBox;
            // Cities are sorted by display name and keyed by RowKey, and that key later becomes
            // CityID in the XML; ToDictionary throws if two rows share a RowKey.
            input4.FillKeyValueItems(wsRepositorySysTable.GetCityList().OrderBy(m=>m.VALUE).ToDictionary(x => x.RowKey, x => x.VALUE));
            //תאריך
            input8.InputType = Input.InputTypes.Date;
            //סיבה
            input9.InputType = Input.InputTypes.ComboBox;
            // The reason list comes from a fixed table rather than a service call.
            input9.FillKeyValueItems(SysTable.DebtFundChangeReason.debtFundChangeReasonInsrease1);
            input9.Text = "שינוי קרן";
            // Preselecting key 1 means the reason check in ValidateWarningDeliveryReport, which
            // rejects key 0, passes unless the user changes it.
            input9.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "שינוי קרן"); 
        }

        /// <summary>
        /// Inserting to PDF P75
        /// </summary>
        public object InsertPdfP75(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            ObroRix.ViewModel.P75 p75 = new ObroRix.ViewModel.P75();
            p75.Header = baseModel.Header;
            p75.Asker = baseModel.Asker;
            p75.Predicate = baseModel.Predicate;

            // The PDF model takes the display text of the chosen delivery status, while the XML
            // built by GetXmlWarningDeliveryReport takes its numeric key.
            p75.DeliveryMode = input1.SelectedKeyValueItem.Value;
            p75.DeliveryDate = Helper.ToDateTime(input2.Text);
            p75.IsEditAddress = checkBox1.Checked;
            // Address fields are copied only when the change-address box is checked; otherwise the
            // P75 keeps whatever defaults it was created with.
            if (p75.IsEditAddress)
            {
                p75.IsTerritories = radioButton1.Checked;
                p75.Address = input3.Text;
                p75.City = input4.Text;
                p75.ZipCode = input5.Text;
                p75.AddressDesc = input6.Text;
            }
            p75.IsIncreasingDebt = checkBox2.Checked;
            // Debt increase fields follow the same rule, driven by the second check box.
            if (p75.IsIncreasingDebt)
            {
                p75.Sum = input7.Text;
                p75.AsOfTheDate = Helper.ToDateTime(input8.Text);
                p75.Cause = input9.Text;
            }
 
            p75.Description = input10.Text;
            // Arguments receives the notes from input10.
            p75.Arguments.Arguments = input10.Text;
            p75.Arguments.FullName = AttorneyPowerName;
            // In a .NET custom format the "/" is replaced by the current culture's date separator,
            // so the text is day, month and four-digit year joined by that separator.
            p75.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return p75;
        }
        
        /// <summary>
        /// Keeps panel1 visible exactly while checkBox1 is checked; hiding the panel does not clear
        /// the values typed into it.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                panel1.Visible = true;
            }
            else{
                panel1.Visible = false;
            }
        }
        /// <summary>
        /// Same toggle for panel2 and the debt increase fields.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                panel2.Visible = true;
            }
            else
            {
                panel2.Visible = false;
            }
        }

        /// <summary>
        /// מחזיר שגיאות אם קיימות בעת הדפסת בקשה
        /// </summary>
        public string ValidateWarningDeliveryReport()
        {
            // Returns an empty string when every check passes; otherwise one newline-terminated
            // message per failed field, in form order. Each valid field is reset to the normal
            // color, so red marks left by an earlier call are cleared.
            string _result = string.Empty;
            if (input1.SelectedKeyValueItem.Key == 0)
            {
                _result += "חובה לבחור מצב מסירה מהרשימה\n";
                input1.ForeColor = Color.Red;
            }
            else
            {
                input1.ForeColor = SystemColors.ControlText;
            }
            if (!Helper.validDateTime(input2.Text))
            {
                _result += "חובה להוסיף תאריך מסירה\n";
                input2.ForeColor = Color.Red;
            }
            else
            {
                input2.ForeColor = SystemColors.ControlText;
            }
            // Address fields are checked only while the change-address box is ticked; the
            // description field input6 is never checked.
            if (checkBox1.Checked)
            {
                if (string.IsNullOrEmpty(input3.Text))
                {
                    _result += "חסר כתובת\n";
                    input3.ForeColor = Color.Red;
                }
                else
                {
                    input3.ForeColor = SystemColors.ControlText;
                }
                if (input4.SelectedKeyValueItem.Key == 0)
                {
                    _result += "לא נבחר ישוב מהרשימה\n";
                    input4.ForeColor = Color.Red;
                }
                else
                {
                    input4.ForeColor = SystemColors.ControlText;
                }
                if (string.IsNullOrEmpty(input5.Text))
                {
                    _result += "חסר מיקוד\n";
                    input5.ForeColor = Color.Red;
                }
                else
                {
                    input5.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                // With the box unticked, earlier red marks on the hidden address fields are
                // cleared.
                input3.ForeColor = SystemColors.ControlText;
                input4.ForeColor = SystemColors.ControlText;
                input5.ForeColor = SystemColors.ControlText;
            }
            if (checkBox2.Checked)
            {
                // The increase sum must parse as a number through Helper.validDouble, not merely
                // be non-empty.
                if (!Helper.validDouble(input7.Text))
                {
                    _result += "חסר סכום הגדלה או בפורמט לא נכון\n";
                    input7.ForeColor = Color.Red;
                }
                else
                {
                    input7.ForeColor = SystemColors.ControlText;
                }
                if (!Helper.validDateTime(input8.Text))
                {
                    _result += "חסר תאריך הגדלת חוב\n";
                    input8.ForeColor = Color.Red;
                }
                else
                {
                    input8.ForeColor = SystemColors.ControlText;
                }
                if (input9.SelectedKeyValueItem.Key == 0)
                {
                    _result += "חסרה סיבה להגדלת חוב נא בחר מהרשימה\n";
                    input9.ForeColor = Color.Red;
                }
                else
                {
                    input9.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                // With the box unticked, earlier red marks on the hidden debt fields are cleared.
                input7.ForeColor = SystemColors.ControlText;
                input8.ForeColor = SystemColors.ControlText;
                input9.ForeColor = SystemColors.ControlText;
            }
            return _result;
        }

        /// <summary>
        /// Get warning delivery report motion in Xml format
        /// </summary>
        public List<string> GetXmlWarningDeliveryReport(BaseOpenMotion obj)
        {
            List<string> xmlList = new List<string>();
          
            // Each call replaces any report already attached to obj, so calling it twice does not
            // stack data.
            obj.Message.WarningDeliveryReport = new BaseMotionWarningDeliveryReport();
            obj.Message.WarningDeliveryReport.WarningDetails = new BaseMotionWarningDeliveryReport.WarningDetailsNode()
                        {
                            TransmissionResultID = input1.SelectedKeyValueItem.Key,
                            DeliveryDate = Helper.ToDateTime(input2.Text)
                        };
            // When checked, the address node carries flag 1, the city key as a string and "1" or
            // "0" for the territories radio button.
            if (checkBox1.Checked)
            {
                obj.Message.WarningDeliveryReport.Address = new BaseMotionWarningDeliveryReport.AddressNode()
                {
                    IsAddressChanged = 1,
                    StreetAndBuilding = input3.Text,
                    AddressDesc = input6.Text,
                    CityID = input4.SelectedKeyValueItem.Key.ToString(),
                    ZipCode = input5.Text,
                    IsTerritories = radioButton1.Checked ? "1" : "0"

                };
            }
            else
            {
                // When unchecked, the node is still created with flag 0 and empty strings, so the
                // serialized message always holds an address element.
                obj.Message.WarningDeliveryReport.Address = new BaseMotionWarningDeliveryReport.AddressNode()
                {
                    IsAddressChanged = 0,
                    StreetAndBuilding = string.Empty,
                    AddressDesc = string.Empty,
                    CityID = string.Empty,
                    ZipCode = string.Empty,
                    IsTerritories = string.Empty
                };
            }
            if (checkBox2.Checked)
            {
                // The debt node sends the reason key as a string and the sum exactly as typed,
                // relying on the earlier validDouble check for its format.
                obj.Message.WarningDeliveryReport.DeliveryExpenseDetails = new BaseMotionWarningDeliveryReport.DeliveryExpenseDetailsNode()
                {
                    IsDeliveryExpenseDetailsChanged = 1,
                    DebtFundChangeReasonId = input9.SelectedKeyValueItem.Key.ToString(),
                    IncreaseSum = input7.Text.ToString(),
                    RelevantDate = Helper.ToDateTime(input8.Text)
                };
            }
            else
            {
                // As with the address, an unchecked box still yields a node, flagged 0 with empty
                // fields.
                obj.Message.WarningDeliveryReport.DeliveryExpenseDetails = new BaseMotionWarningDeliveryReport.DeliveryExpenseDetailsNode()
                {
                    IsDeliveryExpenseDetailsChanged = 0,
                    DebtFundChangeReasonId = string.Empty,
                    IncreaseSum = string.Empty,
                    RelevantDate = string.Empty
                };
            }
            // The notes field becomes the motion explanation here, as it becomes Description and
            // Arguments in the PDF model.
            obj.Message.MotionData.Explanation = input10.Text;


            // The type string is set last, just before obj is serialized.
            obj.Message.Type = "WarningDeliveryReport";
            //Converting motion to Xml
            xmlList.Add(Helper.Serialze(obj));

            // The list always holds exactly one XML string.
            return xmlList;
        }
    }
}
