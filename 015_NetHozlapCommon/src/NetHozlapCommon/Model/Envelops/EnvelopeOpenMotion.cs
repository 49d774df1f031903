/*
 * Turns a list of MotionOutModel records into an open-motion XML envelope, either written to a
 * file or returned as a string. Both paths first replace the static Header so its year and
 * timestamp come from the call. They then emit a declaration, a namespaced Envelope, and a Header
 * with interface, year, the caller's serial number, timestamp and record count. Last comes one
 * Message per record, wrapping its Body unchanged. The file path puts each piece on its own line,
 * while the string path joins them with no separators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using NetHozlapCommon.Model.DbModel;

namespace NetHozlapCommon.Model.Envelops
{
    /// <summary>
    /// Represents an envelope for open motion.
    /// ישות מעטפה לפתיחת תביעות מתוקשב
    /// </summary>
    public class EnvelopeOpenMotion
    {
        public static Header Header { get; set; }
        /// <summary>
        /// Static and untyped; the constructor replaces the list for all users, dropping items
        /// added earlier, and neither envelope method reads it.
        /// </summary>
        public static List<object> Motions { get; set; }

        /// <summary>
        /// Initializes a new instance of the EnvelopeOpenMotion class.
        /// </summary>
        public EnvelopeOpenMotion()
        {
            Header = new Header();
            Motions = new List<object>();
        }

        /// <summary>
        /// Motions is null until an instance has been constructed, so calling this before that
        /// throws.
        /// </summary>
        public void AddListMotions(object newMotion)
        {
            Motions.Add(newMotion);
        }

        public static void StreamWriteMotionsToFile(string fileName, string serialNumber, List<MotionOutModel> list)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            Header = new Header();
            // StreamWriter given only a path writes UTF-8 without a byte order mark, matching the
            // encoding the declaration names, and the using block flushes and closes the file even
            // when an exception is thrown.
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine("<?xml version={0}1.0{0} encoding={0}UTF-8{0}?>", '"');
                writer.WriteLine("<ns0:Envelope xmlns:ns0={0}b_tucna1{0}>", '"');
                writer.WriteLine("<Header>");
                writer.WriteLine("<Interface>{0}</Interface>", Header.Interface);
                writer.WriteLine("<Year>{0}</Year>", Header.Year);
                writer.WriteLine("<SerialNo>{0}</SerialNo>", serialNumber);
                // Same invariant sortable format as the string version, giving yyyy-MM-ddTHH:mm:ss
                // with no offset.
                writer.WriteLine("<CreationTimeDate>{0}</CreationTimeDate>", Header.CreationTimeDate.ToString("s", CultureInfo.InvariantCulture));
                // A null list fails here, after the file has been created and its first header
                // lines written.
                writer.WriteLine("<NoOfRecords>{0}</NoOfRecords>", list.Count);
                writer.WriteLine("</Header>");
                writer.WriteLine("<Body>");
                foreach (MotionOutModel warrant in list)
                {
                    writer.WriteLine("<Message>");
                    writer.WriteLine("{0}", warrant.Body);
                    writer.WriteLine("</Message>");
                }
                writer.WriteLine("</Body>");
                writer.WriteLine("</ns0:Envelope>");
            }
        }

        /// <summary>
        /// Builds the same envelope as StreamWriteMotionsToFile in memory, with no line breaks; a
        /// null list throws at the record count.
        /// </summary>
        public static string ConvertMotionListToFileContent(List<MotionOutModel> list, string serialNumber)
        {
            Header = new Header();

            StringBuilder FileContent = new StringBuilder();

            FileContent.AppendFormat("<?xml version={0}1.0{0} encoding={0}UTF-8{0}?>", '"');
            FileContent.AppendFormat("<ns0:Envelope xmlns:ns0={0}b_tucna1{0}>", '"');

            FileContent.AppendFormat("<Header>");
            FileContent.AppendFormat("<Interface>{0}</Interface>", Header.Interface);
            FileContent.AppendFormat("<Year>{0}</Year>", Header.Year);
            FileContent.AppendFormat("<SerialNo>{0}</SerialNo>", serialNumber);
            // CreationTimeDate is a DateTime here and is formatted with a fixed ISO 8601 pattern,
            // independent of the current culture.
            FileContent.AppendFormat("<CreationTimeDate>{0}</CreationTimeDate>", Header.CreationTimeDate.ToString("s", CultureInfo.InvariantCulture));
            FileContent.AppendFormat("<NoOfRecords>{0}</NoOfRecords>", list.Count);
            FileContent.AppendFormat("</Header>");
            FileContent.AppendFormat("<Body>");
            foreach (MotionOutModel warrant in list)
            {
                FileContent.AppendFormat("<Message>");
                FileContent.AppendFormat("{0}", warrant.Body);
                FileContent.AppendFormat("</Message>");
            }
            FileContent.AppendFormat("</Body>");
            FileContent.AppendFormat("</ns0:Envelope>");

            return FileContent.ToString();
        }

        /// <summary>
        /// Creates File name with the current year and the specific SerialNo.
        /// </summary>
        private static string CreateFileName(string SerialNo)
        {
            // With serial 7 this gives MASADIT_b_tucna_hotzlap_, the current year, _7 and .xml.
            return (string.Concat("MASADIT_b_tucna_hotzlap_", DateTime.Now.Year, "_", SerialNo, ".xml"));
        }
    }

    /// <summary>
    /// Represents a header.
    /// ישות היידר
    /// </summary>
    public class Header
    {
        public string Interface { get; set; }
        public string Year { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// Kept as a DateTime and formatted by the writers, unlike HeaderOpenCase, which stores a
        /// preformatted string.
        /// </summary>
        public DateTime CreationTimeDate { get; set; }
        public string NoOfRecords { get; set; }

        public Header()
        {
            // Unlike HeaderOpenCase, this header has no Source or Target, and the envelope writers
            // emit neither.
            Interface = "OpenMotion";
            Year = DateTime.Now.Year.ToString();
            CreationTimeDate = DateTime.Now;
        }
    }
}
