using LegalNetLib.Data;
using LegalNetLib.UIModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The Legal database on the SQL Server stand-in (schema from 008's LegalDB.sql), a temporary shared folder and the
/// registry settings LegalNetLib reads (connection string, shared folder, current user).
/// </summary>
public static class LegalEnv
{
    // The settings live in the user's registry, which every process shares: one Legal test run at a time.
    static readonly FileStream runLock = TakeRunLock();
    public static string Share = Path.Combine(Path.GetTempPath(), "legal-share-" + Guid.NewGuid().ToString("N"));
    static readonly SqlServerStandIn server = new SqlServerStandIn();

    static LegalEnv()
    {
        Directory.CreateDirectory(Share);
        server.CreateDatabase("Telvera");
        RegData.RegSet("ConnectionString", server.ConnectionString("Telvera"));
        RegData.RegSet("SharedPath", Share);
        RegData.RegSet("UseSaveWithListDialog", "0");
        RegData.CurrentUserName = "tester";
        CreateTables();
    }

    static void CreateTables()
    {
        using (DataAccess db = new DataAccess())
        {
            foreach (string sql in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LegalDB.sql")).Split(';').Where(s => s.Contains("CREATE")))
                db.ExecuteNonQuery(sql.Trim());
        }
    }

    /// <summary>Until disposed, LegalNetLib works on a new Access database, LegalDB.mdb in a new folder, which the OleDb stand-in builds from LegalDB.sql.</summary>
    public static IDisposable OnAccess()
    {
        string sqlServer = RegData.RegGet("ConnectionString");
        RegData.RegSet("ConnectionString", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(Directory.CreateDirectory(Path.Combine(Share, Guid.NewGuid().ToString("N"))).FullName, "LegalDB.mdb"));
        return new Undo(() => RegData.RegSet("ConnectionString", sqlServer));
    }

    sealed class Undo : IDisposable
    {
        readonly Action undo;
        public Undo(Action undo) { this.undo = undo; }
        public void Dispose() { undo(); }
    }

    /// <summary>Stops the stand-in, removes the shared folder and lets the next Legal test run start.</summary>
    public static void Stop()
    {
        server.Dispose();
        try { Directory.Delete(Share, true); } catch (IOException) { }
        runLock.Dispose();
    }

    static FileStream TakeRunLock()
    {
        FileStream fs = new FileStream(Path.Combine(Path.GetTempPath(), "legal-tests.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        for (DateTime until = DateTime.Now.AddMinutes(10); ; System.Threading.Thread.Sleep(200))
            try { fs.Lock(0, 1); return fs; } catch (IOException) when (DateTime.Now < until) { }
    }

    public static int AddCase(string caseNum, string custName)
    {
        using (DataAccess db = new DataAccess())
            return db.Insert("INSERT INTO tblCase (CaseNum, CaseCustName, CaseSubject, CaseOpenDate) VALUES (@p0, @p1, @p2, @p3)", caseNum, custName, "תביעה", DateTime.Now);
    }

    /// <summary>A document act of the case with its file in the shared folder.</summary>
    public static int AddDoc(int caseId, string subject, string ext, string content)
    {
        using (DataAccess db = new DataAccess())
        {
            int id = db.Insert("INSERT INTO tblCaseAct (CaseID, ActKindID, ActDate, ActTeur, InputUser) VALUES (@p0, 2, @p1, @p2, 'tester')", caseId, DateTime.Today, subject);
            string path = Path.Combine(Share, "Dataout", id + "_" + subject + ext);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            db.Execute("UPDATE tblCaseAct SET DocPath=@p0 WHERE ActID=@p1", path, id);
            return id;
        }
    }

    public static List<object[]> Rows(string sql, params object[] values)
    {
        List<object[]> rows = new List<object[]>();
        using (DataAccess db = new DataAccess())
        using (var r = db.QueryReader(sql, values))
            while (r.Read()) { object[] row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
        return rows;
    }
}

/// <summary>The test class's fixture: LegalEnv ends with the class's tests.</summary>
public sealed class LegalEnvCleanup : IDisposable
{
    public void Dispose() { LegalEnv.Stop(); }
}

/// <summary>
/// Plays the user in the dialogs a job opens: on a timer in the dialog's own message loop, each step acts on the
/// front form and is done when it returns true. After a minute every form is closed and the test fails.
/// </summary>
public sealed class UiDriver : IDisposable
{
    readonly Queue<Func<Form, bool>> steps;
    readonly Timer timer = new Timer { Interval = 150 };
    readonly DateTime deadline = DateTime.Now.AddSeconds(60);
    public string Error;

    public UiDriver(params Func<Form, bool>[] steps)
    {
        this.steps = new Queue<Func<Form, bool>>(steps);
        timer.Tick += Tick;
        timer.Start();
    }

    void Tick(object sender, EventArgs e)
    {
        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
        if (form == null) return;
        try
        {
            if (DateTime.Now > deadline)
                throw new TimeoutException("left open: " + form.Text + " " + string.Join(" ", All<Control>(form).Select(c => c.Text)));
            if (steps.Count > 0 && steps.Peek()(form)) steps.Dequeue();
        }
        catch (Exception ex)
        {
            Error = Error ?? ex.ToString();
            steps.Clear();
            form.Close();
        }
    }

    public void Dispose()
    {
        timer.Dispose();
        if (Error != null) throw new Exception(Error);
        if (steps.Count > 0) throw new Exception(steps.Count + " dialog step(s) not reached");
    }

    public static IEnumerable<T> All<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T) yield return (T)c;
            foreach (T t in All<T>(c)) yield return t;
        }
    }

    static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
    {
        foreach (TreeNode n in nodes)
        {
            yield return n;
            foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
        }
    }

    /// <summary>Picks the case in the dialog's case tree (once the tree has loaded).</summary>
    public static Func<Form, bool> PickCase(string formName, string caseNum)
    {
        return f =>
        {
            if (f.Name != formName && f.GetType().Name != formName) return false;
            TreeView tree = All<TreeView>(f).First();
            TreeNode node = Nodes(tree.Nodes).FirstOrDefault(n => n.Tag is ViewMatterTreeItem && ((ViewMatterTreeItem)n.Tag).CaseNum == caseNum);
            if (node == null) return false;
            tree.SelectedNode = node;
            return true;
        };
    }

    /// <summary>Selects the documents with these subjects in the dialog's document list (once listed).</summary>
    public static Func<Form, bool> PickDocs(params string[] subjects)
    {
        return f =>
        {
            ListView list = All<ListView>(f).FirstOrDefault();
            if (list == null) return false;
            List<ListViewItem> items = list.Items.Cast<ListViewItem>().Where(i => subjects.Contains(i.Text)).ToList();
            if (items.Count < subjects.Length) return false;
            foreach (ListViewItem i in items) i.Selected = true;
            return true;
        };
    }

    /// <summary>Clicks the form's OK button (the one whose DialogResult is OK, else the one named metroButtonOK or the AcceptButton).</summary>
    public static Func<Form, bool> ClickOK(string formName)
    {
        return f =>
        {
            if (f.Name != formName && f.GetType().Name != formName) return false;
            All<Button>(f).First(b => b.DialogResult == DialogResult.OK || b.Name == "metroButtonOK" || b == f.AcceptButton).PerformClick();
            return true;
        };
    }

    public static Func<Form, bool> Do(string formName, Action<Form> action)
    {
        return f =>
        {
            if (f.Name != formName && f.GetType().Name != formName) return false;
            action(f);
            return true;
        };
    }
}
