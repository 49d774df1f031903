// Stand-in for Microsoft.Office.Interop.Outlook: the Outlook objects LegalOutlook uses, as plain objects that do the
// work on files and record in the mail's Log what the add-in did to them (Outlook itself cannot run here).
// SaveAs writes the mail as plain text (Outlook writes its .msg format).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlObjectClass { olMail = 43 }

    public enum OlSaveAsType { olTXT = 0, olMSG = 3 }

    /// <summary>Outlook; also the add-in's host-item service provider (GetService gives the Application).</summary>
    public class Application : IServiceProvider
    {
        public Explorer Explorer = new Explorer();
        public Inspector Inspector = new Inspector();

        public Explorer ActiveExplorer() { return Explorer; }

        public Inspector ActiveInspector() { return Inspector; }

        public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Inspector
    {
        public object CurrentItem { get; set; }
    }

    /// <summary>The selected items; indexes are 1-based as in Outlook.</summary>
    public class Selection : IEnumerable
    {
        readonly List<object> items = new List<object>();

        public int Count { get { return items.Count; } }

        public object this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }

        public void Add(object item) { items.Add(item); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class MailItem
    {
        public MailItem() { Attachments = new Attachments(this); }

        public string Subject { get; set; }
        public string Body { get; set; }
        public OlObjectClass Class { get { return OlObjectClass.olMail; } }
        public Attachments Attachments { get; private set; }
        /// <summary>What was done to this mail, one line per call.</summary>
        public List<string> Log { get; } = new List<string>();

        public void SaveAs(string Path, object Type)
        {
            File.WriteAllText(Path, "Subject: " + Subject + "\r\nAttachments: " +
                string.Join(", ", Attachments.Cast<Attachment>().Select(a => a.DisplayName)) + "\r\n\r\n" + Body);
            Log.Add("SaveAs " + Path + " " + Type);
        }
    }

    /// <summary>A mail's attachments; indexes are 1-based as in Outlook.</summary>
    public class Attachments : IEnumerable
    {
        readonly List<Attachment> items = new List<Attachment>();
        readonly MailItem mail;

        internal Attachments(MailItem mail) { this.mail = mail; }

        public int Count { get { return items.Count; } }

        public Attachment this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }

        /// <summary>Attaches the file Source; DisplayName (when not Missing) names it, else its file name.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            string path = (string)Source;
            if (!File.Exists(path)) throw new FileNotFoundException("Cannot add the attachment; the file does not exist.", path);
            string name = DisplayName is string ? (string)DisplayName : System.IO.Path.GetFileName(path);
            Attachment att = new Attachment(mail, path, name);
            items.Add(att);
            mail.Log.Add("Attachments.Add " + path + " " + name);
            return att;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Attachment
    {
        readonly MailItem mail;
        readonly byte[] content;

        internal Attachment(MailItem mail, string source, string displayName)
        {
            this.mail = mail;
            content = File.ReadAllBytes(source);
            FileName = System.IO.Path.GetFileName(source);
            DisplayName = displayName;
        }

        public string FileName { get; private set; }
        public string DisplayName { get; set; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, content);
            mail.Log.Add("SaveAsFile " + Path);
        }
    }
}
