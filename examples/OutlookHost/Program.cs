// Does Outlook's part for the LegalOutlook add-in: loads it from the program folder with stand-in Outlook objects
// (stubs/Office), shows its ribbons in the explorer / mail window and clicks the ribbon button named on the command line.
//   OutlookHost <button> ["Subject|file|file…" …]
// button: btnAddFromLegal, btnSaveEmail or btnSaveFile, or Ribbon.button (e.g. RibbonMailItem.btnSaveFile).
// Each further argument is one selected mail with its attachments; the first is also the open (compose/read) mail.
// Afterwards each mail's log (what the add-in did to it) is printed.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class Host
    {
        public readonly Outlook.Application App;
        public OutlookAddInBase AddIn;
        public RibbonBase[] Ribbons;

        public Host(Outlook.Application app) { App = app; }

        /// <summary>Creates the add-in of LegalOutlook.dll as Outlook's VSTO loader does, starts it and loads its ribbons.</summary>
        public void Load()
        {
            Type addInType = Assembly.Load("LegalOutlook").GetTypes().First(t => typeof(OutlookAddInBase).IsAssignableFrom(t));
            AddIn = (OutlookAddInBase)Activator.CreateInstance(addInType, new OutlookFactory(), App);
            AddIn.StartUp();
            Ribbons = AddIn.GetRibbons();
            RibbonCollectionBase.SetLoaded(Ribbons);
            foreach (RibbonBase ribbon in Ribbons)
            {
                ribbon.Context = ribbon.RibbonType == "Microsoft.Outlook.Explorer" ? (object)App.ActiveExplorer() : App.ActiveInspector();
                ribbon.RaiseLoad();
            }
        }

        /// <summary>Clicks the named button ("button" or "Ribbon.button") in its ribbon's window.</summary>
        public void Click(string name)
        {
            string[] parts = name.Split('.');
            string buttonName = parts[parts.Length - 1];
            foreach (RibbonBase ribbon in Ribbons.Where(r => parts.Length == 1 || r.Name == parts[0]))
            {
                RibbonButton button = ribbon.FindButton(buttonName);
                if (button != null)
                {
                    button.PerformClick(ribbon.Context);
                    return;
                }
            }
            throw new ArgumentException("No ribbon button " + name);
        }

        public void Unload()
        {
            foreach (RibbonBase ribbon in Ribbons) { ribbon.RaiseClose(); ribbon.Dispose(); }
            AddIn.ShutDown();
        }

        /// <summary>Outlook with the given mails selected in the explorer, the first also open in the inspector.</summary>
        public static Outlook.Application MakeOutlook(params string[] mails)
        {
            Outlook.Application app = new Outlook.Application();
            foreach (string spec in mails)
            {
                string[] parts = spec.Split('|');
                Outlook.MailItem mail = new Outlook.MailItem { Subject = parts[0] };
                foreach (string file in parts.Skip(1))
                    mail.Attachments.Add(file, Missing.Value, Missing.Value, Missing.Value);
                mail.Log.Clear();
                app.Explorer.Selection.Add(mail);
            }
            app.Inspector.CurrentItem = app.Explorer.Selection.Count > 0 ? app.Explorer.Selection[1] : new Outlook.MailItem { Subject = "" };
            return app;
        }
    }

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("OutlookHost <btnAddFromLegal|btnSaveEmail|btnSaveFile> [\"Subject|file|file...\" ...]");
                return 2;
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            Host host = new Host(Host.MakeOutlook(args.Skip(1).ToArray()));
            host.Load();
            host.Click(args[0]);
            foreach (Outlook.MailItem mail in host.App.Explorer.Selection.Cast<object>().Concat(new[] { host.App.Inspector.CurrentItem }).Distinct())
            {
                Console.WriteLine("Mail \"" + mail.Subject + "\":");
                foreach (string line in mail.Log) Console.WriteLine("  " + line);
            }
            host.Unload();
            return 0;
        }
    }
}
