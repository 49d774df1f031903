/*
 * Turns the user's choice of debtor restrictions into output models. Six check boxes, an
 * explanation box and a hidden panel of name, passport and amount inputs feed either a P231 or
 * P506 PDF model, or a serialized message. ValidateLimitDebtor and CanSendByNetwork return error
 * text, where an empty string means nothing was found. Each check box maps to one Motion310 flag
 * and to one limitation type id in the message. checkBox1_CheckedChanged shows the panel when
 * checkBox1 is checked, and hides and clears it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionLimitDebtor : UserControl
    {
        public MotionLimitDebtor()
        {
            InitializeComponent();
        }

        public void InitializeLists()
        {
            // The designer creates both of these as Text inputs, so the issue and expiry date
            // fields accept free text until this method runs.
            input7.InputType = Input.InputTypes.Date;
            input5.InputType = Input.InputTypes.Date;
        }

        public object InsertPdfP231_310(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {

            // Motion310 and Arguments use nested initializers, which set properties on the objects
            // P231 already holds rather than assigning new ones. The panel inputs are copied even
            // when they are empty.
            return new P231()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion310 = true,
                Motion310 = { FirstName = input6.Text, LastName = input1.Text, PasswordID = input3.Text, TotalRevocationOfTheOrder = input8.Text, DateOfIssuancePassword = input7.Text, ExpirationDatePassword = input5.Text, IsDriversLicenseRestrictions = checkBox5.Checked, IsRestrictionsBankIsrael = checkBox3.Checked, IsRestrictionsOnDebitCards = checkBox2.Checked, IsRestrictionsPassword = checkBox6.Checked, IsRestrictionsRegistrarOfCompanies = checkBox4.Checked, IsExitRestrictions = checkBox1.Checked },
                Arguments = { Arguments = input4.Text, Signature = AttorneyPower.AttorneyPower.Name }
            };

        }

        public object InsertPdfP506_310_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {

            var model = new P506();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            
            // When the asker is the debtor, the predicate is filled from the asker's own details,
            // with SideNumberDebtor as its side number. The asker is then marked as an
            // other-category party. Otherwise the base predicate is used unchanged.
            if (model.Asker.IsDebtor)
            {
                model.Predicate.City = baseModel.Asker.City;
                model.Predicate.NameFirst = baseModel.Asker.NameFirst;
                model.Predicate.NameLast = baseModel.Asker.NameLast;
                model.Predicate.IdNum = baseModel.Asker.IdNum;
                model.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                model.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                model.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                model.Predicate.Email = baseModel.Asker.Email;
                model.Predicate.IsCreditor = false;
                model.Predicate.IsDebtor = true;
                model.Asker.IsCreditor = false;
                model.Asker.OtherCategoryName = "חייב";
                model.Asker.IsOtherCategory = true;
            }
            else
            {
                model.Predicate = baseModel.Predicate;
            }
            
            
            // Unlike the P231 path, only the check box flags reach Motion310 here; the panel's
            // name, passport, date and amount inputs are not copied.
            model.IsMotion310 = true;
            model.Motion310.IsDriversLicenseRestrictions = checkBox5.Checked;
            model.Motion310.IsRestrictionsPassword = checkBox6.Checked;
            model.Motion310.IsRestrictionsOnDebitCards = checkBox2.Checked;
            model.Motion310.IsRestrictionsBankIsrael = checkBox3.Checked;
            model.Motion310.IsRestrictionsRegistrarOfCompanies = checkBox4.Checked;
            model.Motion310.IsExitRestrictions = checkBox1.Checked;
            model.Arguments.Arguments = input4.Text;
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // Uses the current local date, formatted as two-digit day, two-digit month and
            // four-digit year separated by slashes.
            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            

            return model;

        }
        public string ValidateLimitDebtor()
        {
            StringBuilder sb = new StringBuilder();
            // Fails only when all six boxes are clear, including checkBox5, which the designer
            // hides. The result is then one line built from message key 5; if any box is checked,
            // it is an empty string.
            if (!checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked && !checkBox4.Checked &&
                !checkBox5.Checked && !checkBox6.Checked)
                sb.AppendLine("סוג הגבלה " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + ".");
            return sb.ToString();
        }

        public List<string> GetXmlLimitDebtor(BaseOpenMotion obj)
        {
            var res = new List<string>();
            // A fresh BaseMotionLimitDebtor is assigned first, so repeated calls do not add to ids
            // left by an earlier call. Ids are added in check box order: for example, checkBox1
            // and checkBox3 checked give the list [4, 3].
            obj.Message.MotionLimitDebtor = new BaseMotionLimitDebtor();
            if (checkBox1.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(4);
            if (checkBox2.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(2);
            if (checkBox3.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(3);
            if (checkBox4.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(1);
            if (checkBox5.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(5);
            if (checkBox6.Checked) obj.Message.MotionLimitDebtor.LimitationTypes.LimitationTypeId.Add(6);
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "MotionLimitDebtor";
                        // The whole obj is serialized, including anything the caller already
                        // placed in Message, and it becomes the list's single entry.
                        res.Add(Helper.Serialze(obj));
            return res;
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking hides the panel and empties all six panel inputs, so earlier entries do
            // not reach InsertPdfP231_310.
            if (checkBox1.Checked)
                panel1.Visible = true;
            else
            {
                panel1.Visible = false;
                input1.Text = string.Empty;
                input7.Text = string.Empty;
                input3.Text = string.Empty;
                input8.Text = string.Empty;
                input5.Text = string.Empty;
                input6.Text = string.Empty;
            }
        }

        public string CanSendByNetwork()
        {
            string errorMessage = string.Empty;
            // Returns an empty string unless checkBox1 is checked; with it checked, the text says
            // this restriction type must be filed on a form at the office.
            if(checkBox1.Checked)
            {
                errorMessage += string.Format("מערכת כלים שלובים חסומה לבקשה \"הגבלות חייב לצאת מהארץ\". ניתן להגיש בטופס ישירות בלישכה.");
            }
            return errorMessage;
        }


    }
}
