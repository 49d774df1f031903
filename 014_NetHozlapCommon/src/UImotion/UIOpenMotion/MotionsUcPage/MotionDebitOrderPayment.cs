/*
 * A user control holding two inputs: a monthly debit order amount and free-text notes. It checks
 * that the amount is present and turns both entries into either a P233 model with its Motion50
 * section or a typed message on a BaseOpenMotion that is then serialized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Xml.Serialization;
using ObroRix;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Model;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;
using System.Net.Http;
using Newtonsoft.Json;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionDebitOrderPayment : UserControl
    {

        /// <summary>
        /// constractor של מסך סוגי בקשות יטוי לבית משפט
        /// </summary>
        public MotionDebitOrderPayment()
        {
            // This must run before any other member, because it creates input1 and input2, which
            // every method reads.
            InitializeComponent();
        }
        /// <summary>
        /// ביצוע הבקשה והחזרת האובייקט
        /// </summary>
        public  Object  InsertPdfP233_50(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P233 res = new P233();
            res.Header = baseModel.Header;
            res.Asker = baseModel.Asker;
            // A creditor asker keeps the predicate from baseModel. Otherwise the asker's own
            // details are copied into the predicate, which is then marked as the debtor.
            if (baseModel.Asker.IsCreditor)
                res.Predicate = baseModel.Predicate;
            else
            {
                res.Predicate.City = baseModel.Asker.City;
                res.Predicate.NameFirst = baseModel.Asker.NameFirst;
                res.Predicate.NameLast = baseModel.Asker.NameLast;
                res.Predicate.IdNum = baseModel.Asker.IdNum;
                res.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                res.Predicate.SideNumber = baseModel.Asker.SideNumber;
                res.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                res.Predicate.Email = baseModel.Asker.Email;
                res.Predicate.IsCreditor = false;
                res.Predicate.IsDebtor = true;
            }
            
            #region סידור בו
            res.IsMotion50 = true;
            // The amount is stored exactly as typed. GetXmlMotionDebitOrderPayment reformats the
            // same text.
            res.Motion50.MonthlyAmount = input1.Text;
            #endregion
            #region ארגומנטים
            res.Arguments.Arguments = input2.Text;
            res.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            res.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            
            #endregion
            return res;
            
        }
        public String ValidateMotionDebitOrderPayment()
        {
            StringBuilder str = new StringBuilder();

            // The amount counts as missing whenever Helper.nzDbl returns 0. Resetting the colour
            // in the else branch clears a red mark left by an earlier failed check.
            if (Helper.nzDbl(input1.Text) == 0)
            {
                str.Append(string.Format("חסר סכום צו חיוב חודשי\n"));
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // An empty string means the amount passed.
            return str.ToString();
        }

   

      
        public List<String> GetXmlMotionDebitOrderPayment(BaseOpenMotion obj)
        {
            
            List<String> lstProperty = new List<String>();
            obj.Message.MotionDebitOrderPayment = new BaseMotionDebitOrderPayment();
            // The "#,0.00" format gives grouping and two decimals, so 1234.5 becomes 1,234.50 in a
            // culture that uses comma grouping.
            obj.Message.MotionDebitOrderPayment.MonthlyPayment = Convert.ToDouble(input1.Text).ToString("#,0.00");
            obj.Message.MotionData.Explanation = input2.Text;
            obj.Message.Type = "DebitOrderPayment";
            

            // The returned list always holds exactly one string, the serialized obj.
            lstProperty.Add(Helper.Serialze(obj));
            return lstProperty;
        }
    }
}
