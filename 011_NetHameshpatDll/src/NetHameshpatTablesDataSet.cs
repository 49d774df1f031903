using System.Data;
using System.Linq;
using Stubs.OleDb;

namespace NetHameshpatDll
{
    /// <summary>
    /// The court reference tables of NetHameshpatTables.mdb. Each table takes its columns from the
    /// database when its adapter fills it (schema: NetHameshpatTables.sql).
    /// </summary>
    public class NetHameshpatTablesDataSet : DataSet
    {
        public NetHameshpatTablesDataSet()
        {
            DataSetName = "NetHameshpatTablesDataSet";
            foreach (var name in "dt_BankBranch dt_Bank dt_CourtLevelCaseTypeInterest dt_OrganizationUnitProceeding rt_AssistantRole rt_AuthenticationType rt_CaseInterest rt_CaseLinkType rt_City rt_Country rt_CourtLevel rt_DecisionType rt_DocumentType rt_ErrorMessage rt_ExternalCaseType rt_Law rt_LegalEntityAddressSource rt_LegalEntityType rt_MotionType rt_NumeratorGroup rt_OrderCarType rt_PartyHierarchyType rt_PartyProperty rt_Party rt_PartyType rt_PaymentType rt_PhoneType rt_PreviousCaseType rt_PreviousCourt rt_Privilege rt_Proceeding rt_SubCountryIsrael rt_TransmissionResult VW_CaseType VW_dt_Court rt_LawClause rt_AccountType rt_DecisionAttribute rt_FeeExemption rt_FeeExemptionRequest".Split(' '))
                Tables.Add(name);
        }

        public DataTable dt_BankBranch => Tables["dt_BankBranch"];
        public DataTable dt_Bank => Tables["dt_Bank"];
        public DataTable dt_CourtLevelCaseTypeInterest => Tables["dt_CourtLevelCaseTypeInterest"];
        public DataTable dt_OrganizationUnitProceeding => Tables["dt_OrganizationUnitProceeding"];
        public DataTable rt_AssistantRole => Tables["rt_AssistantRole"];
        public DataTable rt_AuthenticationType => Tables["rt_AuthenticationType"];
        public DataTable rt_CaseInterest => Tables["rt_CaseInterest"];
        public DataTable rt_CaseLinkType => Tables["rt_CaseLinkType"];
        public DataTable rt_City => Tables["rt_City"];
        public DataTable rt_Country => Tables["rt_Country"];
        public DataTable rt_CourtLevel => Tables["rt_CourtLevel"];
        public DataTable rt_DecisionType => Tables["rt_DecisionType"];
        public DataTable rt_DocumentType => Tables["rt_DocumentType"];
        public DataTable rt_ErrorMessage => Tables["rt_ErrorMessage"];
        public DataTable rt_ExternalCaseType => Tables["rt_ExternalCaseType"];
        public DataTable rt_Law => Tables["rt_Law"];
        public DataTable rt_LegalEntityAddressSource => Tables["rt_LegalEntityAddressSource"];
        public DataTable rt_LegalEntityType => Tables["rt_LegalEntityType"];
        public DataTable rt_MotionType => Tables["rt_MotionType"];
        public DataTable rt_NumeratorGroup => Tables["rt_NumeratorGroup"];
        public DataTable rt_OrderCarType => Tables["rt_OrderCarType"];
        public DataTable rt_PartyHierarchyType => Tables["rt_PartyHierarchyType"];
        public DataTable rt_PartyProperty => Tables["rt_PartyProperty"];
        public DataTable rt_Party => Tables["rt_Party"];
        public DataTable rt_PartyType => Tables["rt_PartyType"];
        public DataTable rt_PaymentType => Tables["rt_PaymentType"];
        public DataTable rt_PhoneType => Tables["rt_PhoneType"];
        public DataTable rt_PreviousCaseType => Tables["rt_PreviousCaseType"];
        public DataTable rt_PreviousCourt => Tables["rt_PreviousCourt"];
        public DataTable rt_Privilege => Tables["rt_Privilege"];
        public DataTable rt_Proceeding => Tables["rt_Proceeding"];
        public DataTable rt_SubCountryIsrael => Tables["rt_SubCountryIsrael"];
        public DataTable rt_TransmissionResult => Tables["rt_TransmissionResult"];
        public DataTable VW_CaseType => Tables["VW_CaseType"];
        public DataTable VW_dt_Court => Tables["VW_dt_Court"];
        public DataTable rt_LawClause => Tables["rt_LawClause"];
        public DataTable rt_AccountType => Tables["rt_AccountType"];
        public DataTable rt_DecisionAttribute => Tables["rt_DecisionAttribute"];
        public DataTable rt_FeeExemption => Tables["rt_FeeExemption"];
        public DataTable rt_FeeExemptionRequest => Tables["rt_FeeExemptionRequest"];
    }
}

