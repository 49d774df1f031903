/*
 * Refreshes a set of local reference tables from the SystemTables web service. UpdateTablesFun
 * first fills a typed dataset from the database, using one table adapter per table. Then, for each
 * table except dt_OrganizationUnitProceeding, it writes an XML request file, sends its text to the
 * service, saves the reply to a response file and reads that file back. When the reply's first
 * messageid is 0 and the table matches one of the parsing branches, the filled rows are marked
 * deleted and the reply's dt_data records are added. The same adapters then write every change
 * back and the form closes, with the progress bar stepped through each phase.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NetHameshpatDll.NetHameshpatTablesDataSetTableAdapters;
using NetHameshpatDll.WSSystemTableRequest;

namespace NetHameshpatDll
{
    public partial class ProgressBarForm : Form
    {
        //******Constructors
        #region Constructors
        public ProgressBarForm()
        {
            // Builds the bar and the two buttons and hooks up the Load and both Click handlers;
            // progressBar1 is public, and UpdateTablesFun sets its range itself before using it.
            InitializeComponent();
        }
        #endregion
        //******Events
        #region Events
        private void ProgressBarForm_Load(object sender, EventArgs e)
        {
        }
        #endregion
        //******Functions
        #region Functions

        #region UpdateTablesFun

        public void UpdateTablesFun()
        {

            // Request and response each use one fixed file name, so every table's request and
            // reply overwrite the files left by the previous table.
            var requestPath = StaticVariables.RequestPath + "\\UpdateTablesFun.XML";
            var responsePath = StaticVariables.ResponsePath + "\\UpdateTablesFun.XML";
            // The order of ds.Tables decides the order of the web service calls below, and its
            // count sizes the progress bar.
            var ds = new NetHameshpatTablesDataSet();

            progressBar1.Minimum = 0;
            // The fill phase adds 40 steps with no bound check, and the request loop adds one step
            // per requested table only while Value stays below Maximum - 2, so Value stays under
            // Maximum. For example, if ds held 40 tables, Maximum would be 110: filling ends at
            // 40, and the 39 requests end at 79.
            progressBar1.Maximum = ds.Tables.Count + 70;
            progressBar1.Value = 0;

            // Each adapter is kept in its own variable because the same instance is called again
            // with Update at the end to write the changed rows.
            var bankBranchTableAdapter = new dt_BankBranchTableAdapter();
            // Fill loads the database rows as unchanged rows; only such rows can later be marked
            // deleted and turned into DELETE commands by Update. Each Fill is followed by one
            // progress step, 40 in all before the request loop.
            bankBranchTableAdapter.Fill(ds.dt_BankBranch);
            progressBar1.Value++;
            
            var Bank = new dt_BankTableAdapter();
            Bank.Fill(ds.dt_Bank);
            progressBar1.Value++;

            var CourtLevelCaseTypeInterest = new dt_CourtLevelCaseTypeInterestTableAdapter();
            CourtLevelCaseTypeInterest.Fill(ds.dt_CourtLevelCaseTypeInterest);
            progressBar1.Value++;

            var OrganizationUnitProceeding = new dt_OrganizationUnitProceedingTableAdapter();
            OrganizationUnitProceeding.Fill(ds.dt_OrganizationUnitProceeding);
            progressBar1.Value++;

            var rtAssistantRole = new rt_AssistantRoleTableAdapter();
            rtAssistantRole.Fill(ds.rt_AssistantRole);
            progressBar1.Value++;

            var rtAuthenticationType = new rt_AuthenticationTypeTableAdapter();
            rtAuthenticationType.Fill(ds.rt_AuthenticationType);
            progressBar1.Value++;

            var rtCaseInterest = new rt_CaseInterestTableAdapter();
            rtCaseInterest.Fill(ds.rt_CaseInterest);
            progressBar1.Value++;

            var rtCaseLinkType = new rt_CaseLinkTypeTableAdapter();
            rtCaseLinkType.Fill(ds.rt_CaseLinkType);
            progressBar1.Value++;

            var rtCity = new rt_CityTableAdapter();
            rtCity.Fill(ds.rt_City);
            progressBar1.Value++;

            var rtCountry = new rt_CountryTableAdapter();
            rtCountry.Fill(ds.rt_Country);
            progressBar1.Value++;

            var rtCourtLevel = new rt_CourtLevelTableAdapter();
            rtCourtLevel.Fill(ds.rt_CourtLevel);
            progressBar1.Value++;

            var rtDecisionType = new rt_DecisionTypeTableAdapter();
            rtDecisionType.Fill(ds.rt_DecisionType);
            progressBar1.Value++;

            var rtDocumentType = new rt_DocumentTypeTableAdapter();
            rtDocumentType.Fill(ds.rt_DocumentType);
            progressBar1.Value++;

            var rtErrorMessage = new rt_ErrorMessageTableAdapter();
            rtErrorMessage.Fill(ds.rt_ErrorMessage);
            progressBar1.Value++;

            var rtExternalCaseType = new rt_ExternalCaseTypeTableAdapter();
            rtExternalCaseType.Fill(ds.rt_ExternalCaseType);
            progressBar1.Value++;

            var rtLaw = new rt_LawTableAdapter();
            rtLaw.Fill(ds.rt_Law);
            progressBar1.Value++;

            var rtLegalEntityAddressSource = new rt_LegalEntityAddressSourceTableAdapter();
            rtLegalEntityAddressSource.Fill(ds.rt_LegalEntityAddressSource);
            progressBar1.Value++;

            var rtLegalEntityType = new rt_LegalEntityTypeTableAdapter();
            rtLegalEntityType.Fill(ds.rt_LegalEntityType);
            progressBar1.Value++;

            var rtMotionType = new rt_MotionTypeTableAdapter();
            rtMotionType.Fill(ds.rt_MotionType);
            progressBar1.Value++;

            var rtNumeratorGroup = new rt_NumeratorGroupTableAdapter();
            rtNumeratorGroup.Fill(ds.rt_NumeratorGroup);
            progressBar1.Value++;

            var rtOrderCarType = new rt_OrderCarTypeTableAdapter();
            rtOrderCarType.Fill(ds.rt_OrderCarType);
            progressBar1.Value++;

            var rtPartyHierarchyType = new rt_PartyHierarchyTypeTableAdapter();
            rtPartyHierarchyType.Fill(ds.rt_PartyHierarchyType);
            progressBar1.Value++;

            var rtPartyProperty = new rt_PartyPropertyTableAdapter();
            rtPartyProperty.Fill(ds.rt_PartyProperty);
            progressBar1.Value++;

            var rtParty = new rt_PartyTableAdapter();
            rtParty.Fill(ds.rt_Party);
            progressBar1.Value++;

            var rtPartyType = new rt_PartyTypeTableAdapter();
            rtPartyType.Fill(ds.rt_PartyType);
            progressBar1.Value++;

            var rtPaymentType = new rt_PaymentTypeTableAdapter();
            rtPaymentType.Fill(ds.rt_PaymentType);
            progressBar1.Value++;

            var rtPhoneType = new rt_PhoneTypeTableAdapter();
            rtPhoneType.Fill(ds.rt_PhoneType);
            progressBar1.Value++;

            var rtPreviousCaseType = new rt_PreviousCaseTypeTableAdapter();
            rtPreviousCaseType.Fill(ds.rt_PreviousCaseType);
            progressBar1.Value++;

            var rtPreviousCourt = new rt_PreviousCourtTableAdapter();
            rtPreviousCourt.Fill(ds.rt_PreviousCourt);
            progressBar1.Value++;

            var rtPrivilege = new rt_PrivilegeTableAdapter();
            rtPrivilege.Fill(ds.rt_Privilege);
            progressBar1.Value++;

            var rtProceeding = new rt_ProceedingTableAdapter();
            rtProceeding.Fill(ds.rt_Proceeding);
            progressBar1.Value++;

            var rtSubCountryIsrael = new rt_SubCountryIsraelTableAdapter();
            rtSubCountryIsrael.Fill(ds.rt_SubCountryIsrael);
            progressBar1.Value++;

            var rtTransmissionResult = new rt_TransmissionResultTableAdapter();
            rtTransmissionResult.Fill(ds.rt_TransmissionResult);
            progressBar1.Value++;

            var VwCaseType = new VW_CaseTypeTableAdapter();
            VwCaseType.Fill(ds.VW_CaseType);
            progressBar1.Value++;

            var vwDtCourt = new VW_dt_CourtTableAdapter();
            vwDtCourt.Fill(ds.VW_dt_Court);
            progressBar1.Value++;


            var rtLawClause = new rt_LawClauseTableAdapter();
            rtLawClause.Fill(ds.rt_LawClause);
            progressBar1.Value++;

            var rtAccountType = new rt_AccountTypeTableAdapter();
            rtAccountType.Fill(ds.rt_AccountType);
            progressBar1.Value++;

            var rtDecisionAttribute_ = new rt_DecisionAttributeTableAdapter();
            rtDecisionAttribute_.Fill(ds.rt_DecisionAttribute);
            progressBar1.Value++;

            var rtFeeExemption_ = new rt_FeeExemptionTableAdapter();
            rtFeeExemption_.Fill(ds.rt_FeeExemption);
            progressBar1.Value++;

            var rtFeeExemptionRequest_ = new rt_FeeExemptionRequestTableAdapter();
            rtFeeExemptionRequest_.Fill(ds.rt_FeeExemptionRequest);
            progressBar1.Value++;


            var requestFilename = requestPath;
            // One proxy is built once and reused for every table's request.
            WSSystemTableRequest.SystemTables ws = new WSSystemTableRequest.SystemTables();
            // Timeout is in milliseconds, so 600000 allows ten minutes for each GetSystemTable
            // call.
            ws.Timeout = 600000;
             
            // This sleep and the two below block the calling thread for 2.5 seconds in all; when
            // started from btnUpdate_Click, that is the form's UI thread.
            Thread.Sleep(500);
            // The certificate method may return null, as the check below allows; requests then go
            // out with no client certificate attached.
            var oCert = new CertificateClass();
            var X509CertificateObj = oCert.GetCertificateTelveraFile();
            // Every call below goes to the configured SystemTables service.
            ws.Url = Properties.Settings.Default.NetHameshpatDll_WSSystemTableRequest_SystemTables;
            Thread.Sleep(1500);
            if (X509CertificateObj != null)
            {
                // The certificate is offered as the client certificate whenever the connection to
                // the service asks for one.
                ws.ClientCertificates.Add(X509CertificateObj);
            }
            // PreAuthenticate makes the proxy send authorization information with later requests
            // once the first one has authenticated, instead of waiting for a challenge each time.
            ws.PreAuthenticate = true;
            Thread.Sleep(500);
            // One request and one reply per table, in dataset order; an exception anywhere inside
            // the loop leaves the remaining tables unrequested and skips every Update below.
            for (int i = 0; i < ds.Tables.Count; i++)
            {

                // dt_OrganizationUnitProceeding gets no request and no progress step; its filled
                // rows stay unchanged, so its Update later has nothing to write.
                if (ds.Tables[i].TableName != "dt_OrganizationUnitProceeding")
                {
                    
                    // This guard keeps Value at least two below Maximum; see the worked example
                    // where the range is set.
                    if (progressBar1.Value < progressBar1.Maximum - 2)
                    {
                        progressBar1.Value += 1;
                    }

                    XmlDocument xmlDoc = new XmlDocument();
                    // The writer produces only the declaration and an open root element; Close
                    // ends that root, so the file holds an empty SystemTableRequest element that
                    // the XmlDocument loads and then extends.
                    XmlTextWriter xmlWriter = new XmlTextWriter(requestFilename, Encoding.UTF8);
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                    xmlWriter.WriteStartElement("SystemTableRequest");
                    xmlWriter.Close();
                    xmlDoc.Load(requestFilename);

                    XmlNode root = xmlDoc.DocumentElement;

                    // Request shape: SystemTableRequest holds RequestHeader (RequestId, UserType,
                    // UserId) and RequestData (TableName).
                    XmlElement elRequestHeader = xmlDoc.CreateElement("RequestHeader");
                    root.AppendChild(elRequestHeader);

                    XmlElement elRequestID = xmlDoc.CreateElement("RequestId");
                    elRequestHeader.AppendChild(elRequestID);

                    // RequestId is the text "1" for every table; txtRequestID is reused as the
                    // holder for each text node created below.
                    XmlText txtRequestID = xmlDoc.CreateTextNode("1");
                    elRequestID.AppendChild(txtRequestID);

                    XmlElement elUserType = xmlDoc.CreateElement("UserType");
                    elRequestHeader.AppendChild(elUserType);

                    // UserType is a fixed text, the same for every request.
                    txtRequestID = xmlDoc.CreateTextNode("תז");
                    elUserType.AppendChild(txtRequestID);

                    XmlElement elUserID = xmlDoc.CreateElement("UserId");
                    elRequestHeader.AppendChild(elUserID);

                    // UserId comes from the application settings and is the same for every table.
                    txtRequestID = xmlDoc.CreateTextNode(Properties.Settings.Default.UserID);
                    elUserID.AppendChild(txtRequestID);

                    XmlElement elRequestData = xmlDoc.CreateElement("RequestData");
                    root.AppendChild(elRequestData);

                    XmlElement elTableName = xmlDoc.CreateElement("TableName");
                    elRequestData.AppendChild(elTableName);

                    // The table's ToString text is sent as TableName, and the branches below
                    // compare that same text with table names.
                    txtRequestID = xmlDoc.CreateTextNode(ds.Tables[i].ToString());
                    elTableName.AppendChild(txtRequestID);

                    // Overwrites the skeleton file with the completed request.
                    xmlDoc.Save(requestFilename);

                    // The saved file is read back so that its exact text, declaration included,
                    // becomes the message string sent to the service.
                    string path = requestPath;
                    FileInfo oFileInfo = new FileInfo(path);
                    long iFileSize = oFileInfo.Length;
                    FileStream oFile = new FileStream(path, FileMode.Open, FileAccess.Read);
                    StreamReader strmFile = new StreamReader(oFile);
                    string Msg = strmFile.ReadToEnd();
                    oFile.Close();
                    oFile.Dispose();
                    // Blocks until the service replies or the ten-minute timeout passes; a timeout
                    // or a service fault throws and ends the whole run before any Update.
                    string xmlStr = ws.GetSystemTable(Msg);

                    // fname is the response file's own name, so the file created here is
                    // responsePath itself, replaced for every table.
                    string fname = Path.GetFileName(responsePath);
                    FileStream oFile1 = new FileStream(StaticVariables.ResponsePath + "\\" + fname, FileMode.Create);
                    StreamWriter strmFile1 = new StreamWriter(oFile1);
                    strmFile1.Write(xmlStr);
                    xmlStr = "";
                    // Closing the writer flushes the reply to disk before the reader below opens
                    // the same file.
                    strmFile1.Close();
                    oFile1.Close();
                    oFile1.Dispose();

                    // Whitespace between elements is skipped, so each Read moves only between
                    // elements and their text nodes.
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    XmlReader reader = XmlReader.Create(responsePath, settings);

                    // messageId starts at 1, so a reply without a messageid element counts as
                    // non-zero and leaves the table as filled.
                    int messageId = 1;

                    bool find = false;
                    // The search stops at the first messageid, with names compared
                    // case-insensitively, and the reader stays there; row parsing below continues
                    // from this point, so only dt_data records after messageid are seen.
                    while (!find && reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name.ToLower() == "messageid")
                            {
                                reader.Read();
                                // The node after the messageid start tag is taken as its value;
                                // text that is not an integer after trimming makes Int32.Parse
                                // throw.
                                messageId = Int32.Parse(reader.Value.Trim());
                                find = true;
                            }
                        }
                    }

                    //----------------Rows------------------
                    int rowKey1 = -1;

                    // Generic branch for key/value tables: exactly three columns, the second named
                    // Key and the third Value1, BankName or CourtName. A table that matches
                    // neither this nor a named branch below is still requested, but its rows are
                    // left as filled.
                    if (ds.Tables[i].Columns.Count == 3 && ds.Tables[i].Columns[1].ColumnName == "Key" && (ds.Tables[i].Columns[2].ColumnName == "Value1" || ds.Tables[i].Columns[2].ColumnName == "BankName" || ds.Tables[i].Columns[2].ColumnName == "CourtName"))
                    {
                        int key = 0;
                        string value = "";
                        // Rows are replaced only when the reply's messageid is 0; for any other
                        // value the table keeps its filled rows and Update writes nothing for it.
                        if (messageId == 0)
                        {
                            // The filled rows are unchanged, so Delete only marks them Deleted and
                            // leaves them in Rows; the count stays fixed and the forward loop
                            // reaches each one. Update later sends a DELETE for every one of them.
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                ds.Tables[i].Rows[j].Delete();
                            }


                            // Reads to the end of the reply. A node named dt_data opens a record,
                            // and the inner loop reads its children up to the next node named
                            // dt_data, its end tag, so the outer loop does not meet that end tag
                            // again.
                            while (reader.Read())
                            {
                                if (reader.Name.ToLower() == "dt_data")
                                {
                                    while (reader.Read() && reader.Name.ToLower() != "dt_data")
                                    {
                                        // Only start tags with content are examined; an empty
                                        // element such as rowkey written as a self-closing tag
                                        // keeps the field at its default, and unknown element
                                        // names are ignored.
                                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                        {
                                            // The field variables are reset after each dt_data,
                                            // so a field missing from one dt_data gets 0 or "".
                                            // Only a text node directly after the start tag is
                                            // taken, so an element with no text gets them too.
                                            switch (reader.Name.ToLower())
                                            {
                                                case "rowkey":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        // A non-integer rowkey makes Int32.Parse throw,
                                                        // ending the run before any Update.
                                                        key = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "value":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        value = reader.Value;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // Values are placed by position, so they must follow the
                                    // table's column order: generated key, Key, then the third
                                    // column. For example, records (rowkey 5, value A) and (rowkey
                                    // 7, value B) add rows (-1, 5, A) and (-2, 7, B).
                                    ds.Tables[i].Rows.Add(rowKey1, key, value);
                                    rowKey1--;
                                    key = 0;
                                    value = "";
                                }
                            }
                        }
                    }


                    //dt_BankBranch
                    if (ds.Tables[i].ToString() == "dt_BankBranch")
                    {
                        // dt_BankBranch has its own branch that reads four fields from each
                        // dt_data record; the same mark-deleted-then-add steps apply.
                        int bankBranchId = 0;
                        int bankId = 0;
                        int activitystatusId = 0;
                        string bankBranchName = "";
                        if (messageId == 0)
                        {
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                ds.Tables[i].Rows[j].Delete();
                            }


                            while (reader.Read())
                            {
                                if (reader.Name.ToLower() == "dt_data")
                                {
                                    while (reader.Read() && reader.Name.ToLower() != "dt_data")
                                    {
                                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                        {
                                            switch (reader.Name.ToLower())
                                            {
                                                case "bankbranchid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        // The three id fields are parsed as integers and
                                                        // throw on non-numeric text; the branch name is kept
                                                        // as text.
                                                        bankBranchId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "bankid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        bankId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "bankbranchname":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        bankBranchName = reader.Value;
                                                    }
                                                    break;
                                                case "activitystatusid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        activitystatusId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // The row is (rowKey1, bankBranchId, bankId, bankBranchName,
                                    // activitystatusId) in column order; a record missing a field
                                    // gets 0 or "" there.
                                    ds.Tables[i].Rows.Add(rowKey1, bankBranchId, bankId, bankBranchName, activitystatusId);
                                    rowKey1--;
                                    bankBranchId = 0;
                                    bankId = 0;
                                    bankBranchName = "";
                                    activitystatusId = 0;
                                }
                            }
                        }
                    }

                    //rt_LawClause
                    if (ds.Tables[i].ToString() == "rt_LawClause")
                    {
                        // rt_LawClause records carry two integer ids, three text fields and two
                        // dates, and the dates are held as strings until the row is added.
                        int lawId1 = 0;
                        int lawClauseId1 = 0;
                        string lawClauseNumber1 = "";
                        string lawClauseDesc1 = "";
                        string lawSubClause1 = "";
                        string lawClauseStartDate1 = "";
                        string lawClauseExpireDate1 = "";
                        if (messageId == 0)
                        {
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                ds.Tables[i].Rows[j].Delete();
                            }

                            while (reader.Read())
                            {
                                if (reader.Name.ToLower() == "dt_data")
                                {
                                    while (reader.Read() && reader.Name.ToLower() != "dt_data")
                                    {
                                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                        {
                                            switch (reader.Name.ToLower())
                                            {
                                                case "lawid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawId1 = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "lawclauseid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawClauseId1 = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "lawclausenumber":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawClauseNumber1 = reader.Value.ToString();
                                                    }
                                                    break;
                                                case "lawclausedesc":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawClauseDesc1 = reader.Value.ToString();
                                                    }
                                                    break;
                                                case "lawsubclause":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawSubClause1 = reader.Value.ToString();
                                                    }
                                                    break;
                                                case "lawclausestartdate":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawClauseStartDate1 = reader.Value.ToString();
                                                    }
                                                    break;
                                                case "lawclauseexpiredate":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        lawClauseExpireDate1 = reader.Value.ToString();
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // Both dates are passed on as the response text, or as DBNull
                                    // when empty. Any conversion to the column types happens
                                    // inside Rows.Add, and a value that cannot be converted throws
                                    // there, before anything is saved.
                                    ds.Tables[i].Rows.Add(rowKey1, lawId1, lawClauseId1, lawClauseNumber1, lawClauseDesc1, lawSubClause1,
                                        string.IsNullOrEmpty(lawClauseStartDate1) ? (object)DBNull.Value : lawClauseStartDate1,
                                        string.IsNullOrEmpty(lawClauseExpireDate1) ? (object)DBNull.Value : lawClauseExpireDate1);
                                    // The fields are reset so the next record starts from 0 or "",
                                    // and an empty date becomes DBNull.
                                    rowKey1--;
                                    lawId1 = 0;
                                    lawClauseId1 = 0;
                                    lawClauseNumber1 = "";
                                    lawClauseDesc1 = "";
                                    lawSubClause1 = "";
                                    lawClauseStartDate1 = "";
                                    lawClauseExpireDate1 = "";
                                }
                            }
                        }
                    }
                    //dt_CourtLevelCaseTypeInterest
                    if (ds.Tables[i].ToString() == "dt_CourtLevelCaseTypeInterest")
                    {
                        // dt_CourtLevelCaseTypeInterest records carry five integer fields, each
                        // parsed with Int32.Parse.
                        int courtLevelCaseTypeInterestId = 0;
                        int courtLevelId = 0;
                        int proceedingId = 0;
                        int caseTypeId = 0;
                        int caseInterestId = 0;

                        if (messageId == 0)
                        {
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                ds.Tables[i].Rows[j].Delete();
                            }

                            while (reader.Read())
                            {
                                if (reader.Name.ToLower() == "dt_data")
                                {
                                    while (reader.Read() && reader.Name.ToLower() != "dt_data")
                                    {
                                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                        {
                                            switch (reader.Name.ToLower())
                                            {
                                                case "courtlevelcasetypeinterestid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        courtLevelCaseTypeInterestId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "courtlevelid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        courtLevelId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "proceedingid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        proceedingId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "casetypeid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        caseTypeId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "caseinterestid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        caseInterestId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // The row holds the generated key followed by the five ids in
                                    // column order.
                                    ds.Tables[i].Rows.Add(rowKey1, courtLevelCaseTypeInterestId, courtLevelId, proceedingId, caseTypeId, caseInterestId);
                                    rowKey1--;
                                    courtLevelCaseTypeInterestId = 0;
                                    courtLevelId = 0;
                                    proceedingId = 0;
                                    caseTypeId = 0;
                                    caseInterestId = 0;
                                }
                            }
                        }
                    }
                    //dt_OrganizationUnitProceeding
                    if (ds.Tables[i].ToString() == "dt_OrganizationUnitProceeding")
                    {
                        // Same pattern with two integer fields, giving rows (rowKey1,
                        // organizationUnitId, proceedingId).
                        int organizationUnitId = 0;
                        int proceedingId = 0;

                        if (messageId == 0)
                        {
                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                ds.Tables[i].Rows[j].Delete();
                            }

                            while (reader.Read())
                            {
                                if (reader.Name.ToLower() == "dt_data")
                                {
                                    while (reader.Read() && reader.Name.ToLower() != "dt_data")
                                    {
                                        if (reader.NodeType == XmlNodeType.Element && !reader.IsEmptyElement)
                                        {
                                            switch (reader.Name.ToLower())
                                            {
                                                case "organizationunitid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        organizationUnitId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                                case "proceedingid":
                                                    reader.Read();
                                                    if (reader.NodeType == XmlNodeType.Text)
                                                    {
                                                        proceedingId = Int32.Parse(reader.Value);
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    ds.Tables[i].Rows.Add(rowKey1, organizationUnitId, proceedingId);
                                    rowKey1--;
                                    organizationUnitId = 0;
                                    proceedingId = 0;
                                }
                            }
                        }
                    }
                    // Closing the reader releases the response file so the next table's reply can
                    // recreate it with FileMode.Create.
                    reader.Close();
                }
            }

            // oCert.Localcert is reset only when GetCertificateTelveraFile returned a certificate
            // above.
            if (X509CertificateObj != null)
            {
                oCert.Localcert.Reset();
            }
            // The certificate helper and the proxy are released once all requests are done;
            // ws.Dispose frees the proxy's resources.
            oCert.Localcert = null;
            oCert = null;
            ws.Dispose();
            ws = null;

            // Forces a full garbage collection before the database writes start.
            GC.Collect();

            // The bar restarts from 0 for the update phase, which has 40 Update calls but only 39
            // steps, because the last call has none.
            progressBar1.Value = 0;

            // Update sends a DELETE for each row marked deleted and an INSERT for each added row,
            // using the adapter's commands; unchanged tables send nothing. An exception from one
            // Update stops the ones after it, and tables already written are not rolled back here.
            bankBranchTableAdapter.Update(ds.dt_BankBranch);
            progressBar1.Value++;

            Bank.Update(ds.dt_Bank);
            progressBar1.Value++;

            CourtLevelCaseTypeInterest.Update(ds.dt_CourtLevelCaseTypeInterest);
            progressBar1.Value++;

            // dt_OrganizationUnitProceeding was not requested above, so this call finds no changed
            // rows.
            OrganizationUnitProceeding.Update(ds.dt_OrganizationUnitProceeding);
            progressBar1.Value++;

            rtAssistantRole.Update(ds.rt_AssistantRole);
            progressBar1.Value++;

            rtAuthenticationType.Update(ds.rt_AuthenticationType);
            progressBar1.Value++;

            rtCaseInterest.Update(ds.rt_CaseInterest);
            progressBar1.Value++;

            rtCaseLinkType.Update(ds.rt_CaseLinkType);
            progressBar1.Value++;

            rtCity.Update(ds.rt_City);
            progressBar1.Value++;

            rtCountry.Update(ds.rt_Country);
            progressBar1.Value++;

            rtCourtLevel.Update(ds.rt_CourtLevel);
            progressBar1.Value++;

            rtDecisionType.Update(ds.rt_DecisionType);
            progressBar1.Value++;

            rtDocumentType.Update(ds.rt_DocumentType);
            progressBar1.Value++;

            rtErrorMessage.Update(ds.rt_ErrorMessage);
            progressBar1.Value++;

            rtExternalCaseType.Update(ds.rt_ExternalCaseType);
            progressBar1.Value++;

            rtLaw.Update(ds.rt_Law);
            progressBar1.Value++;

            rtLegalEntityAddressSource.Update(ds.rt_LegalEntityAddressSource);
            progressBar1.Value++;

            rtLegalEntityType.Update(ds.rt_LegalEntityType);
            progressBar1.Value++;

            rtMotionType.Update(ds.rt_MotionType);
            progressBar1.Value++;

            rtNumeratorGroup.Update(ds.rt_NumeratorGroup);
            progressBar1.Value++;

            rtOrderCarType.Update(ds.rt_OrderCarType);
            progressBar1.Value++;

            rtPartyHierarchyType.Update(ds.rt_PartyHierarchyType);
            progressBar1.Value++;

            rtPartyProperty.Update(ds.rt_PartyProperty);
            progressBar1.Value++;

            rtParty.Update(ds.rt_Party);
            progressBar1.Value++;

            rtPartyType.Update(ds.rt_PartyType);
            progressBar1.Value++;

            rtPaymentType.Update(ds.rt_PaymentType);
            progressBar1.Value++;

            rtPhoneType.Update(ds.rt_PhoneType);
            progressBar1.Value++;

            rtPreviousCaseType.Update(ds.rt_PreviousCaseType);
            progressBar1.Value++;

            rtPreviousCourt.Update(ds.rt_PreviousCourt);
            progressBar1.Value++;

            rtPrivilege.Update(ds.rt_Privilege);
            progressBar1.Value++;

            rtProceeding.Update(ds.rt_Proceeding);
            progressBar1.Value++;

            rtSubCountryIsrael.Update(ds.rt_SubCountryIsrael);
            progressBar1.Value++;

            rtTransmissionResult.Update(ds.rt_TransmissionResult);
            progressBar1.Value++;

            VwCaseType.Update(ds.VW_CaseType);
            progressBar1.Value++;

            vwDtCourt.Update(ds.VW_dt_Court);
            progressBar1.Value++;

            // The rt_LawClause rows carry the date text, or DBNull, that was set when they were
            // added.
            rtLawClause.Update(ds.rt_LawClause);
            progressBar1.Value++;

            rtAccountType.Update(ds.rt_AccountType);
            progressBar1.Value++;

            rtDecisionAttribute_.Update(ds.rt_DecisionAttribute);
            progressBar1.Value++;

            rtFeeExemption_.Update(ds.rt_FeeExemption);
            progressBar1.Value++;

            // The last Update has no progress step after it.
            rtFeeExemptionRequest_.Update(ds.rt_FeeExemptionRequest);

            // The form closes only after every Update has returned; an exception before this point
            // leaves it open.
            Close();
        }
        #endregion

        #region  Events

        /// <summary>
        /// Both buttons are disabled before the synchronous run, and this handler does not
        /// re-enable them; on success UpdateTablesFun closes the form itself.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            btnClose.Enabled = false;
            UpdateTablesFun();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer sets ControlBox to false, so the form has no title-bar close box, and
            // this button is its way to close without running the update.
            Close();
        }
        #endregion

        #endregion
    }
}
