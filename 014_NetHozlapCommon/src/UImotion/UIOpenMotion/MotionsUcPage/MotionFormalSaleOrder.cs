/*
 * Collects one asset choice among real estate, car and other, plus buyer details and an
 * explanation, and turns them into either a PDF view model or a serialized message. The three
 * radio buttons share one container, so only one is checked at a time, and every method branches
 * on that choice. The CheckedChanged handlers show the checked asset's fields and hide the rest.
 * Validation checks only the visible asset's required fields. InsertPdfP227 and
 * GetXmlMotionFormalSaleOrder then read the same controls, so validation should run before either
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionFormalSaleOrder : UserControl
    {
        public MotionFormalSaleOrder()
        {
            InitializeComponent();
            // The designer creates input6 and input10 as text inputs, so they are switched to
            // combo boxes here, before their items are filled.
            input6.InputType = NetHozlapCommon.Input.InputTypes.ComboBox;
            input6.FillKeyValueItems(NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType);
            // Preselects key 1 and sets the matching display text, so the identification type is
            // never unselected on a new form.
            input6.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז."); input6.Text = "ת.ז.";
            input10.InputType = NetHozlapCommon.Input.InputTypes.ComboBox;
            input10.FillKeyValueItems(NetHozlapCommon.Data.SysTable.OtherAssetType.otherAssetType);
        }

        /// <summary>
        /// מכין אובייקט מבקשה בכדי לייצר pdf
        /// </summary>
        /// <param name="baseModel">מודל בסיס של הבקשה</param>
        /// <param name="AttorneyPowerName">שם מגיש הבקשה</param>
        public object InsertPdfP227(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new ObroRix.ViewModel.P227();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            model.Asker.IsOfficialReciever = true;
            model.Predicate = baseModel.Predicate;

            // Only one of these three blocks runs, so the model carries exactly one asset node and
            // its matching Is flag.
            if (radioButton1.Checked)
            {
                model.IsRealty = true;
                model.ModelRealty = new ObroRix.ViewModel.P227.RealtyNode()
                {
                    Block = input8.Text,
                    Lot = input7.Text,
                    SubLot = input5.Text
                };
            }
            if (radioButton2.Checked)
            {
                model.IsCar = true;
                model.ModelCar = new ObroRix.ViewModel.P227.CarNode()
                {
                    NumberOfCar = input9.Text,
                    TypeCar = string.Empty
                };
            }
            if (radioButton3.Checked)
            {
                model.IsOther = true;
                model.ModelOther = new ObroRix.ViewModel.P227.OtherNode()
                {
                    OtherDescriptions = input10.SelectedKeyValueItem.Value
                };
            }

            // Joins first and last name with a space, so two empty fields still give " ".
            model.NameBuyer = input2.Text + " " + input3.Text;
            model.BuyerID = input4.Text;
            model.IsFormalSaleOrder = true;
            model.Arguments.Arguments = input1.Text;
            // The '/' in the format is replaced by the current culture's date separator, so 5
            // March 2024 gives "05/03/2024" only under a culture that uses '/'.
            model.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.FullName = AttorneyPowerName;
            return model;
        }

        /// <summary>
        /// וולידציה שדות בקשה כלל
        /// </summary>
        /// <returns>מחרוזת עם שגיאות</returns>
        public string ValidateMotionFormalSaleOrder()
        {
            // Each failed check appends its own line ending in "\n", so an empty return string
            // means the form is valid.
            var ErrorList = new StringBuilder();

            if (radioButton1.Checked)
            {
                if (string.IsNullOrEmpty(input8.Text))
                {
                    ErrorList.Append(string.Format("חובה להוסיף גוש.\n"));
                    // The red colour stays until the next validation run resets it to ControlText
                    // once the field is filled.
                    input8.ForeColor = Color.Red;
                }
                else
                {
                    input8.ForeColor = SystemColors.ControlText;
                }

                // The sub-parcel (input5) is optional and is never checked.
                if (string.IsNullOrEmpty(input7.Text))
                {
                    ErrorList.Append(string.Format("חובה להוסיף חלקה.\n"));
                    input7.ForeColor = Color.Red;
                }
                else
                {
                    input7.ForeColor = SystemColors.ControlText;
                }
            }

            if (radioButton2.Checked)
            {
                if (string.IsNullOrEmpty(input9.Text))
                {
                    ErrorList.Append(string.Format("חובה מספר רכב.\n"));
                    input9.ForeColor = Color.Red;
                }
                else
                {
                    input9.ForeColor = SystemColors.ControlText;
                }
            }

            if (radioButton3.Checked)
            {
                // Key 0 is treated as "nothing chosen" in the other-asset combo box.
                if (input10.SelectedKeyValueItem.Key == 0)
                {
                    ErrorList.Append(string.Format("חובה לבחור נכס אחר\n"));
                    input10.ForeColor = Color.Red;
                }
                else
                {
                    input10.ForeColor = SystemColors.ControlText;
                }
            }

            return ErrorList.ToString();
        }

        /// <summary>
        /// מחזיר רשימה המכילה את הבקשה כמחרוזת XML
        /// </summary>
        /// <param name="obj">אובייקט מבקשה</param>
        public List<string> GetXmlMotionFormalSaleOrder(NetHozlapCommon.Model.OpenMotion.BaseOpenMotion obj)
        {
            var xmlList = new List<string>();

            obj.Message.MotionFormalSaleOrder = new Model.OpenMotion.BaseMotionFormalSaleOrder();
            // Maps the checked radio button to a type code: real estate gives "1", car gives "2",
            // and anything else gives "3".
            obj.Message.MotionFormalSaleOrder.AssetTypeID = radioButton1.Checked ? "1" : radioButton2.Checked ? "2" : "3";
            if (radioButton1.Checked)
            {
                obj.Message.MotionFormalSaleOrder.RealEstateDetails = new Model.OpenMotion.BaseMotionFormalSaleOrder.RealEstateDetailseNode()
                {
                    Block = input8.Text,
                    Parcel = input7.Text,
                    SubParcel = input5.Text
                };
            }

            if (radioButton2.Checked)
            {
                obj.Message.MotionFormalSaleOrder.CarDetails = new Model.OpenMotion.BaseMotionFormalSaleOrder.CarDetailsNode()
                {
                    CarNumber = input9.Text
                };
            }

            if (radioButton3.Checked)
            {
                obj.Message.MotionFormalSaleOrder.OtherAssetDetails = new Model.OpenMotion.BaseMotionFormalSaleOrder.OtherAssetDetailsNode()
                {
                    OtherAssetTypeID = input10.SelectedKeyValueItem.Key.ToString()
                };
            }

            obj.Message.MotionFormalSaleOrder.PurchaseDetails = new Model.OpenMotion.BaseMotionFormalSaleOrder.PurchaseDetailsNode()
            {
                PurchaseAuthenticationTypeID = (input6.SelectedKeyValueItem.Key != 0 && !string.IsNullOrEmpty(input4.Text))
                        ? input6.SelectedKeyValueItem.Key.ToString() : "",
                PurchaserIdentificationNumber = input4.Text,
                PurchaserFirstName = input2.Text,
                PurchaserLastName = input3.Text
            };

            obj.Message.MotionData.Explanation = input1.Text;
            obj.Message.Type = "MotionFormalSaleOrder";
            // The whole message object is serialized into a single string, so the returned list
            // always has exactly one item.
            xmlList.Add(NetHozlapCommon.Shared.Helper.Serialze(obj));
            return xmlList;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that becomes unchecked, so this guard lets
            // only the newly checked button rearrange the fields.
            if (radioButton1.Checked)
            {
                // Clearing the hidden fields keeps stale values from the other asset types out of
                // a later switch back.
                input10.Text = ""; input10.Visible = false;
                input9.Text = ""; input9.Visible = false;

                input8.Visible = true;
                input7.Visible = true;
                input5.Visible = true;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                input10.Text = ""; input10.Visible = false;
                input9.Visible = true;

                input8.Text = ""; input8.Visible = false;
                input7.Text = ""; input7.Visible = false;
                input5.Text = ""; input5.Visible = false;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                input10.Visible = true;
                input9.Text = ""; input9.Visible = false;

                input8.Visible = false;
                input7.Text = ""; input7.Visible = false;
                input5.Text = ""; input5.Visible = false;
            }
        }
    }
}
