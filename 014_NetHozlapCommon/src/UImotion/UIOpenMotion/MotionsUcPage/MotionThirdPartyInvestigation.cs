/*
 * Fills a form for a third party to be summoned or questioned. It then turns the form into a P212
 * or P400 PDF view model, a list of validation messages, or a serialized XML message.
 * InitializeLists must run first, because it loads the identification-type, city and party lists
 * that the other methods read. The party picker input12 and the field listTherParty are linked:
 * choosing a party copies its details into the inputs through SetAddressDebtorToInputs. The check
 * box and radio buttons show or hide the language field input9 and the details field input10.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionThirdPartyInvestigation : UserControl
    {
        /// <summary>
        /// Parties keyed by an integer id, with the key -1 kept for the debtor entry that
        /// SetAddressDebtorToInputs overwrites. It is empty until InitializeLists assigns the
        /// SysTable list.
        /// </summary>
        System.Collections.Generic.Dictionary<int, NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty> listTherParty = new System.Collections.Generic.Dictionary<int, NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty>();

        public MotionThirdPartyInvestigation() { InitializeComponent(); }

        /// <summary>
        /// Call once after construction and before any other public method. Until then input12 has
        /// no list and listTherParty is empty.
        /// </summary>
        public void InitializeLists()
        {
            input3.InputType = Input.InputTypes.LST;
            input3.FillKeyValueItems(NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType);
            // The default selection is key 1. Both the selected pair and Text are set so that the
            // shown value and the key agree.
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(1, "ת.ז.");
            input3.Text = "ת.ז.";


            input6.InputType = Input.InputTypes.LST;
            using (NetHozlapCommon.Data.TelveraRepository repository = new NetHozlapCommon.Data.TelveraRepository())
            {
                input6.FillKeyValueItems(repository.GetTelveraHozalpCities().ToDictionary(m => m.Id, m => m.Name));
            }
            // The city starts on key 9999 with text "-". InsertPdfP212_59 blanks the city only for
            // key 0, so this placeholder passes through to the PDF.
            input6.SelectedKeyValueItem = new KeyValuePair<int, string>(9999, "-");
            input6.Text = "-";


            //Debtor
            listTherParty = SysTable.ThirdPartyInvestigationSeizure.listTherParty;

            input12.InputType = Input.InputTypes.LST;
            // The picker shows only each party's last name, keyed the same way as listTherParty,
            // so a selected key can be looked up there directly.
            input12.FillKeyValueItems(listTherParty.ToDictionary(m => m.Key, m => m.Value.LastName));
        }

        public Object InsertPdfP212_59(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Motion59 and Arguments use nested object initializers, which set properties on
            // objects the P212 constructor must already have created. If either is null, this
            // throws NullReferenceException. IsOtherSide is fixed to true here whatever radio
            // button is checked.
            ObroRix.ViewModel.P212 aT35_4 = new ObroRix.ViewModel.P212
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,

                Predicate = baseModel.Predicate,
                IsMotion59 = true,

                Motion59 =
                {
                    FirstName = input1.Text,
                    LastName = input2.Text,
                    TypeIdentifecation = input3.SelectedKeyValueItem.Value,
                    NumberIdentifecation = input4.Text,
                    Street = input5.Text,
                    City = input6.SelectedKeyValueItem.Key != 0 ? input6.SelectedKeyValueItem.Value : "",
                    ZipCode = input7.Text,
                    PhoneNumber = input8.Text,
                    IsOtherSide = true
                },
                Arguments =
                {
                    Arguments=input11.Text,
                    Signature=AttorneyPowerName
                }


            };
            return aT35_4;
        }

        public object InsertPdfP400_59_V2(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Unlike the P212 version, City comes from input6.Text and the three radio buttons map
            // one-to-one onto IsOtherSide, IsHolder and IsOther. OtherDetails is filled only when
            // radioButton1 is checked. The date uses the current culture's date separator in place
            // of "/".
            ObroRix.ViewModel.P400 p400 = new ObroRix.ViewModel.P400
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion59 = true,
                Motion59 =
                {
                    FirstName = input1.Text,
                    LastName = input2.Text,
                    TypeIdentifecation = input3.SelectedKeyValueItem.Value,
                    NumberIdentifecation = input4.Text,
                    Street = input5.Text,
                    City = input6.Text,
                    ZipCode = input7.Text,
                    PhoneNumber = input8.Text,
                    IsOtherSide = radioButton2.Checked,
                    IsHolder = radioButton3.Checked,
                    IsOther = radioButton1.Checked,
                    OtherDetails = radioButton1.Checked ? input10.Text : ""
                },
                Arguments =
                {
                    Arguments=input11.Text,
                    FullName=AttorneyPowerName,
                    DateCreated=DateTime.Now.ToString("dd/MM/yyyy")
                }

            };

            // Exactly one of the two interpreter flags is set true. The language is copied only in
            // the YES case.
            if (checkBox1.Checked)
            {
                p400.Motion59.IsAninterpreterRequired_YES = true;
                p400.Motion59.WhatLanguage = input9.Text;
            }
            else
            { p400.Motion59.IsAninterpreterRequired_NO = true; }


            return p400;
        }

        public string ValidateThirdPartyInvestigation()
        {
            // An empty result means every check passed. Each failure appends one line ending in
            // "\n" and turns its field red. Each pass resets the field to ControlText, so running
            // this again clears red left by an earlier run.
            string validationMsg = String.Empty;

            if (input3.SelectedKeyValueItem.Key == 0 || input3.Text == string.Empty)
            {
                // FirstOrDefault returns a default pair when a key is missing, and its null Value
                // joins into the message as empty text.
                validationMsg += ErrorMessage.Message.FirstOrDefault(m => m.Key == 5).Value + " " + ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 3).Value + "\n";
                input3.ForeColor = System.Drawing.Color.Red;
            }
            else { input3.ForeColor = System.Drawing.SystemColors.ControlText; }

            if (!Helper.validID(input4.Text))
            {
                validationMsg += ErrorMessage.FieldName.FirstOrDefault(m => m.Key == 4).Value + " " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 1).Value + " או " + ErrorMessage.Message.FirstOrDefault(m => m.Key == 4).Value + "\n";
                input4.ForeColor = System.Drawing.Color.Red;
            }
            else { input4.ForeColor = System.Drawing.SystemColors.ControlText; }


            // The language is required only while the interpreter box is checked.
            if (checkBox1.Checked && string.IsNullOrEmpty(input9.Text))
            {
                validationMsg += "נא ציין באיזו שפה לתרגום\n";
                input9.ForeColor = System.Drawing.Color.Red;
            }
            else { input9.ForeColor = System.Drawing.SystemColors.ControlText; }

            if (string.IsNullOrEmpty(input11.Text))
            {
                validationMsg += "חובה להוסיף הערות לבקשה\n";
                input11.ForeColor = System.Drawing.Color.Red;
            }
            else { input11.ForeColor = System.Drawing.SystemColors.ControlText; }


            return validationMsg;
        }

        public List<string> GetXmlThirdPartyInvestigation(BaseOpenMotion obj)
        {
            List<string> objPath = new List<string>();

            //Data
            obj.Message.MotionThirdPartyInvestigation = new BaseMotionThirdPartyInvestigation();

            
            // MotionThirdPartyInvestigation is replaced on every call, so no values from an
            // earlier call remain. obj.Message.MotionData must already exist.
            obj.Message.MotionThirdPartyInvestigation.AuthenticationTypeID = input3.SelectedKeyValueItem.Key;
            obj.Message.MotionThirdPartyInvestigation.LegalEntityNumber = input4.Text;
            // LegalEntityCode is 1 when radioButton2 or radioButton1 is checked. Otherwise it is
            // 3; for example, radioButton3 checked gives 3.
            obj.Message.MotionThirdPartyInvestigation.LegalEntityCode = radioButton2.Checked || radioButton1.Checked ? 1 : 3;
            obj.Message.MotionData.Explanation = input11.Text; 

            obj.Message.Type = "MotionThirdPartyInvestigation";


            // The whole obj is serialized, so the returned list always holds exactly one string.
            objPath.Add(Helper.Serialze(obj));

            return objPath;
        }

        public void SetAddressDebtorToInputs(NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty debtor,int selectID=-1)
        {
            input1.Text = debtor.FirstName;
            input2.Text = debtor.LastName;
            // If the party's identification type is not in the table, the key is kept but the
            // shown text is "". Only the text shown in input3 depends on that lookup.
            input3.SelectedKeyValueItem = new KeyValuePair<int, string>(debtor.AuthenticationTypeId, NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType.ContainsKey(debtor.AuthenticationTypeId) ? NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType[debtor.AuthenticationTypeId] : "");
            input3.Text = NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType.ContainsKey(debtor.AuthenticationTypeId) ? NetHozlapCommon.Data.SysTable.AuthenticationType.IdentificationType[debtor.AuthenticationTypeId] : "";
            input4.Text = debtor.AuthenticationId;
            input5.Text = debtor.Address;
            input6.SelectedKeyValueItem = new KeyValuePair<int, string>(debtor.CityID, debtor.City);
            input6.Text = debtor.City;
            input7.Text = debtor.ZipCode;
            input8.Text = debtor.PhoneNumber;


            // With the default selectID of -1, listTherParty must contain the key -1, or the
            // indexer throws KeyNotFoundException. The debtor's fields are copied into that entry.
            // The picker is then rebuilt so that entry shows the full name while the others keep
            // their last name, and the -1 entry is selected.
            if (selectID == -1)
            {
                listTherParty[-1].FirstName = debtor.FirstName;
                listTherParty[-1].LastName = debtor.LastName;
                listTherParty[-1].AuthenticationTypeId = debtor.AuthenticationTypeId;
                listTherParty[-1].AuthenticationId = debtor.AuthenticationId;
                listTherParty[-1].Address = debtor.Address;
                listTherParty[-1].City = debtor.City;
                listTherParty[-1].CityID = debtor.CityID;
                listTherParty[-1].ZipCode = debtor.ZipCode;
                listTherParty[-1].PhoneNumber = debtor.PhoneNumber;
                input12.FillKeyValueItems(listTherParty.ToDictionary(m => m.Key, m => m.Key == -1 ?debtor.FirstName + " " + debtor.LastName:m.Value.LastName));
                input12.SelectedKeyValueItem = new System.Collections.Generic.KeyValuePair<int, string>(-1, debtor.FirstName + " " + debtor.LastName);
                input12.Text = debtor.FirstName + " " + debtor.LastName;
            }
        }

        /// <summary>
        /// Hiding the language field also clears it, so a language left over from before is not
        /// kept once the box is unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                input9.Visible = true;
            }
            else
            {
                input9.Visible = false;
                input9.Text = string.Empty;
            }
        }

        /// <summary>
        /// input10 is cleared each time radioButton1 becomes checked, so earlier details are
        /// dropped.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                input10.Visible = true;
                input10.Text = "";
            }
        }

        /// <summary>
        /// CheckedChanged fires on the button being unchecked as well as the one being checked, so
        /// the guard hides input10 only when radioButton1 is not the checked one.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton1.Checked)
            {
                input10.Visible = false;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton1.Checked)
            {
                input10.Visible = false;
            }
        }

        private void input12_EventListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {

            // FirstOrDefault yields Key 0 when nothing matches, so 0 is treated as no match. Keys
            // below 100, including -1, fill the inputs. A selected key of -1 goes back into
            // SetAddressDebtorToInputs with -1, so that entry is written onto itself and the list
            // is rebuilt.
            KeyValuePair<int, NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty> debtor = listTherParty.FirstOrDefault(m => m.Key == input12.SelectedKeyValueItem.Key);
            if (debtor.Key != 0 && debtor.Key < 100)
            {
                SetAddressDebtorToInputs(debtor.Value, debtor.Key);
                return;
            }

            // For keys of 0 or 100 and above, the fallback looks for a party whose
            // AuthenticationId equals the identification number typed in input4. If one is found,
            // the picker selects that party's full name without changing the other inputs.
            debtor = listTherParty.FirstOrDefault(m => m.Value.AuthenticationId == input4.Text);

            if (debtor.Key != 0)
            {

                input12.SelectedKeyValueItem = new KeyValuePair<int, string>(debtor.Key, debtor.Value.FirstName + " " + debtor.Value.LastName);
                input12.Text = debtor.Value.FirstName + " " + debtor.Value.LastName;
            }
        }

        /// <summary>
        /// Each click toggles the picker. Showing it also starts a drag-and-drop operation from
        /// input12 that carries a plain object.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (input12.Visible)
            {
                input12.Visible = false;
                return;
            }

            input12.Visible = true;
            input12.DoDragDrop(new object(), DragDropEffects.All);
        }
    }
}
