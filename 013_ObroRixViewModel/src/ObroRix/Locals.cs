/*
 * Shared helpers for console logging and for paths derived from the folder of the executing
 * assembly. It also formats dates in two database styles and offers XML serialization that logs
 * failures and returns empty or default values instead of throwing. A deep copy works through a
 * data contract round trip.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Reflection;



namespace ObroRix
{
    class Locals
    {
        public static void ErrLog(Exception ex)
        {
            Console.WriteLine("Error: " + ex.Message);
        }

        public static void AlertLog(String title, String description)
        {
            Console.WriteLine("ALERT: " + title + "::" + description);
        }


        /// <summary>
        /// Static fields are computed once, at first use of the class; PathIn and PathOut are the
        /// PdfFormsIN and PdfFormsOUT folders beside the assembly.
        /// </summary>
        public static string CommonPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Legal Claims");
        public static string PathIn = Path.Combine(AppPath(), "PdfFormsIN");
        public static string PathOut = Path.Combine(AppPath(), "PdfFormsOUT");

        /// <summary>
        /// pdfName is a bare name; ".pdf" is appended, so "200" maps to PdfFormsIN/200.pdf.
        /// </summary>
        public static string getPdfInFileFullName(string pdfName)
        {
            return Path.Combine(PathIn, pdfName + ".pdf");
        }

        /// <summary>
        /// Maps a source file to the same file name in a PdfFormsOUT folder that is a sibling of
        /// the source's folder, e.g. .../X/PdfFormsIN/a.pdf gives .../X/PdfFormsOUT/a.pdf. A source
        /// in a root folder has no parent, and the call throws.
        /// </summary>
        public static string getPdfOutFullName(string pdfSourceFileFullName)
        {
            DirectoryInfo dirIN = new DirectoryInfo(Path.GetDirectoryName(pdfSourceFileFullName));
            DirectoryInfo dirOUT = new DirectoryInfo(Path.Combine(dirIN.Parent.FullName, "PdfFormsOUT"));
            return Path.Combine(dirOUT.FullName, Path.GetFileName(pdfSourceFileFullName));
        }

        public static string AppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Returns 0 for null or for any value whose text is not a whole number: "42" gives 42,
        /// while 3.7 gives 0.
        /// </summary>
        public static int nzInt(Object obj)
        {
            if (obj == null)
                return 0;

            int ret = 0;
            if (!int.TryParse(obj.ToString(), out ret))
                return 0;
            return ret;

        }

        /// <summary>
        /// Produces year-month-day text with 24-hour time and milliseconds; every part has a fixed
        /// width, so the text sorts in time order.
        /// </summary>
        public static string ToSqliteDateTime(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }
        /// <summary>
        /// Empty or unparsable text gives default(DateTime), which is DateTime.MinValue; parsing
        /// follows the current culture.
        /// </summary>
        public static DateTime FromSqliteDateTime(string value)
        {
            if (string.IsNullOrEmpty(value))
                return default(DateTime);
            DateTime temp;
            if (!DateTime.TryParse(value, out temp))
                return default(DateTime);
            return temp;
        }
        /// <summary>
        /// Same as the SQLite form, but with no separators in the date part.
        /// </summary>
        public static string ToMsSqlDateTime(DateTime value)
        {
            return value.ToString("yyyyMMdd HH:mm:ss.fff");
        }
        public static DateTime FromMsSqlDateTime(string value)
        {
            if (string.IsNullOrEmpty(value))
                return default(DateTime);
            DateTime temp;
            if (!DateTime.TryParse(value, out temp))
                return default(DateTime);
            return temp;
        }

        public static string Serialze(object obj)
        {
            // obj must not be null, since GetType runs before the try in the overload.
            return Serialze(obj, obj.GetType());
        }

        public static string Serialze(object obj, Type objType)
        {
            try
            {
                string retVal = "";

                XmlSerializer serializer = new XmlSerializer(objType, "");

                using (StringWriter writer = new StringWriter())
                {
                    // The XML declaration and indentation are dropped, giving one compact element
                    // string.
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.OmitXmlDeclaration = true;
                    settings.ConformanceLevel = System.Xml.ConformanceLevel.Document;
                    settings.Indent = false;

                    using (XmlWriter xml = XmlWriter.Create(writer, settings))
                    {
                        // Mapping the empty prefix to the empty namespace keeps the default xmlns
                        // attributes out of the output.
                        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                        ns.Add("", "");

                        serializer.Serialize(xml, obj, ns);
                        retVal = writer.ToString();
                    }
                }
                return retVal;
            }
            catch (Exception e)
            {
                // Any failure is logged and reported as an empty string.
                Locals.ErrLog(e);
                return "";
            }

        }

        public static T Desrialize<T>(string value)
        {
            try
            {
                object ret = null;
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                using (StringReader reader = new StringReader(value))
                {
                    ret = serializer.Deserialize(reader);
                }
                return (T)ret;
            }
            catch (Exception e)
            {
                // A failure is logged and gives default(T), which is null for reference types and
                // zero for numbers.
                Locals.ErrLog(e);
                return default(T);
            }
        }
        public static object Desrialize(string value, Type objType)
        {
            try
            {
                object ret = null;
                XmlSerializer serializer = new XmlSerializer(objType);

                using (StringReader reader = new StringReader(value))
                {
                    ret = serializer.Deserialize(reader);
                }
                return ret;
            }
            catch (Exception e)
            {
                Locals.ErrLog(e);
                return null;
            }
        }

        /// <summary>
        /// Makes a deep copy by writing obj to memory with a DataContractSerializer and reading it
        /// back; the type must be serializable by that serializer. Position is reset so that
        /// ReadObject starts from the first byte.
        /// </summary>
        public static object Clone(object obj)
        {
            MemoryStream mem = new MemoryStream();
            DataContractSerializer serializer = new DataContractSerializer(obj.GetType());
            serializer.WriteObject(mem, obj);
            mem.Position = 0;
            object retObj = serializer.ReadObject(mem);
            mem.Close();
            return retObj;
        }



    }
}
