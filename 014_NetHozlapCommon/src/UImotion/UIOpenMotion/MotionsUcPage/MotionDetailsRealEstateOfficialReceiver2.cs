/*
 * A form section that gathers a receiver's identity and bank details plus a guarantee's type, sum,
 * validity and explanation, and copies them into a plain data object. The constructor builds the
 * designer layout first and then retypes two fields, so the date and combo defaults exist before
 * anything is read. Checking and reading are separate public calls: validation returns an empty
 * string when nothing is missing, and reading the model does not validate.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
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
    public partial class MotionDetailsRealEstateOfficialReceiver2 : UserControl
    {

        public MotionDetailsRealEstateOfficialReceiver2()
        {
            InitializeComponent();

            // InputType is changed here, after InitializeComponent, because the designer sets
            // input7 and input8 to Text; doing it earlier would be undone. The date field starts
            // at today in dd/MM/yyyy form.
            input7.InputType = Input.InputTypes.Date;
            input7.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Filled from the shared guarantee-type table and preselected to key 2, so
            // SecurityTypeId comes out as 2 unless the user picks another item.
            input8.InputType = Input.InputTypes.ComboBox;
            input8.FillKeyValueItems(SysTable.OfficialReceiverGuaranteeType.officialReceiverGuaranteeType);
            input8.SelectedKeyValueItem = new KeyValuePair<int, string>(2, "כתב התחייבות כונס");
            input8.Text = "כתב התחייבות כונס";
        }


        #region Realstet OfficialReciever on form 2

        public UserControlMotionDetailsRealEstateOfficialReceiver2 GetModelDetailsRealEstateOfficialReceiver2()
        {
            // Takes the controls' current text as it stands. The sum and validity go through
            // Helper.nzDbl and Helper.nzDateTime, and AuthenticationTypeID is fixed at 4 whatever
            // the user entered.
            return new UserControlMotionDetailsRealEstateOfficialReceiver2()
            {
                IsNewLegalEntity = checkBox3.Checked,
                AuthenticationTypeID = 4,
                LegalEntityNumber = input4.Text,
                BankID = input1.Text,
                BankBranchID = input5.Text,
                AccountNumber = input2.Text,

                SecurityTypeId = input8.SelectedKeyValueItem.Key,
                SecuritySum = Shared.Helper.nzDbl(input9.Text),
                SecurityValidity = Shared.Helper.nzDateTime(input7.Text),
                Explanation = input10.Text

            };
        }



        public class UserControlMotionDetailsRealEstateOfficialReceiver2
        {
            #region Realstate OfficialReciever Details on form2

            public Boolean IsNewLegalEntity { get; set; }

            public int AuthenticationTypeID { get; set; }
            public string LegalEntityNumber { get; set; }
            public string BankID { get; set; }
            public string BankBranchID { get; set; }
            public string AccountNumber { get; set; }


            public int SecurityTypeId { get; set; }
            public double SecuritySum { get; set; }
            public DateTime SecurityValidity { get; set; }
            public string Explanation { get; set; }

            #endregion
        }

        /// <summary>
        /// Only the identification field is checked: when it is empty, a line is added and the
        /// field turns red, otherwise its normal color comes back.
        /// </summary>
        public string ValidateMotionRealEstateSeizureRegistration2()
        {
            StringBuilder error = new StringBuilder();

            if (string.IsNullOrEmpty(input4.Text))
            {
                error.Append(string.Format("חסר מספר זיהוי של הכונס.\n"));
                input4.ForeColor = Color.Red;
            }
            else
            {
                input4.ForeColor = SystemColors.ControlText;
            }
            return error.ToString();
        }
        #endregion

    }

}
