/*
 * Collects the address and asset rows of a real-estate receiver motion and turns them into either
 * a P224 print model or a serialized XML message. Asset rows live in the shared AssetsDetails
 * list, which link_Click and the validation method add to, button2_Click removes from, and both
 * builders read. InitializeLists must run first so that input5 is a city combo whose selected key
 * and value the validator and builders read. ValidateMotionRealEstateSeizureRegistration is meant
 * to run before either builder, since it may add the first asset row they rely on.
 */
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.SysTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionDetailsRealEstateOfficialReceiver1 : UserControl
    {
        /// <summary>
        /// List of all cities from Telvera
        /// </summary>
        private List<TelveraRepository.TelveraCity> ListCity;

        /// <summary>
        /// Init component.
        /// </summary>
        public MotionDetailsRealEstateOfficialReceiver1()
        {
            // Column order matters: button2_Click matches rows by SubItems index 0 to 4 as block,
            // parcel, sub-parcel, numerator and denominator, and link_Click adds rows in that same
            // order.
            this.InitializeComponent();
            this.listView.View = View.Details;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Columns.Add("גוש", 150, HorizontalAlignment.Right);
            this.listView.Columns.Add("חלקה", 150, HorizontalAlignment.Right);
            this.listView.Columns.Add("תת חלקה", 150, HorizontalAlignment.Right);
            this.listView.Columns.Add("חלק בנכס מונה", 150, HorizontalAlignment.Right);
            this.listView.Columns.Add("חלק בנכס מכנה", 150, HorizontalAlignment.Right);
        }

        /// <summary>
        /// Asset rows kept in step with listView: each row added by link_Click appears in both,
        /// while validation may add a row here only; both builders read this list.
        /// </summary>
        public List<NetHozlapCommon.Model.OpenMotion.BaseMotionRealEstateSeizureRegistration.AssetDetails> AssetsDetails = new List<NetHozlapCommon.Model.OpenMotion.BaseMotionRealEstateSeizureRegistration.AssetDetails>();

        /// <summary>
        /// Initialize lists for the Input (component).
        /// </summary>
        public void InitializeLists()
        {
            // The repository is opened only to load the cities and is disposed right after, so
            // nothing else in this control may use it.
            var repository = new TelveraRepository();

            // input5 must be switched to combo mode before its items are filled; its selected Key
            // becomes CityID in the XML and its Value the city name in the P224 model.
            input5.InputType = Input.InputTypes.Combo;

            input5.FillKeyValueItems(GetDictionaryCities(repository.GetTelveraHozalpCities()));
            repository.Dispose();
        }

        /// <summary>
        /// Besides building the id-to-name map, stores the passed list in ListCity; Dictionary.Add
        /// throws ArgumentException if two cities share an Id.
        /// </summary>
        private Dictionary<int, string> GetDictionaryCities(List<TelveraRepository.TelveraCity> listCity)
        {
            ListCity = listCity;
            Dictionary<int, string> dictionaries = new Dictionary<int, string>();
            foreach (TelveraRepository.TelveraCity city in ListCity)
            {
                dictionaries.Add(city.Id, city.Name);
            }

            return dictionaries;
        }

        /// <summary>
        /// Builds the P224 model using only the first asset row, so AssetsDetails needs at least
        /// one entry, as First throws on an empty list. Lots joins numerator and denominator, e.g.
        /// "1" and "4" give "1/4", and is empty when the numerator is empty.
        /// </summary>
        public object InsertPdfP224_132(ObroRix.ViewModel.BaseMotion baseModel, UIModelMotion Attorney, MotionDetailsRealEstateOfficialReceiver2.UserControlMotionDetailsRealEstateOfficialReceiver2 modelUserControl2, AttachDocs attachDocs, int caseTypeID)
        {
            ObroRix.ViewModel.P224 obj = new ObroRix.ViewModel.P224()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion132 = true
            };          

            obj.Motion132.Block = AssetsDetails.First().Block;
            obj.Motion132.Lot = AssetsDetails.First().Parcel;
            obj.Motion132.SubLot = AssetsDetails.First().SubParcel;
            obj.Motion132.Lots = !string.IsNullOrEmpty(AssetsDetails.First().ParcelPart1) ? AssetsDetails.First().ParcelPart1 + "/" + AssetsDetails.First().ParcelPart2 : "";

            obj.Motion132.City = input5.SelectedKeyValueItem.Value;

            // The apartment flag is true whenever SecuritySum is non-zero; the same sum is written
            // with two decimals, e.g. 1500 becomes "1500.00".
            obj.Motion132.IsVerifyApartament = modelUserControl2.SecuritySum != 0 ? true : false;
            obj.Motion132.DebtArrears = modelUserControl2.SecuritySum.ToString("0.00");
            obj.Motion132.IsApartment = checkBox3.Checked;
            obj.Motion132.StreetAndHourse = this.input7.Text;
            obj.Motion132.ZipCode = this.input8.Text;
            // caseTypeID picks the case flags: 9, 10 or 12 set IsPledge, 1 monetary judgment, 8
            // banknotes, 15 tax ordinance, and any other id, e.g. 5, sets IsOtherCase.
            obj.IsPledge = caseTypeID == 9 || caseTypeID == 10 || caseTypeID == 12 ? true : false;
            obj.IsMonetaryJudgment = caseTypeID == 1;
            obj.IsBanknotes = caseTypeID == 8;
            obj.IsTaxCollectionOrdinance = (caseTypeID == 15);
            obj.IsOtherCase = (caseTypeID != 9 && caseTypeID != 10 && caseTypeID != 12 && caseTypeID != 1 && caseTypeID != 8 && caseTypeID != 15) ? true : false;
            // Only for other cases, DateTimeWarning gets the case type text from
            // CaseType.caseType, or an empty string when the id is not in that table.
            if (obj.IsOtherCase)
                obj.DateTimeWarning = NetHozlapCommon.Data.SysTable.CaseType.caseType.ContainsKey(caseTypeID) ? NetHozlapCommon.Data.SysTable.CaseType.caseType[caseTypeID] : "";

            // The creditor and debtor are chosen by two independent checks, so an Asker flagged as
            // both fills both names, and one flagged as neither leaves Predicate in both.
            if (baseModel.Asker.IsCreditor)
            {
                obj.CreditorFullName = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                obj.CreditorIDNum = baseModel.Asker.IdNum;    
            }
            else
            {
                obj.CreditorFullName = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                obj.CreditorIDNum = baseModel.Predicate.IdNum;
            }

            if (baseModel.Asker.IsDebtor)
            {
                obj.DebtorFullName1 = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                obj.DebtorIDNum1 = baseModel.Asker.IdNum; 
            }
            else
            {
                obj.DebtorFullName1 = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                obj.DebtorIDNum1 = baseModel.Predicate.IdNum;
            }
            
            // Each document flag is true when any attached document carries that DocTypeHozlap
            // code; the filtered list is only counted.
            obj.IsMortgage = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 271).ToList().Count > 0 ? true : false;
            obj.IsProofOfDelivery = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 213).ToList().Count > 0 ? true : false;
            obj.IsDepositionCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 50).ToList().Count > 0 ? true : false;
            obj.IsRecentStatement = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 294).ToList().Count > 0 ? true : false;
            obj.IsLetterCommitmentCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 297).ToList().Count > 0 ? true : false;
            obj.IsCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 295).ToList().Count > 0 ? true : false;
            obj.IsLetterOfCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 296).ToList().Count > 0 ? true : false;
            obj.IsConfirmationOfRights = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 240).ToList().Count > 0 ? true : false;
            obj.IsBeforeWarning = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 249).ToList().Count > 0 ? true : false;

            obj.StreetAndBuilding = input7.Text;
            obj.City = input5.SelectedKeyValueItem.Value;
            // The creation date is the local current date in day/month/four-digit-year form.
            obj.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            obj.Arguments.Arguments = input5.Text;
            obj.Arguments.FullName = Attorney.AttorneyPower.Name;
            
            return obj;
        }
        /// <summary>
        /// בלחיצה הפריטים הנבחרים מוסרים מהרשימה.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Loops backwards because removing a list view item shrinks SelectedItems; going from
            // the end keeps the lower indexes valid.
            for (int i = this.listView.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Removes only the first model row whose five texts all match, so duplicate rows
                // are removed one per selected item and the two lists keep the same count; if none
                // matches, FirstOrDefault gives null and Remove leaves the list unchanged.
                AssetsDetails.Remove(AssetsDetails.FirstOrDefault(m => m.Block == listView.SelectedItems[i].SubItems[0].Text && m.Parcel == listView.SelectedItems[i].SubItems[1].Text && m.SubParcel == listView.SelectedItems[i].SubItems[2].Text && m.ParcelPart1 == listView.SelectedItems[i].SubItems[3].Text && m.ParcelPart2 == listView.SelectedItems[i].SubItems[4].Text));
                this.listView.SelectedItems[i].Remove();
            }
        }

        /// <summary>
        /// Validates the typed asset fields, marks bad ones red, and uses the red ForeColor itself
        /// as the error flag read at the end, so the color must be reset on good input. Block rule:
        /// an nzInt result of zero or below, or more than 7 characters, e.g. "12345678", is
        /// rejected.
        /// </summary>
        private void link_Click(object sender, EventArgs e)
        {
            // Block
            if (Helper.nzInt(input1.Text) == 0 || input1.Text.Count() > 7 || Helper.nzInt(input1.Text) < 0)
            {
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // Parcel
            if (Helper.nzInt(input2.Text) == 0 || input2.Text.Count() > 7 || Helper.nzInt(input2.Text) < 0)
            {
                input2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input2.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // SubParcel
            if (!string.IsNullOrEmpty(input3.Text) && Helper.nzInt(input3.Text) != 0)
            {
                if (input3.Text.Count() > 7 || Helper.nzInt(input3.Text) < 0)
                {
                    input3.ForeColor = System.Drawing.Color.Red;
                }
                else
                    input3.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
                input3.ForeColor = System.Drawing.SystemColors.ControlText;
            // ParcelPart1
            if (!string.IsNullOrEmpty(input4.Text) && Helper.nzInt(input4.Text) != 0)
            {
                if (input4.Text.Count() > 4 || Helper.nzInt(input4.Text) < 0)
                {
                    input4.ForeColor = System.Drawing.Color.Red;
                }
                else
                    input4.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
                input4.ForeColor = System.Drawing.SystemColors.ControlText;
            // ParcelPart2
            if (!string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) != 0)
            {
                if (input6.Text.Count() > 4 || Helper.nzInt(input6.Text) < 0)
                {
                    input6.ForeColor = System.Drawing.Color.Red;
                }
                else
                    input6.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
                input6.ForeColor = System.Drawing.SystemColors.ControlText;            

            // When both are filled, a denominator below the numerator is red, e.g. 3 over 2 fails
            // and 1 over 4 passes; this runs after the denominator reset so it can override it.
            if (!string.IsNullOrEmpty(input4.Text) && !string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) < Helper.nzInt(input4.Text))
            {
                input6.ForeColor = System.Drawing.Color.Red;
            }
           
            // A row is added only when none of the five fields is red; the inputs are not cleared,
            // so clicking again adds an identical row.
            if (input1.ForeColor != System.Drawing.Color.Red && input2.ForeColor != System.Drawing.Color.Red
                && input3.ForeColor != System.Drawing.Color.Red && input4.ForeColor != System.Drawing.Color.Red
                && input6.ForeColor != System.Drawing.Color.Red)
            {
                AssetsDetails.Add(new Model.OpenMotion.BaseMotionRealEstateSeizureRegistration.AssetDetails()
                {
                    Block = input1.Text,
                    Parcel = input2.Text,
                    SubParcel = input3.Text,
                    ParcelPart1 = input4.Text,
                    ParcelPart2 = input6.Text
                });
                // The list view row uses the same five texts in column order so button2_Click can
                // match it back to the model row.
                listView.Items.Add(new ListViewItem(new string[] { input1.Text, input2.Text, input3.Text, input4.Text, input6.Text }));
            }
        }

        /// <summary>
        /// Returns all problems as newline-separated messages, or an empty string when nothing
        /// failed, and colors each checked field red or normal. Address fields are always checked;
        /// the asset fields only while AssetsDetails is empty.
        /// </summary>
        public string ValidateMotionRealEstateSeizureRegistration()
        {
            var msg = new System.Text.StringBuilder();
            // Check the required fields, that they are filled and have no error.

            if (string.IsNullOrEmpty(input7.Text))
            {
                msg.Append(string.Format("חסר רחוב ומספר בית.\n"));
                input7.ForeColor = System.Drawing.Color.Red;
            }
            else
                input7.ForeColor = System.Drawing.SystemColors.ControlText;

            // Xml : City
            if (input5.SelectedKeyValueItem.Key == 0)
            {
                msg.Append(string.Format("לא נבחר ישוב מרשימה.\n"));
                input5.ForeColor = System.Drawing.Color.Red;
            }
            else
                input5.ForeColor = System.Drawing.SystemColors.ControlText;

            // Xml : ZipCode
            if (string.IsNullOrEmpty(input8.Text))
            {
                msg.Append(string.Format("חסר מיקוד.\n"));
                input8.ForeColor = System.Drawing.Color.Red;
            }
            else
                input8.ForeColor = System.Drawing.SystemColors.ControlText;

            // With no saved rows, the typed asset fields are checked with the same rules as
            // link_Click, and a valid set is added to AssetsDetails so the builders have a first
            // row.
            if (AssetsDetails.Count == 0)
            {
                if (Helper.nzInt(input1.Text) == 0)
                {
                    msg.Append(string.Format("חסר מספר גוש או בפורמט לא נכון.\n"));
                    input1.ForeColor = System.Drawing.Color.Red;
                }
                else if (input1.Text.Count() > 7 || Helper.nzInt(input1.Text) < 0)
                {
                    msg.Append(string.Format("מספר גוש עד 7 ספרות, גדול מאפס.\n"));
                    input1.ForeColor = System.Drawing.Color.Red;
                }
                else
                    input1.ForeColor = System.Drawing.SystemColors.ControlText;

                if (Helper.nzInt(input2.Text) == 0)
                {
                    msg.Append(string.Format("חסר מספר חלקה או בפורמט לא נכון.\n"));
                    input2.ForeColor = System.Drawing.Color.Red;
                }
                else if (input2.Text.Count() > 7 || Helper.nzInt(input2.Text) < 0)
                {
                    msg.Append(string.Format("מספר גוש חלקה 7 ספרות, גדול מאפס.\n"));
                    input2.ForeColor = System.Drawing.Color.Red;
                }
                else
                    input2.ForeColor = System.Drawing.SystemColors.ControlText;

                // SubParcel
                if (!string.IsNullOrEmpty(input3.Text) && Helper.nzInt(input3.Text) != 0)
                {
                    if (input3.Text.Count() > 7 || Helper.nzInt(input3.Text) < 0)
                    {
                        msg.Append(string.Format("מספר תת חלקה חלקה 7 ספרות, גדול מאפס.\n"));
                        input3.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input3.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                    input3.ForeColor = System.Drawing.SystemColors.ControlText;
                // ParcelPart1
                if (!string.IsNullOrEmpty(input4.Text) && Helper.nzInt(input4.Text) != 0)
                {
                    if (input4.Text.Count() > 4 || Helper.nzInt(input4.Text) < 0)
                    {
                        msg.Append(string.Format("מספר חלק בנכס מונה חלקה 4 ספרות, גדול מאפס.\n"));
                        input4.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input4.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                    input4.ForeColor = System.Drawing.SystemColors.ControlText;
                // ParcelPart2
                if (!string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) != 0)
                {
                    if (input6.Text.Count() > 4 || Helper.nzInt(input6.Text) < 0)
                    {
                        msg.Append(string.Format("מספר חלק בנכס מכנה חלקה 4 ספרות, גדול מאפס.\n"));
                        input6.ForeColor = System.Drawing.Color.Red;
                    }
                    else
                        input6.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                    input6.ForeColor = System.Drawing.SystemColors.ControlText;

                if (!string.IsNullOrEmpty(input4.Text) && !string.IsNullOrEmpty(input6.Text) && Helper.nzInt(input6.Text) < Helper.nzInt(input4.Text))
                {
                    msg.Append(string.Format("חלק בנכס מכנה חייב להיות גדול או שווה מחלק בנכס מונה.\n"));
                    input6.ForeColor = System.Drawing.Color.Red;
                }

                // This adds to AssetsDetails but not to listView, and after one such call the list
                // is no longer empty, so later calls skip the asset checks.
                if (input1.ForeColor != System.Drawing.Color.Red && input2.ForeColor != System.Drawing.Color.Red
                    && input3.ForeColor != System.Drawing.Color.Red && input4.ForeColor != System.Drawing.Color.Red
                    && input6.ForeColor != System.Drawing.Color.Red)
                {
                    AssetsDetails.Add(new Model.OpenMotion.BaseMotionRealEstateSeizureRegistration.AssetDetails()
                    {
                        Block = input1.Text,
                        Parcel = input2.Text,
                        SubParcel = input3.Text,
                        ParcelPart1 = input4.Text,
                        ParcelPart2 = input6.Text
                    });
                }
                // Both paths return the accumulated text; callers tell success from failure only
                // by whether it is empty.
                return msg.ToString();
            }
            return msg.ToString();
        }

        /// <summary>
        /// Fills the motion message on the passed obj, serializes the whole obj, and returns a list
        /// holding that single string. Flags are written as "1" or "0" and ids as text.
        /// </summary>
        public List<string> GetXmlMotionDetailsRealEstateOfficialReceiver(BaseOpenMotion obj, MotionDetailsRealEstateOfficialReceiver2.UserControlMotionDetailsRealEstateOfficialReceiver2 modelUserControl2)
        {
            var list = new List<string>();
            obj.Message.MotionDetailsRealEstateOfficialReceiver = new BaseMotionDetailsRealEstateOfficialReceiver()
            {
                Address = new BaseMotionDetailsRealEstateOfficialReceiver.AddressNode_M26()
                {
                    StreetAndBuilding = input7.Text,
                    CityID = input5.SelectedKeyValueItem.Key.ToString(),
                    IsTerritories = checkBox1.Checked ? "1" : "0",
                    ZipCode = this.input8.Text,
                    AddressDesc = input9.Text
                }
            };

            obj.Message.MotionDetailsRealEstateOfficialReceiver.IsResidentialApartment = checkBox3.Checked ? "1" : "0";
            obj.Message.MotionDetailsRealEstateOfficialReceiver.IsOfficialReceiverAppointed = checkBox2.Checked ? "1" : "0";

            obj.Message.MotionDetailsRealEstateOfficialReceiver.AdditionalAttachmentDesc = input10.Text;

            // A new list is created and filled with the same asset objects, so removing rows here
            // later does not change the message, but editing a shared row would.
            obj.Message.MotionDetailsRealEstateOfficialReceiver.AssetsDetails = new List<Model.OpenMotion.BaseMotionRealEstateSeizureRegistration.AssetDetails>();
            foreach (var m in AssetsDetails)
            {
                obj.Message.MotionDetailsRealEstateOfficialReceiver.AssetsDetails.Add(m);
            }

            // Receiver and security details come from the second control's model, so that model
            // must be filled before this call.
            obj.Message.MotionDetailsRealEstateOfficialReceiver.ReceiverDetails = new BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode()
            {
                IsNewLegalEntity = modelUserControl2.IsNewLegalEntity ? "1" : "0",
                AuthenticationTypeID = modelUserControl2.AuthenticationTypeID.ToString(),
                LegalEntityNumber = modelUserControl2.LegalEntityNumber,
                BankID = modelUserControl2.BankID,
                BankBranchID = modelUserControl2.BankBranchID,
                AccountNumber = modelUserControl2.AccountNumber
            };
            
            obj.Message.MotionDetailsRealEstateOfficialReceiver.SecurityDetails = new BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode()
            {
                SecurityTypeId = modelUserControl2.SecurityTypeId.ToString(),
                SecuritySum = modelUserControl2.SecuritySum.ToString("0.00"),
                SecurityValidity = Helper.ToDateTime(modelUserControl2.SecurityValidity.ToString())
            };

            obj.Message.MotionData.Explanation = modelUserControl2.Explanation;
            
            // Type is set before serialization so it is part of the returned string.
            obj.Message.Type = "MotionDetailsRealEstateOfficialReceiver";
            list.Add(Helper.Serialze(obj));

            return list;
        }
    }
}