namespace NetHameshpatDll.NetHameshpatTablesDataSetTableAdapters
{
    /// <summary>Fills a table from the .mdb and writes its added, changed and deleted rows back, by id.</summary>
    public abstract class TableAdapterBase
    {
        readonly string _table;
        protected TableAdapterBase(string table) { _table = table; }

        public int Fill(DataTable dataTable)
        {
            using (var con = new OleDbConnection(StaticVariables.conStr))
                return new OleDbDataAdapter("SELECT * FROM " + _table, con).Fill(dataTable);
        }

        public int Update(DataTable dataTable)
        {
            using (var con = new OleDbConnection(StaticVariables.conStr))
            {
                var cols = dataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != "id").ToList();
                var adapter = new OleDbDataAdapter
                {
                    InsertCommand = Command(con, "INSERT INTO " + _table + " (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") VALUES (" + string.Join(", ", cols.Select(c => "?")) + ")", cols, false),
                    UpdateCommand = Command(con, "UPDATE " + _table + " SET " + string.Join(", ", cols.Select(c => "[" + c + "] = ?")) + " WHERE id = ?", cols, true),
                    DeleteCommand = Command(con, "DELETE FROM " + _table + " WHERE id = ?", new System.Collections.Generic.List<string>(), true),
                };
                return adapter.Update(dataTable);
            }
        }

