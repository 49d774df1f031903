/*
 * A general-motion section with a sub-motion choice, a current-debt amount and a free description.
 * The values feed three public paths: InsertPdfP988 builds a P988 view model for the printed form,
 * ValidateMotionGeneral gathers error lines and colors the faulty fields, and GetXmlMotionGeneral
 * writes the values into the outgoing motion object and serializes it. InitializeLists is a
 * separate call from the constructor, and it is what makes the sub-motion field a combo.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Net.Http.Formatting;
using Newtonsoft.Json;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionGeneral : UserControl
    {
        public MotionGeneral()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Until this runs, input1 is the designer's text field, and its SelectedKeyValueItem holds
        /// only the resource value set by InitializeComponent. Here the sub-types for motion type
        /// 51 are loaded and key 1 is preselected.
        /// </summary>
        public void InitializeLists()
        {
            input1.InputType = Input.InputTypes.ComboBox;
            input1.FillKeyValueItems(new SysTable.SubMotionType().GetSubMotionTypeByMotionTypeID(51));
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "הפטר");
            input1.Text = "הפטר";
        }

        public object InsertPdfP988(BaseMotion baseModel, string AttorneyPowerName)
        {
            var p988View = new P988();
            p988View.Header = baseModel.Header;
            p988View.Asker = baseModel.Asker;
            // When the asker is the debtor, the asker's contact fields are copied one by one into
            // Predicate and it is marked as debtor, not creditor; otherwise the base model's
            // Predicate object is assigned as a whole.
            if (p988View.Asker.IsDebtor)
            {
                p988View.Predicate.NameFirst = baseModel.Asker.NameFirst;
                p988View.Predicate.NameLast = baseModel.Asker.NameLast;
                p988View.Predicate.IdNum = baseModel.Asker.IdNum;
                p988View.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                p988View.Predicate.SideNumber = baseModel.Asker.SideNumber;
                p988View.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                p988View.Predicate.Email = baseModel.Asker.Email;
                p988View.Predicate.IsCreditor = false;
                p988View.Predicate.IsDebtor = true;
            }
            else
            {
                p988View.Predicate = baseModel.Predicate;
            }

            p988View.IsMotion988 = true;
            p988View.Motion988.DescriptionOfRequest = input3.Text;
            p988View.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            p988View.Arguments.FullName = AttorneyPowerName;

            return p988View;
        }

        /// <summary>
        /// The description is always required. The debt check runs only for a debtor case with
        /// sub-motion key 1: a debt that Helper.nzDbl turns into 0 adds an error, while any other
        /// case clears the red color.
        /// </summary>
        public string ValidateMotionGeneral(bool isCaseDebtor)
        {
            StringBuilder error = new StringBuilder();
            if (string.IsNullOrEmpty(input3.Text))
            {
                error.Append(string.Format("חובה להוסיף תאור הבקשה\n"));
                input3.ForeColor = Color.Red;
            }
            else
            {
                input3.ForeColor = SystemColors.ControlText;
            }  if (isCaseDebtor)
            {
                if (input1.SelectedKeyValueItem.Key == 1 && Shared.Helper.nzDbl(input2.Text) == 0)
                {
                    error.Append(string.Format("חובה להוסיף חוב עדכני לחייב\n"));
                    input2.ForeColor = Color.Red;
                }
                else
                {
                    input2.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                input2.ForeColor = SystemColors.ControlText;
            }
            
            return error.ToString();
        }

        /// <summary>
        /// Changes obj in place, so the caller's object keeps the new MotionGeneral block, type
        /// name and sub-motion ID after the call.
        /// </summary>
        public List<string> GetXmlMotionGeneral(BaseOpenMotion obj)
        {
            var Xmldata = new List<string>();

            obj.Message.MotionGeneral = new BaseMotionGeneral()
            {
                DebtorCurrentDebtSum = Helper.nzDbl(input2.Text).ToString(),
                SubMotionTypeID = input1.SelectedKeyValueItem.Key.ToString(),
                GeneralDesc = input3.Text
            };

            // The sub-motion ID is written twice, both into MotionGeneral and into MotionData.
            obj.Message.MotionData.SubMotionTypeID = input1.SelectedKeyValueItem.Key.ToString();
            obj.Message.Type = "MotionGeneral";

            // The list always holds exactly one serialized string.
            Xmldata.Add(Helper.Serialze(obj));

            return Xmldata;
        }
    }
}
