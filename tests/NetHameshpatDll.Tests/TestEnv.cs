using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test class runs in this collection; the fixture stops the court stand-in and removes the temp folder at the end.</summary>
[Xunit.CollectionDefinition("NetCourt")]
public class NetCourtCollection : Xunit.ICollectionFixture<NetCourtCollection.Fixture>
{
    public class Fixture : IDisposable { public void Dispose() => TestEnv.Cleanup(); }
}

/// <summary>
/// One temp folder per test run for everything the code keeps per user (XDG data/config/desktop: the
/// court XML folders, NetHameshpatTables.mdb, the certificate store, settings) and the host stand-in's
/// data; the court stand-in serves CourtData/ on a free 127.0.0.1 port.
/// </summary>
static class TestEnv
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "netcourt-tests-" + Guid.NewGuid().ToString("N"));
    public static readonly string CourtUrl;
    static readonly CourtServices.CourtServer Court;
    static bool _certInstalled;

    static TestEnv()
    {
        foreach (var v in new[] { "XDG_DATA_HOME", "XDG_CONFIG_HOME", "XDG_DESKTOP_DIR", "TELVERA_STANDIN_DIR" })
            Environment.SetEnvironmentVariable(v, Directory.CreateDirectory(Path.Combine(Root, v)).FullName);
        var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        Court = new CourtServices.CourtServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CourtData"));
        CourtUrl = "http://127.0.0.1:" + port + "/";
        Configure();
    }

    // Separate so that the code's classes, whose statics read the folders above, are first touched after they are set.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void Configure()
    {
        NetHameshpatDll.Properties.Settings.Default.CourtServerUrl = CourtUrl;
        NetHameshpatDll.Properties.Settings.Default.UserID = "012345678";
        // The installed program's XML folders (the code writes into them and creates them only on some paths).
        Directory.CreateDirectory(NetHameshpatDll.StaticVariables.RequestPath);
        Directory.CreateDirectory(NetHameshpatDll.StaticVariables.ResponsePath);
        // The reference-table database of this run (the .mdb beside the host program otherwise).
        NetHameshpatDll.StaticVariables.conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + Path.Combine(Root, "NetHameshpatTables.mdb") + "';Persist Security Info=True";
        // The Telvera certificate file the court requests send (NetCertificate<n>.cer beside the host program).
        NetHameshpatDll.StaticVariables.CertPath = Path.Combine(Root, "NetCertificate.cer");
        File.WriteAllBytes(NetHameshpatDll.StaticVariables.CertPath, new System.Security.Cryptography.X509Certificates.X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.pfx"), "test").Export(System.Security.Cryptography.X509Certificates.X509ContentType.Cert));
    }

    public static void Init() { }

    public static void Cleanup()
    {
        Court.Dispose();
        try { Directory.Delete(Root, true); } catch { }
    }

    /// <summary>Adds test.pfx (CN=Test Lawyer 012345678, with its key) to the user's store, as a user would with certmgr.</summary>
    public static void InstallCertificate()
    {
        if (_certInstalled) return;
        var p = Process.Start(new ProcessStartInfo("certmgr", "-add -c -p test My \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.pfx") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        p.StandardOutput.ReadToEnd(); p.WaitForExit();
        _certInstalled = p.ExitCode == 0;
    }

    /// <summary>Runs action and, like a user, presses the button named button (else the default one) of each window it opens; returns their titles.</summary>
    public static List<string> AcceptDialogs(Action action, string button = null)
    {
        var titles = new List<string>();
        var handled = new HashSet<Form>();
        bool done = false;
        var start = DateTime.Now;
        var watcher = new Thread(() =>
        {
            while (!Volatile.Read(ref done))
            {
                Thread.Sleep(300);
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch { continue; }
                if (DateTime.Now - start > TimeSpan.FromMinutes(2))
                    foreach (var f in forms) f.BeginInvoke((Action)(() => { lock (titles) titles.Add("left open: " + f.Text); f.Close(); }));
                foreach (var f in forms.Where(f => f.Modal && f.IsHandleCreated && handled.Add(f)))
                    f.BeginInvoke((Action)(() => { lock (titles) titles.Add(f.Text); var b = button == null ? null : f.Controls.Find(button, true).FirstOrDefault() as IButtonControl;
                        if ((b ?? f.AcceptButton) != null) (b ?? f.AcceptButton).PerformClick(); else f.Close(); }));
            }
        }) { IsBackground = true };
        watcher.Start();
        try { action(); } finally { Volatile.Write(ref done, true); watcher.Join(); }
        return titles;
    }
}