        static OleDbCommand Command(OleDbConnection con, string sql, System.Collections.Generic.List<string> cols, bool byId)
        {
            var cmd = new OleDbCommand(sql, con);
            foreach (var c in cols) cmd.Parameters.Add(new OleDbParameter { SourceColumn = c });
            if (byId) cmd.Parameters.Add(new OleDbParameter { SourceColumn = "id", SourceVersion = DataRowVersion.Original });
            return cmd;
        }
    }

    public class dt_BankBranchTableAdapter : TableAdapterBase { public dt_BankBranchTableAdapter() : base("dt_BankBranch") { } }
    public class dt_BankTableAdapter : TableAdapterBase { public dt_BankTableAdapter() : base("dt_Bank") { } }
    public class dt_CourtLevelCaseTypeInterestTableAdapter : TableAdapterBase { public dt_CourtLevelCaseTypeInterestTableAdapter() : base("dt_CourtLevelCaseTypeInterest") { } }
    public class dt_OrganizationUnitProceedingTableAdapter : TableAdapterBase { public dt_OrganizationUnitProceedingTableAdapter() : base("dt_OrganizationUnitProceeding") { } }
    public class rt_AssistantRoleTableAdapter : TableAdapterBase { public rt_AssistantRoleTableAdapter() : base("rt_AssistantRole") { } }
    public class rt_AuthenticationTypeTableAdapter : TableAdapterBase { public rt_AuthenticationTypeTableAdapter() : base("rt_AuthenticationType") { } }
    public class rt_CaseInterestTableAdapter : TableAdapterBase { public rt_CaseInterestTableAdapter() : base("rt_CaseInterest") { } }
    public class rt_CaseLinkTypeTableAdapter : TableAdapterBase { public rt_CaseLinkTypeTableAdapter() : base("rt_CaseLinkType") { } }
    public class rt_CityTableAdapter : TableAdapterBase { public rt_CityTableAdapter() : base("rt_City") { } }
    public class rt_CountryTableAdapter : TableAdapterBase { public rt_CountryTableAdapter() : base("rt_Country") { } }
    public class rt_CourtLevelTableAdapter : TableAdapterBase { public rt_CourtLevelTableAdapter() : base("rt_CourtLevel") { } }
    public class rt_DecisionTypeTableAdapter : TableAdapterBase { public rt_DecisionTypeTableAdapter() : base("rt_DecisionType") { } }
    public class rt_DocumentTypeTableAdapter : TableAdapterBase { public rt_DocumentTypeTableAdapter() : base("rt_DocumentType") { } }
    public class rt_ErrorMessageTableAdapter : TableAdapterBase { public rt_ErrorMessageTableAdapter() : base("rt_ErrorMessage") { } }
    public class rt_ExternalCaseTypeTableAdapter : TableAdapterBase { public rt_ExternalCaseTypeTableAdapter() : base("rt_ExternalCaseType") { } }
    public class rt_LawTableAdapter : TableAdapterBase { public rt_LawTableAdapter() : base("rt_Law") { } }
    public class rt_LegalEntityAddressSourceTableAdapter : TableAdapterBase { public rt_LegalEntityAddressSourceTableAdapter() : base("rt_LegalEntityAddressSource") { } }
    public class rt_LegalEntityTypeTableAdapter : TableAdapterBase { public rt_LegalEntityTypeTableAdapter() : base("rt_LegalEntityType") { } }
    public class rt_MotionTypeTableAdapter : TableAdapterBase { public rt_MotionTypeTableAdapter() : base("rt_MotionType") { } }
    public class rt_NumeratorGroupTableAdapter : TableAdapterBase { public rt_NumeratorGroupTableAdapter() : base("rt_NumeratorGroup") { } }
    public class rt_OrderCarTypeTableAdapter : TableAdapterBase { public rt_OrderCarTypeTableAdapter() : base("rt_OrderCarType") { } }
    public class rt_PartyHierarchyTypeTableAdapter : TableAdapterBase { public rt_PartyHierarchyTypeTableAdapter() : base("rt_PartyHierarchyType") { } }
    public class rt_PartyPropertyTableAdapter : TableAdapterBase { public rt_PartyPropertyTableAdapter() : base("rt_PartyProperty") { } }
    public class rt_PartyTableAdapter : TableAdapterBase { public rt_PartyTableAdapter() : base("rt_Party") { } }
    public class rt_PartyTypeTableAdapter : TableAdapterBase { public rt_PartyTypeTableAdapter() : base("rt_PartyType") { } }
    public class rt_PaymentTypeTableAdapter : TableAdapterBase { public rt_PaymentTypeTableAdapter() : base("rt_PaymentType") { } }
    public class rt_PhoneTypeTableAdapter : TableAdapterBase { public rt_PhoneTypeTableAdapter() : base("rt_PhoneType") { } }
    public class rt_PreviousCaseTypeTableAdapter : TableAdapterBase { public rt_PreviousCaseTypeTableAdapter() : base("rt_PreviousCaseType") { } }
    public class rt_PreviousCourtTableAdapter : TableAdapterBase { public rt_PreviousCourtTableAdapter() : base("rt_PreviousCourt") { } }
    public class rt_PrivilegeTableAdapter : TableAdapterBase { public rt_PrivilegeTableAdapter() : base("rt_Privilege") { } }
    public class rt_ProceedingTableAdapter : TableAdapterBase { public rt_ProceedingTableAdapter() : base("rt_Proceeding") { } }
    public class rt_SubCountryIsraelTableAdapter : TableAdapterBase { public rt_SubCountryIsraelTableAdapter() : base("rt_SubCountryIsrael") { } }
    public class rt_TransmissionResultTableAdapter : TableAdapterBase { public rt_TransmissionResultTableAdapter() : base("rt_TransmissionResult") { } }
    public class VW_CaseTypeTableAdapter : TableAdapterBase { public VW_CaseTypeTableAdapter() : base("VW_CaseType") { } }
    public class VW_dt_CourtTableAdapter : TableAdapterBase { public VW_dt_CourtTableAdapter() : base("VW_dt_Court") { } }
    public class rt_LawClauseTableAdapter : TableAdapterBase { public rt_LawClauseTableAdapter() : base("rt_LawClause") { } }
    public class rt_AccountTypeTableAdapter : TableAdapterBase { public rt_AccountTypeTableAdapter() : base("rt_AccountType") { } }
    public class rt_DecisionAttributeTableAdapter : TableAdapterBase { public rt_DecisionAttributeTableAdapter() : base("rt_DecisionAttribute") { } }
    public class rt_FeeExemptionTableAdapter : TableAdapterBase { public rt_FeeExemptionTableAdapter() : base("rt_FeeExemption") { } }
    public class rt_FeeExemptionRequestTableAdapter : TableAdapterBase { public rt_FeeExemptionRequestTableAdapter() : base("rt_FeeExemptionRequest") { } }
}
