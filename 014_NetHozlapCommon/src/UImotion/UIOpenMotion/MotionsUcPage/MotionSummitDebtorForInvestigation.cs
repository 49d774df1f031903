/*
 * Builds the form for a motion to summon a debtor. Three radio buttons pick the kind of summons, a
 * checkbox shows or hides the interpreter-language field input1, and input4 holds the free-text
 * description. The control validates those fields, maps them into P212 or P400 print models and
 * serializes the description into the motion message.
 */
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using P212 = ObroRix.ViewModel.P212;
using P400 = ObroRix.ViewModel.P400;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionSummitDebtorForInvestigation : UserControl
    {
        public MotionSummitDebtorForInvestigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets IsInvestigation true whatever radio button is checked, and carries only the
        /// description and signature.
        /// </summary>
        public object InsertPdfP212_159(BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P212()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion159 = true,
                Motion159 = { IsInvestigation = true },
                Arguments = { Arguments = input4.Text, Signature = AttorneyPowerName }
            };
        }

        public object InsertPdfP400_159_V2(BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new P400()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion159 = true,
                Motion159 = {  IsApartment= radioButton3.Checked,IsInvestigation=radioButton1.Checked,IsInquiry=radioButton2.Checked},
                Arguments ={
                    Arguments = input4.Text,
                    FullName = AttorneyPowerName,
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy")
                }
            };
            // Exactly one of the YES or NO interpreter flags is set; the language is copied only
            // when an interpreter is requested.
            if (checkBox1.Checked)
            {
                model.Motion159.IsAninterpreterRequired_YES = true;
                model.Motion159.WhatLanguage = input1.Text;
            }
            else
            {
                model.Motion159.IsAninterpreterRequired_NO = true;
            }
            return model;
        }

        public string ValidateSummitDebtorForInvestigation()
        {
            var messageValidateResult = string.Empty;

            // The language is required only while the checkbox is ticked.
            if (checkBox1.Checked && string.IsNullOrEmpty(input1.Text))
            {
                messageValidateResult += "נא ציין באיזו שפה לתרגום\n";
                input1.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input1.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            // The description is always required.
            if (string.IsNullOrEmpty(input4.Text))
            {
                messageValidateResult += "חסר תאור\n";
                input4.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input4.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return messageValidateResult;
        }

        public System.Collections.Generic.List<string> GetXmlSummitDebtorForInvestigation(BaseOpenMotion obj)
        {
            var xmlList = new System.Collections.Generic.List<string>();
            
            // Only the description reaches the XML; the summons kind and interpreter choice go
            // only into the P400 model.
            obj.Message.MotionData.Explanation = input4.Text;
            obj.Message.Type = "SummitDebtorForInvestigation";
            xmlList.Add(Helper.Serialze(obj));
            return xmlList;
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox1.Checked)
            {
                input1.Visible = true;
            }
            else
            {
                // Unchecking also clears the hidden language so a stale value cannot reach the
                // P400 model.
                input1.Visible = false;
                input1.Text = string.Empty;
            }
        }

    }
}
