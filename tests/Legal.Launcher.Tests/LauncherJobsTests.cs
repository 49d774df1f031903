using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Legal.Launcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Legal.Launcher.Tests
{
    // The launcher's jobs, run against the host stand-in (stubs/MasTelveraJumper) with a fresh data folder per test.
    public class LauncherJobsTests : IDisposable
    {
        static AppContext app; // one tray per process, as in the program
        readonly string data = Path.Combine(Path.GetTempPath(), "launcher-test-" + Guid.NewGuid().ToString("N"));

        public LauncherJobsTests()
        {
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("TELVERA_STANDIN_DIR", data);
            File.WriteAllText(Path.Combine(data, "cases.json"), "[{\"ID\":\"5\",\"CaseNum\":\"555/26\"},{\"ID\":\"7\",\"CaseNum\":\"777/26\"}]");
            if (app == null) app = new AppContext();
        }

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.OfType<PopBilling>().ToList()) f.Close();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }

        static T Field<T>(object o, string name) =>
            (T)(o.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(o)
                ?? o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)?.GetValue(o));
        static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        static ToolStripMenuItem Menu(string name) => Field<ToolStripMenuItem>(app, name);
        string Bills => File.Exists(Path.Combine(data, "bills.json")) ? File.ReadAllText(Path.Combine(data, "bills.json")) : "";

        static Process Start(string args)
        {
            var si = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Legal.Launcher.exe") + "\" " + args) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            si.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(si);
        }

        static void Until(Func<bool> ok, int seconds = 20)
        {
            for (var sw = Stopwatch.StartNew(); !ok() && sw.Elapsed.TotalSeconds < seconds;) { Application.DoEvents(); Thread.Sleep(100); }
        }

        [Fact]
        public void Start_ShowsTrayWith13ItemMenu_SecondStartEndsItself()
        {
            var tray = Field<NotifyIcon>(app, "Tray");
            Assert.True(tray.Visible);
            Assert.Equal("ליגל", tray.Text);
            Assert.Equal(13, tray.ContextMenuStrip.Items.Count);
            using (var second = Start(""))
            {
                Assert.True(second.WaitForExit(30000), "a second start keeps running");
                Assert.Equal(0, second.ExitCode);
            }
        }

        [Fact]
        public void HostScreens_StartTheHostGuiWithTheirArgument()
        {
            string log = Path.Combine(data, "TelrizoCaseManagerGUI.log");
            int n = 0;
            foreach (var m in new[] { "mnuPopSearch", "mnuPopCases", "mnuPopCaseDocs", "mnuPopPhonebook", "mnuPopCalendar" })
            {   // one host start at a time: the stand-in's log is not shared safely between processes
                Menu(m).PerformClick();
                n++;
                Until(() => File.Exists(log) && File.ReadAllLines(log).Length == n);
            }
            Assert.Equal(new[] { "ShowCalendar", "ShowCaseDocs", "ShowGuiCases", "ShowPhonebook", "ShowSearch" }, File.ReadAllLines(log).OrderBy(l => l));
        }

        [Fact]
        public void NewBill_AsksTheHostForABlankIou()
        {
            Menu("mnuPopBillNew").PerformClick();
            Assert.Contains("\"Source\": \"NewIOU\"", Bills);
            Assert.Contains("\"CaseID\": \"-1\"", Bills);
        }

        [Fact]
        public void NewBillingClock_OpensTimerAtTopLeft()
        {
            Menu("mnuClockNew").PerformClick();
            var timer = Application.OpenForms.OfType<PopBilling>().Last();
            Assert.Equal(new System.Drawing.Point(0, 0), timer.Location);
            Assert.True(Field<Clock>(timer, "Clock1").IsStopwatch);
            timer.Close();
        }

        [Fact]
        public void TimerForCase_PicksCaseThroughHost_RecordsBillWithCaseHoursText()
        {
            var timer = new PopBilling("5"); // what TIMER CASE_5 runs
            timer.Show();
            Assert.Equal("555/26", Field<LinkLabel>(timer, "LinkLabel1").Text);
            File.WriteAllText(Path.Combine(data, "SelectCase.answers.txt"), "7");
            Call(timer, "LinkLabel1_LinkClicked", null, null);
            Assert.Equal("777/26", Field<LinkLabel>(timer, "LinkLabel1").Text);
            Field<TextBox>(timer, "txtBill").Text = "phone call";
            Field<Button>(timer, "btnBill").PerformClick();
            Assert.True(timer.IsDisposed);
            Assert.Contains("\"CaseID\": \"7\"", Bills);
            Assert.Contains("\"Hours\": \"0\"", Bills);
            Assert.Contains("\"Text\": \"phone call\"", Bills);

            using (var noTimer = Start("CASE_5")) // without TIMER: the plain tray start, already running here
            {
                Assert.True(noTimer.WaitForExit(30000));
                Assert.Equal(0, noTimer.ExitCode);
            }
            using (var withTimer = Start("TIMER CASE_5"))
            {
                Assert.False(withTimer.WaitForExit(5000), withTimer.HasExited ? withTimer.StandardError.ReadToEnd() + withTimer.StandardOutput.ReadToEnd() : "");
                withTimer.Kill();
            }
        }

        [Fact]
        public void ExitAsksFirst_CloseMenuHides_DoubleClickShowsPopup()
        {
            string asked = null;
            bool exited = false;
            EventHandler onExit = (s, e) => exited = true;
            Application.ApplicationExit += onExit;
            var answer = new System.Windows.Forms.Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                asked = box.Text;
                box.DialogResult = DialogResult.No;
            };
            answer.Start();
            Menu("mnuExit").PerformClick();
            answer.Stop();
            Application.ApplicationExit -= onExit;
            Assert.Equal("ליגל", asked);
            Assert.False(exited);

            var menu = Field<ContextMenuStrip>(app, "MainMenu");
            menu.Show(0, 0);
            Assert.True(menu.Visible);
            Menu("mnuClose").PerformClick();
            Assert.False(menu.Visible);

            Call(app, "Tray_DoubleClick", null, EventArgs.Empty);
            Assert.True(Application.OpenForms.OfType<PopForm>().Single().Visible);

            // closed by the user, the popup opens again
            Application.OpenForms.OfType<PopForm>().Single().Close();
            Call(app, "Tray_DoubleClick", null, EventArgs.Empty);
            Assert.True(Application.OpenForms.OfType<PopForm>().Single().Visible);
        }

        [Fact]
        public void DocumentHelpers_ReturnTheHostsAnswers()
        {
            string docs = Path.Combine(data, "docs");
            File.WriteAllText(Path.Combine(data, "settings.json"), "{\"DirSharedDoc\":\"" + docs.Replace("\\", "\\\\") + "\",\"UseFileMirror\":\"1\"}");
            var j = new JumperCom();
            Assert.Equal(docs, j.GetDirSharedDocs());
            Assert.True(j.GetUseFileMirror());
            Assert.True(File.Exists(Path.Combine(j.GetDirAppPath(), "TelrizoCaseManagerGUI.exe")));

            string path = j.GetNewFileName(0, 5, ".pdf", "letter");
            Assert.Equal(Path.Combine(docs, "5", "1_letter.pdf"), path);
            j.UpdateDocPath(1, path);
            Assert.Equal(1, j.GetActIDFromFile(new FileInfo(path)));
            Assert.Equal("letter", j.GetActTeurFromActID(1));
            Assert.Equal(5, j.GetCaseIDFromActID(1));
        }
    }
}
