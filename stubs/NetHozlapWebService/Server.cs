// Stand-in for the NetHozlap web service (SOAP 1.1, document/literal, namespace http://tempuri.org/) on 127.0.0.1:<port>,
// answering through Operations (and SystemTables at .../SystemTables.asmx), and for the local server service on localhost:<apiPort> (9090 in the code) that splits
// big event files (api/BigFile) and takes administrator notices (api/AdminNotify, appended to admin-notify.log).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using NetHozlapCommon.TaskHelper;

namespace Stubs.NetHozlapWebService
{
    public class Server : IDisposable
    {
        const string Ns = "http://tempuri.org/", SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener soap = new HttpListener(), api = new HttpListener();
        readonly Operations ops = new Operations();
        readonly SystemTables sysTables;
        readonly string dataDir;

        public Server(int port, int apiPort, string dataDir)
        {
            this.dataDir = dataDir;
            sysTables = new SystemTables(dataDir);
            Directory.CreateDirectory(dataDir);
            soap.Prefixes.Add($"http://127.0.0.1:{port}/");
            soap.Start();
            new Thread(() => Loop(soap, Soap)) { IsBackground = true }.Start();
            if (apiPort == 0) return; // 0: SOAP only
            api.Prefixes.Add($"http://localhost:{apiPort}/");
            api.Start();
            new Thread(() => Loop(api, Api)) { IsBackground = true }.Start();
        }

        static void Loop(HttpListener l, Action<HttpListenerContext> handle)
        {
            while (l.IsListening)
            {
                HttpListenerContext c;
                try { c = l.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => { try { handle(c); } catch (Exception ex) { Console.Error.WriteLine(ex); } finally { try { c.Response.Close(); } catch { } } });
            }
        }

        static XmlSerializer Serializer(Type t, string root) => new XmlSerializer(t, null, new Type[0], new XmlRootAttribute(root) { Namespace = Ns }, Ns);

        void Soap(HttpListenerContext c)
        {
            var doc = new XmlDocument();
            doc.Load(c.Request.InputStream);
            var call = (XmlElement)doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                try
                {
                    object target = c.Request.Url.AbsolutePath.EndsWith("SystemTables.asmx", StringComparison.OrdinalIgnoreCase) ? sysTables : (object)ops;
                    var m = target.GetType().GetMethod(call.LocalName) ?? throw new InvalidOperationException("No operation " + call.LocalName);
                    var args = m.GetParameters().Select(p =>
                    {
                        var e = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == p.Name);
                        return e == null ? null : Serializer(p.ParameterType, p.Name).Deserialize(new XmlNodeReader(e));
                    }).ToArray();
                    object result;
                    try { result = m.Invoke(target, args); } catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
                    w.WriteStartElement(call.LocalName + "Response", Ns);
                    if (result != null) Serializer(m.ReturnType, call.LocalName + "Result").Serialize(w, result);
                    w.WriteEndElement();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    c.Response.StatusCode = 500;
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                }
                w.WriteEndElement(); w.WriteEndElement();
            }
            Reply(c, "text/xml; charset=utf-8", sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\""));
        }

        void Api(HttpListenerContext c)
        {
            string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
            switch (c.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant())
            {
                case "/api/bigfile":
                    var req = JsonConvert.DeserializeObject<KeyValuePair<string, int>>(body);
                    Reply(c, "application/json", JsonConvert.SerializeObject(SplitEvent(req.Key, req.Value)));
                    break;
                case "/api/adminnotify":
                    File.AppendAllText(Path.Combine(dataDir, "admin-notify.log"), DateTime.Now.ToString("s") + "\t" + JsonConvert.DeserializeObject<string>(body) + Environment.NewLine);
                    Reply(c, "application/json", JsonConvert.SerializeObject("OK"));
                    break;
                default:
                    c.Response.StatusCode = 404;
                    break;
            }
        }

        /// <summary>Writes the index-th DistributedEvent of the file, in the form the event parser reads, to a text file.</summary>
        List<string> SplitEvent(string file, int index)
        {
            using (var r = XmlReader.Create(file))
            {
                int i = -1;
                while (r.ReadToFollowing("DistributedEvent"))
                    if (++i == index)
                    {
                        string target = Path.Combine(dataDir, Path.GetFileNameWithoutExtension(file) + "_" + index.ToString("000000") + ".txt");
                        File.WriteAllText(target, BasicEvent.FixEventContent(r.ReadOuterXml()));
                        return new List<string> { target };
                    }
            }
            return new List<string>();
        }

        static void Reply(HttpListenerContext c, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            c.Response.ContentType = type;
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose() { soap.Close(); if (api.IsListening) api.Close(); }
    }
}
