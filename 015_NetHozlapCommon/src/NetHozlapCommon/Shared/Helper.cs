// NetHozlapCommon.Shared.Helper: the project's own conversion, SQL-text, XML and JSON helpers that 002/012/014/015 call
// (missing from the tree); written from the callers and the near-copies 013 ObroRix.Locals and 009 PrimitiveExt.Helper.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace NetHozlapCommon.Shared
{
    public static class Helper
    {
        /// <summary>Prefix put before "_" on the ids sent to Hozlap; setting SoftwareCompanyIndex in the app config.</summary>
        public static string SoftwareCompanyIndex = ConfigurationManager.AppSettings["SoftwareCompanyIndex"] ?? "0";

        public static string AppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static void ErrLog(this Exception ex)
        {
            Console.WriteLine("Error: " + ex.Message);
        }

        public static void TraceWebService(string methodName, string userId, string value)
        {
            Logger.Write(string.Format("TRACE {0} user={1} value={2}", methodName, userId, value));
        }

        #region nz: null or unparseable gives the neutral value
        public static int nzInt(this object obj)
        {
            int nVal;
            return obj != null && int.TryParse(obj.ToString().Trim(), out nVal) ? nVal : 0;
        }

        public static long nzInt64(this object obj)
        {
            long nVal;
            return obj != null && long.TryParse(obj.ToString().Trim(), out nVal) ? nVal : 0;
        }

        public static double nzDbl(this object obj)
        {
            double nVal;
            return obj != null && double.TryParse(obj.ToString().Trim(), out nVal) ? nVal : 0;
        }

        /// <summary>"true"/"false" in any case; the integers 1 and -1 also count as true.</summary>
        public static bool nzBool(this object obj)
        {
            if (obj == null)
                return false;
            string sval = obj.ToString().Trim().ToLower();
            if (sval == "true")
                return true;
            if (sval == "false")
                return false;
            return Math.Abs(nzInt(obj)) == 1;
        }

        public static string nzStr(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString() ?? "";
        }

        public static DateTime nzDateTime(this object obj)
        {
            DateTime val;
            return obj != null && DateTime.TryParse(obj.ToString(), out val) ? val : new DateTime();
        }
        #endregion

        #region dates and SQL text
        /// <summary>Date text as typed (current culture) to the XML message form, e.g. "15/03/2025" gives "2025-03-15T00:00:00"; text that is no date gives "".</summary>
        public static string ToDateTime(this string value)
        {
            DateTime val;
            return DateTime.TryParse(value, out val) ? val.ToString("yyyy-MM-ddTHH:mm:ss") : string.Empty;
        }

        public static string ToMsSqlDateTime(DateTime value)
        {
            return value.ToString("yyyyMMdd HH:mm:ss.fff");
        }

        public static string ToMsSqlDate(DateTime value)
        {
            return value.ToString("yyyyMMdd");
        }

        public static DateTime FromMsSqlDateTime(string value)
        {
            return string.IsNullOrEmpty(value) ? new DateTime() : nzDateTime(value);
        }

        public static string SqlSafe(string value)
        {
            return nzStr(value).Replace("'", "''");
        }

        /// <summary>Old-style Hozlap case number with its separators removed: only the digits stay.</summary>
        public static string CleanCaseHozlapNumberOld(string caseNumber)
        {
            return Regex.Replace(nzStr(caseNumber), @"[^\d]", "");
        }
        #endregion

        #region input rules of the forms
        public static bool validDateTime(this string value)
        {
            DateTime val;
            return DateTime.TryParse(value, out val);
        }

        public static bool validInt(this string value)
        {
            int val;
            return value != null && int.TryParse(value.Trim(), out val);
        }

        public static bool validDouble(this string value)
        {
            double val;
            return value != null && double.TryParse(value.Trim(), out val);
        }

        /// <summary>One or two digits (a count of months).</summary>
        public static bool validIntTwoDigits(this string value)
        {
            return value != null && Regex.IsMatch(value.Trim(), @"^\d{1,2}$");
        }

        /// <summary>Hebrew letters only, with spaces and the marks names use (' " - .).</summary>
        public static bool validStrHebrew(this string value)
        {
            return !string.IsNullOrWhiteSpace(value) && Regex.IsMatch(value, "^[\u05D0-\u05EA\\s'\"\\-\\.]+$");
        }

        /// <summary>Israeli identity number: up to 9 digits whose check digit fits.</summary>
        public static bool validID(this string value)
        {
            string id = nzStr(value).Trim();
            if (!Regex.IsMatch(id, @"^\d{1,9}$"))
                return false;
            id = id.PadLeft(9, '0');
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                int d = (id[i] - '0') * (i % 2 + 1);
                sum += d > 9 ? d - 9 : d;
            }
            return sum % 10 == 0;
        }

        public static bool validEmail(this string value)
        {
            return value != null && Regex.IsMatch(value.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
        #endregion

        #region XML
        public static string Serialze(this object obj)
        {
            return Serialze(obj, default(KeyValuePair<string, string>));
        }

        /// <summary>
        /// One line with no XML declaration. nsPrefix (e.g. "xsi" and its URI) is declared on the root; without one no
        /// namespace attributes are written. On error the exception is logged and "" is returned.
        /// </summary>
        public static string Serialze(object obj, KeyValuePair<string, string> nsPrefix)
        {
            try
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                if (string.IsNullOrEmpty(nsPrefix.Key))
                    ns.Add("", "");
                else
                    ns.Add(nsPrefix.Key, nsPrefix.Value);
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                using (StringWriter writer = new StringWriter())
                {
                    using (XmlWriter xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false }))
                        serializer.Serialize(xml, obj, ns);
                    return writer.ToString();
                }
            }
            catch (Exception e)
            {
                ErrLog(e);
                return "";
            }
        }

        public static T Desrialize<T>(string value)
        {
            object ret = Desrialize(value, typeof(T));
            return ret is T ? (T)ret : default(T);
        }

        public static object Desrialize(string value, Type objType)
        {
            try
            {
                using (StringReader reader = new StringReader(value))
                    return new XmlSerializer(objType).Deserialize(reader);
            }
            catch (Exception e)
            {
                ErrLog(e);
                return null;
            }
        }
        #endregion

        #region JSON (EntityDB.Entity, EntityItems.Item)
        public static string SerialzeJson(object obj, Type objType, bool indented = true)
        {
            return JsonConvert.SerializeObject(obj, objType, indented ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None, null);
        }

        public static object DesrializeJson(this string value, Type objType)
        {
            try
            {
                return JsonConvert.DeserializeObject(value, objType);
            }
            catch (Exception e)
            {
                ErrLog(e);
                return null;
            }
        }
        #endregion
    }
}
