using System.Linq;
using NetHameshpatDll;
using NetHameshpatDll.Responses;
using Stubs.OleDb;
using Xunit;

/// <summary>Job 2: the reference-table update stores every table, and the code's look-ups read them back.</summary>
[Collection("NetCourt")]
public class ReferenceTablesTests
{
    public ReferenceTablesTests() { TestEnv.Init(); }

    static int[] RowCounts()
    {
        using (var con = new OleDbConnection(StaticVariables.conStr))
        {
            con.Open();
            return new NetHameshpatTablesDataSet().Tables.Cast<System.Data.DataTable>()
                .Select(t => System.Convert.ToInt32(new OleDbCommand("SELECT COUNT(*) FROM " + t.TableName, con).ExecuteScalar())).ToArray();
        }
    }

    [Fact]
    public void UpdateStoresEveryTableAndLookupsReadThem()
    {
        // As for a new user, the XML folders do not exist yet.
        System.IO.Directory.Delete(StaticVariables.GetLocalDataPath() + "\\XML Files", true);
        var titles = TestEnv.AcceptDialogs(() => UpdateTables.UpdateTablesFun(), "btnUpdate");
        Assert.Single(titles);
        var names = new NetHameshpatTablesDataSet().Tables.Cast<System.Data.DataTable>().Select(t => t.TableName).ToArray();
        var counts = RowCounts();
        // dt_OrganizationUnitProceeding is never requested by the update (its rows are kept as they are).
        Assert.All(names.Zip(counts, (n, c) => (n, c)).Where(t => t.n != "dt_OrganizationUnitProceeding"), t => Assert.True(t.c > 0, t.n));

        Assert.Equal("מספר תיק לא קיים", errHandler.getErrStrNetCourt("1"));
        Assert.Equal("כתב תביעה", new GetPleasListByCaseResponse().GetDocumentTypeByID(12));
        Assert.Equal("החלטה", new GetDecisionResponse().GetDecisionTypeByDecisionTypeID(3));
        Assert.Equal("חסוי", new GetDecisionResponse().GetPrivillageByPrivillageID(2));
        Assert.StartsWith("[99] ", new NetMishpatDataAdaptor().GetErrorDescByErrorID("99"));
        // Law clauses with no expiry (an empty element, or none) are stored without an expiry date.
        using (var con = new OleDbConnection(StaticVariables.conStr))
        {
            con.Open();
            Assert.Equal(new[] { 3, 2 }, new[] { "", " WHERE LawClauseExpireDate IS NULL" }.Select(w => System.Convert.ToInt32(new OleDbCommand("SELECT COUNT(*) FROM rt_LawClause" + w, con).ExecuteScalar())));
        }
        // From here on the calls go to the configured SystemTables service, with no redirect to the stand-in.
        var settings = NetHameshpatDll.Properties.Settings.Default;
        settings["NetHameshpatDll_WSSystemTableRequest_SystemTables"] = TestEnv.CourtUrl + "SystemTables.asmx";
        settings.CourtServerUrl = "";
        try
        {
            // Read directly, a field missing or empty in one row does not take the row before's value or lose the next field.
            var clauses = new NetHameshpatDll.Requests.LawClause().GetLawClauseByID(2);
            Assert.Equal(new[] { "", "א", "" }, clauses.Select(c => c.LawSubClause));
            Assert.Equal(new[] { "", "2099-12-31T00:00:00", "" }, clauses.Select(c => c.LawClauseExpireDate));
            Assert.Equal("2000-01-01T00:00:00", clauses[0].LawClauseStartDate);

            // A second update replaces the rows instead of adding to them.
            var form = new ProgressBarForm();
            form.Show();
            form.UpdateTablesFun();
            Assert.Equal(counts, RowCounts());
        }
        finally { settings.CourtServerUrl = TestEnv.CourtUrl; }
    }
}
