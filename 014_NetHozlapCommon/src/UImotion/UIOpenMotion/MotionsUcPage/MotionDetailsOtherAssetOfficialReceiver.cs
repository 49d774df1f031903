/*
 * Collects the "other asset" details for a motion to appoint an official receiver: asset rows, the
 * receiver's identity and bank details, the security (guarantee) type, sum and validity, and the
 * request's explanation. Asset rows live twice, in AssetsDetails for output and in listView for
 * display; link_Click adds to both and button2_Click removes from both.
 * ValidateMotionDetailsOtherAssetOfficialReceiver checks the receiver ID and, if no asset row
 * exists yet, adds one from the current inputs. GetXmlMotionDetailsOtherAssetOfficialReceiver
 * copies everything into the message and serializes it, and InsertPdfP224_Other builds a P224 form
 * object from the first asset row.
 */
using SysTable = NetHozlapCommon.Data.SysTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionDetailsOtherAssetOfficialReceiver : UserControl
    {
        /// <summary>
        /// Asset rows to send, kept in the same order as listView items; button2_Click matches
        /// entries back to view rows by type code and description.
        /// </summary>
        List<BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67> AssetsDetails = new List<BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67>();
        public MotionDetailsOtherAssetOfficialReceiver()
        {
            InitializeComponent();
            // The designer declared these inputs as TEXT, so the date and drop-down types must be
            // set after InitializeComponent.
            input10.InputType = Input.InputTypes.DATETIME;

            input8.InputType = Input.InputTypes.DDLIST;
            // Fill the guarantee types, then preselect key 2 and show the same caption as the
            // default.
            input8.FillKeyValueItems(SysTable.OfficialReceiverGuaranteeType.officialReceiverGuaranteeType);
            input8.SelectedKeyValueItem = new KeyValuePair<int, string>(2, "כתב התחייבות כונס");
            input8.Text = "כתב התחייבות כונס";

            input1.InputType = Input.InputTypes.DDLIST;
            // Asset type list defaults to key 3 with its caption.
            input1.FillKeyValueItems(SysTable.OtherAssetType.otherAssetType);
            input1.SelectedKeyValueItem = new KeyValuePair<int, string>(3, "אחר");
            input1.Text = "אחר";


            listView.View = System.Windows.Forms.View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            // Columns follow the ListViewItem built in link_Click: code, type name, description;
            // button2_Click reads subitems 0 and 2, InsertPdfP224_Other reads subitem 1.
            listView.Columns.Add("קוד סוג הנכס", 100, HorizontalAlignment.Right);
            listView.Columns.Add("סוג נכס", 100, HorizontalAlignment.Right);
            listView.Columns.Add("תאור נכס", 500, HorizontalAlignment.Right);

        }

        public object InsertPdfP224_Other(BaseMotion baseModel, UIModelMotion Attorney, AttachDocs attachDocs, int caseTypeID)
        {

            // Case type picks one flag: 9, 10 or 12 give IsPledge, 1 IsMonetaryJudgment, 8
            // IsBanknotes, 15 IsTaxCollectionOrdinance; any other id, e.g. 4, sets only
            // IsOtherCase.
            P224 p224 = new P224()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsPledge = caseTypeID == 9 || caseTypeID == 10 || caseTypeID == 12,
                IsMonetaryJudgment = caseTypeID == 1,
                IsBanknotes = caseTypeID == 8,
                IsTaxCollectionOrdinance = caseTypeID == 15,
                IsOtherCase =
                   !(caseTypeID == 9 || caseTypeID == 10 || caseTypeID == 12
                     || caseTypeID == 1
                     || caseTypeID == 8
                     || caseTypeID == 15)
            };

            // For other cases, the case-type name from SysTable.CaseType goes into
            // DateTimeWarning, or an empty string when the id has no entry.
            if (p224.IsOtherCase)
                p224.DateTimeWarning = SysTable.CaseType.caseType.ContainsKey(caseTypeID) ? SysTable.CaseType.caseType[caseTypeID] : "";

            p224.IsOther = true;

            // Creditor is the asker when flagged as creditor, otherwise the predicate; the debtor
            // is chosen the same way, independently, so one party can fill both.
            if (baseModel.Asker.IsCreditor)
            {
                p224.CreditorFullName = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                p224.CreditorIDNum = baseModel.Asker.IdNum;
            }
            else
            {
                p224.CreditorFullName = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                p224.CreditorIDNum = baseModel.Predicate.IdNum;
            }

            if (baseModel.Asker.IsDebtor)
            {
                p224.DebtorFullName1 = baseModel.Asker.NameFirst + " " + baseModel.Asker.NameLast;
                p224.DebtorIDNum1 = baseModel.Asker.IdNum;
            }
            else
            {
                p224.DebtorFullName1 = baseModel.Predicate.NameFirst + " " + baseModel.Predicate.NameLast;
                p224.DebtorIDNum1 = baseModel.Predicate.IdNum;
            }

            // Only the first asset row is printed: its type name from the view plus the first list
            // entry's description, so at least one row must exist, as validation ensures.
            p224.OtherDiscriptions1 = listView.Items[0].SubItems[1].Text + " " + AssetsDetails.First().OtherAssetTypeDesc;


            // Each flag is true when any attached document carries that DocTypeHozlap code.
            p224.IsMortgage = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 271).ToList().Count > 0;
            p224.IsProofOfDelivery = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 213).ToList().Count > 0;
            p224.IsDepositionCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 50).ToList().Count > 0;
            p224.IsRecentStatement = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 294).ToList().Count > 0;
            p224.IsLetterCommitmentCreditor = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 297).ToList().Count > 0;
            p224.IsCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 295).ToList().Count > 0;
            p224.IsLetterOfCommitment = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 296).ToList().Count > 0;
            p224.IsConfirmationOfRights = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 240).ToList().Count > 0;
            p224.IsBeforeWarning = attachDocs.AttachDoc.Where(m => m.Value.DocTypeHozlap == 249).ToList().Count > 0;

            // Date is the moment of the call, formatted day/month/year.
            p224.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            p224.Arguments.Arguments = input11.Text;
            p224.Arguments.FullName = Attorney.AttorneyPower.Name;



            return (p224);
        }
        public string ValidateMotionDetailsOtherAssetOfficialReceiver()
        {
            StringBuilder sb = new StringBuilder();

            // A missing receiver ID adds a message and turns the field red; otherwise the colour
            // is reset, so a corrected field loses the mark.
            if (String.IsNullOrEmpty(input4.Text))
            {
                sb.Append(String.Format("חסר מספר זיהוי של הכונס.\n"));
                input4.ForeColor = System.Drawing.Color.Red;
            }
            else
                input4.ForeColor = System.Drawing.SystemColors.ControlText;

            // With no rows added by the user, the current asset inputs become the single row in
            // both list and view; this happens even when the ID check above fails.
            if (AssetsDetails.Count == 0)
            {
                AssetsDetails.Add(new BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67()
                {
                    OtherAssetTypeID = input1.SelectedKeyValueItem.Key.ToString(),
                    OtherAssetTypeDesc = Helper.nzStr(input2.Text)
                });
                listView.Items.Add(new ListViewItem(new[] { input1.SelectedKeyValueItem.Key.ToString(), input1.SelectedKeyValueItem.Value, input2.Text }));
            }

            // An empty string means valid; each message ends with a newline.
            return (sb.ToString());
        }

        public List<string> GetXmlMotionDetailsOtherAssetOfficialReceiver(BaseOpenMotion obj)
        {
            List<string> lst = new List<string>();
            // A fresh node and list on each call, so repeated calls do not pile up assets from
            // earlier runs.
            obj.Message.MotionDetailsOtherAssetOfficialReceiver = new BaseMotionDetailsOtherAssetOfficialReceiver();
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.AssetsDetails = new List<BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67>();

            foreach (BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67 m in AssetsDetails)
            {
                obj.Message.MotionDetailsOtherAssetOfficialReceiver.AssetsDetails.Add(m);
            }

            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails = new BaseMotionDetailsRealEstateOfficialReceiver.ReceiverDetailsNode();
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.IsNewLegalEntity = checkBox2.Checked ? "1" : "0";
            // The authentication type is always sent as "4"; the receiver and security nodes reuse
            // the real-estate motion's node types.
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.AuthenticationTypeID = "4";
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.LegalEntityNumber = input4.Text;
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.BankID = input5.Text;
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.BankBranchID = input6.Text; ;
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.ReceiverDetails.AccountNumber = input7.Text;


            obj.Message.MotionDetailsOtherAssetOfficialReceiver.SecurityDetails = new BaseMotionDetailsRealEstateOfficialReceiver.SecurityDetailsNode();
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.SecurityDetails.SecurityTypeId = input8.SelectedKeyValueItem.Key.ToString();
            // The sum is parsed by Helper.nzDbl and written with two decimals, e.g. "1500" becomes
            // "1500.00".
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.SecurityDetails.SecuritySum = Helper.nzDbl(input9.Text).ToString("0.00");
            // An empty validity is sent as an empty string; otherwise it is parsed and reformatted
            // through Helper.ToDateTime.
            obj.Message.MotionDetailsOtherAssetOfficialReceiver.SecurityDetails.SecurityValidity = String.IsNullOrEmpty(input10.Text) ? "" : Helper.ToDateTime((Helper.nzDateTime(input10.Text)).ToString());

            obj.Message.MotionData.Explanation = input11.Text;

            obj.Message.Type = "MotionDetailsOtherAssetOfficialReceiver";

            // The list always holds exactly one serialized message.
            lst.Add(Helper.Serialze(obj));
            return (lst);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Walks the selection backwards so removing a row does not shift the indexes still to
            // visit; for each row the first list entry with the same code and description is
            // removed, so duplicate rows remove one entry each.
            for (int i = listView.SelectedItems.Count - 1; i >= 0; i--)
            {
                AssetsDetails.Remove(AssetsDetails.FirstOrDefault(m => m.OtherAssetTypeID == listView.SelectedItems[i].SubItems[0].Text && m.OtherAssetTypeDesc == listView.SelectedItems[i].SubItems[2].Text));
                listView.SelectedItems[i].Remove();
            }
        }

        private void link_Click(object sender, EventArgs e)
        {
            // Each click appends the current type and description to both list and view; identical
            // rows can be added more than once.
            AssetsDetails.Add(new BaseMotionDetailsOtherAssetOfficialReceiver.AssetsDetailsNode_M67()
            {
                OtherAssetTypeID = input1.SelectedKeyValueItem.Key.ToString(),
                OtherAssetTypeDesc = Helper.nzStr(input2.Text)
            });
            listView.Items.Add(new ListViewItem(new[] { input1.SelectedKeyValueItem.Key.ToString(), input1.SelectedKeyValueItem.Value, input2.Text }));
        }
    }
}
