/*
 * Collects the data for an arrest-order motion: a sum, a personal-delivery flag, reasons text and
 * an address made of street, a city dropdown, a zip code and a territories flag. The city list is
 * loaded from TelveraRepository into input6 and cached in ListCity. A debtor's address and the
 * case's debt balance can prefill the inputs. ValidateMotionArrestOrder returns the error messages
 * and paints failing inputs red, and it should run before the P217 or P510 PDF model builders or
 * GetXmlMotionArrestOrder, because those parse the sum without any guard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.WebApi;
using ObroRix;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using System.Web.Services;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionArrestOrder : UserControl
    {
        /// <summary>
        /// Cities last loaded by GetDictionaryCities. It stays null until InitializeLists or
        /// SetAddressDEbtorToInputs has run, and the lookups by id and by name in
        /// SetAddressDEbtorToInputs depend on it.
        /// </summary>
        private List<TelveraCity> ListCity;

        /// <summary>
        /// Balance used as an upper cap on the sum; 0 means no cap is checked. It is set by
        /// AddDebtaseBalance.
        /// </summary>
        private float DebtBalanse = 0;
        public MotionArrestOrder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Turns input6 into a dropdown of city id to name and fills it. As a side effect it
        /// refreshes ListCity through GetDictionaryCities.
        /// </summary>
        public  void InitializeLists( )
        {
            var telveraHozlapRep = new TelveraRepository();

            input6.InputType = Input.InputTypes.DropDownList;
            input6.FillKeyValueItems(GetDictionaryCities(telveraHozlapRep.GetTelveraHozalpCities()));
            telveraHozlapRep.Dispose();
        }
        /// <summary>
        /// Copies the shared header, asker and predicate from baseModel, then fills the motion-52
        /// section of a P217 from the inputs. It returns the model as object.
        /// </summary>
        public object InsertPdfP217_52(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {


            var p217 = new P217();

            p217.Header = baseModel.Header;
            p217.Asker = baseModel.Asker;
            p217.Predicate = baseModel.Predicate;
            p217.IsMotion52 = true;

            // float.Parse throws on text that is not numeric, so this relies on prior validation.
            // With input "1234.5" the format "#,0.00" gives "1,234.50", using the current
            // culture's separators.
            p217.Motion52.SumPrison = float.Parse(input1.Text).ToString("#,0.00");
            p217.Motion52.IsNo = !checkBox1.Checked;
            p217.Motion52.IsYes = checkBox1.Checked;
            p217.StreetAndNumberHome = input5.Text;
            // Prefers the selected dropdown value and falls back to whatever text was typed in the
            // city box.
            p217.City = input6.SelectedKeyValueItem.Value != null ? input6.SelectedKeyValueItem.Value : input6.Text;
            p217.ZipCode = input7.Text;
            p217.PhoneNumber = string.Empty;
            // Bank details and the direct-debit flag are set only when the bank id and branch id
            // are positive and the account number has more than one character; otherwise they keep
            // their defaults.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                p217.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                p217.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                p217.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
                p217.IsDirectDebitAuthorization = true;
            }
            p217.Arguments.Arguments = input3.Text;
            p217.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return p217;


        }

        /// <summary>
        /// Same input mapping as the P217 builder, but the address goes into the Motion52 section.
        /// There are no bank fields, and the signer's name and today's date in dd/MM/yyyy go into
        /// Arguments.
        /// </summary>
        public object InsertPdfP510_52_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {

             
            var p510 = new P510();
            p510.Header = baseModel.Header;
            p510.Asker = baseModel.Asker;
            p510.Predicate = baseModel.Predicate;
            p510.IsMotion52 = true;

            p510.Motion52.SumPrison = float.Parse(input1.Text).ToString("#,0.00");
            p510.Motion52.IsNo = !checkBox1.Checked;
            p510.Motion52.IsYes = checkBox1.Checked;
            p510.Motion52.StreetAndNumberHome = input5.Text;
            p510.Motion52.City = input6.SelectedKeyValueItem.Value != null ? input6.SelectedKeyValueItem.Value : input6.Text;
            p510.Motion52.ZipCode = input7.Text;
            p510.Motion52.PhoneNumber = string.Empty;

            p510.Arguments.Arguments = input3.Text;
            p510.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            p510.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return p510;


        }
        /// <summary>
        /// Checks each required input, colours it red or back to ControlText, and appends one line
        /// per failure. An empty string means the form is valid.
        /// </summary>
        public string ValidateMotionArrestOrder()
        {

            var sbMsg = new System.Text.StringBuilder();

            if (Helper.validDouble(input1.Text) && Helper.nzInt(input1.Text) != 0)
            {
                // Example: with a balance of 1500, a sum of 2000 is rejected. When the balance was
                // never loaded (0), any nonzero valid sum passes.
                if (DebtBalanse != 0 && float.Parse(input1.Text) > DebtBalanse)
                {
                    sbMsg.AppendLine("סכום גבוה מיתרה למאסר.");
                    input1.ForeColor = System.Drawing.Color.Red;
                }  
                else
                {
                    input1.ForeColor = System.Drawing.SystemColors.ControlText; 
                }
            }
            else
            {
                sbMsg.AppendLine("חסר סכום לביטול הצו או לא בפורמט הנכון (חובה סכום שלם).");
                input1.ForeColor = System.Drawing.Color.Red;
            }
            

            if (!string.IsNullOrEmpty(input5.Text))
            {
                input5.ForeColor = System.Drawing.SystemColors.ControlText; 
            }
            else
            {
                sbMsg.AppendLine("חסר כתובת.");
                input5.ForeColor = System.Drawing.Color.Red;
            }

            // Key 0 counts as no city chosen, so a city typed without a dropdown selection fails
            // here.
            if (input6.SelectedKeyValueItem.Key != 0)
            {
                input6.ForeColor = System.Drawing.SystemColors.ControlText; 
            }
            else
            {
                sbMsg.AppendLine("חסר ישוב.");
                input6.ForeColor = System.Drawing.Color.Red;
            }


            if (Helper.nzInt(input7.Text) != 0)
            {
                input7.ForeColor = System.Drawing.SystemColors.ControlText; 
            }
            else
            {
                sbMsg.AppendLine("חסר מיקוד.");
                input7.ForeColor = System.Drawing.Color.Red;
            }
            return sbMsg.ToString();
            

            

        }
        /// <summary>
        /// Builds the XML message for this motion on obj and returns a single-item list holding the
        /// result of Helper.Serialze.
        /// </summary>
        public List<string> GetXmlMotionArrestOrder(NetHozlapCommon.Model.OpenMotion.BaseOpenMotion obj)
        {
            List<string> xmlFilePath = new List<string>();
            obj.Message.MotionArrestOrder = new NetHozlapCommon.Model.OpenMotion.BaseMotionArrestOrder();
            

            // Convert.ToInt32 needs integer text such as "1500"; a value like "1500.5" throws a
            // FormatException even though the PDF builders accept it.
            obj.Message.MotionArrestOrder.OrderCancellationSum = Convert.ToInt32(input1.Text);
            obj.Message.MotionArrestOrder.IsPersonalDelivery = checkBox1.Checked ? 1 : 0;
     
            obj.Message.MotionArrestOrder.Address = new NetHozlapCommon.Model.OpenMotion.BaseMotionEvictionWarrant.EvictionAddressNode();
            obj.Message.MotionArrestOrder.Address.StreetAndBuilding = input5.Text;
            obj.Message.MotionArrestOrder.Address.CityID = input6.SelectedKeyValueItem.Key != 0? input6.SelectedKeyValueItem.Key : 0;
            obj.Message.MotionArrestOrder.Address.ZipCode = Helper.nzInt(input7.Text);
            obj.Message.MotionArrestOrder.Address.IsTerritories = checkBox3.Checked ? 1:0;
            obj.Message.MotionData.Explanation = input3.Text;
            
            
            obj.Message.Type = "MotionArrestOrder";
            // Type must be set before serializing so that it appears in the output.
            xmlFilePath.Add(Helper.Serialze(obj));



            return xmlFilePath;

        }
        /// <summary>
        /// Fills street, city text and zip from the debtor. It then tries to select the matching
        /// dropdown city, by CityID first and otherwise by name.
        /// </summary>
        public void SetAddressDEbtorToInputs( TelveraCaseParty debtor )
        {


            var telveraHozlapRep = new TelveraRepository();
            var listCity = GetDictionaryCities(telveraHozlapRep.GetTelveraHozalpCities());
            telveraHozlapRep.Dispose();

            input5.Text = debtor.Address;
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;

            // A nonzero CityID decides the outcome on its own: the method returns even if no
            // cached city has that id, and it never falls back to the name.
            if (debtor.CityID != 0)
            {
                var cityById = ListCity.FirstOrDefault(m => m.Id == debtor.CityID);
                if (cityById != null)
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string >(cityById.Id, cityById.Name);
                
                return ;
            }
            // This exact stored name is mapped to the fixed id 8300, and the display text is
            // replaced. This requires ListCity to contain id 8300.
            if (debtor.City == "ראשון לציו")//=ראשון לציון
            {
                input6.SelectedKeyValueItem = new KeyValuePair<int, string>(8300, ListCity.FirstOrDefault(m=> m.Id == 8300).Name);
                input6.Text = "ראשון לציון";
            }
            else
            {
                // Matching is by exact, case-sensitive name equality; with no match the previous
                // selection is left as it was.
                var cityByName = ListCity.FirstOrDefault(m => m.Name == debtor.City);
                if (cityByName != null)
                    input6.SelectedKeyValueItem = new KeyValuePair<int, string>(cityByName.Id, cityByName.Name);
            } 
    


        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Caches the list in ListCity and converts it to an id-to-name dictionary. Duplicate ids
        /// make Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraCity> listCity)
        {

            ListCity = listCity;
            var listCityitems = new Dictionary<int, string>();
            foreach (TelveraCity item in ListCity)
            { 
                listCityitems.Add(item.Id, item.Name);
            }
            return listCityitems;
        }
         
        private void linkLabel1_Click(  object sender, EventArgs e)
        {
            var tRep = new TelveraRepository(); 
            var resultZipCode = tRep.GetTelveraCalculationZipCode(input6.Text, input5.Text);
            // An empty or null lookup result puts "00000" in the zip box instead of leaving it
            // blank.
            input7.Text = string.IsNullOrEmpty(resultZipCode) ? "00000" : resultZipCode;
            tRep.Dispose();

            

            
        }
         
        /// <summary>
        /// Loads the case's balance through the web service, stores it as the validation cap and
        /// prefills the sum with it.
        /// </summary>
        public void AddDebtaseBalance(string caseNumber)
        {
            DebtBalanse = wsRepositoryOpenMotion.GetDebtFundBalanceByCaseNumber(caseNumber);
            input1.Text= DebtBalanse.ToString();
        }
    }
}
