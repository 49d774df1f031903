/*
 * Builds the text of an open-case XML envelope from a list of OpenCaseOutModel records.
 * ConvertOpenCaseListToFileContent takes a fresh HeaderOpenCase for its defaults and timestamp. It
 * writes the declaration, a namespaced Envelope root, and a Header block with a fixed source,
 * interface, target, year, the caller's serial number, creation time and record count. It then
 * writes one Message element per record, holding its Body as-is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NetHozlapCommon.Model.DbModel;

namespace NetHozlapCommon.Model.Envelops
{
    /// <summary>
    /// Represents an envelope for open cases.
    /// ישות מעטפה לפתיחת בקשות מתוקשב
    /// </summary>
    public class EnvelopeOpenCase
    {
        /// <summary>
        /// Static, so one value is shared by all callers, and both the constructor and each
        /// conversion call replace it.
        /// </summary>
        public static HeaderOpenCase Header { get; set; }

        /// <summary>
        /// Initializes a new instance of the EnvelopeOpenCase class.
        /// </summary>
        public EnvelopeOpenCase()
        {
            Header = new HeaderOpenCase();
        }

        /// <summary>
        /// conver List of type OpenCaseOutModel to file content
        /// </summary>
        public static string ConvertOpenCaseListToFileContent(List<OpenCaseOutModel> list, string serialNumber)
        {
            // Recreated on every call so Year and CreationTimeDate describe this conversion, not
            // an earlier one.
            Header = new HeaderOpenCase();

            StringBuilder FileContent = new StringBuilder();

            // The {0} argument is a double quote, giving version="1.0" and encoding="UTF-8".
            FileContent.AppendFormat("<?xml version={0}1.0{0} encoding={0}UTF-8{0}?>", '"');
            FileContent.AppendFormat("<ns0:Envelope xmlns:ns0={0}b_tucna1{0}>", '"');

            FileContent.AppendFormat("<Header>");
            FileContent.AppendFormat("<Source>MASADIT</Source>");
            FileContent.AppendFormat("<Interface>{0}</Interface>", Header.Interface);
            FileContent.AppendFormat("<Target>{0}</Target>", Header.Target);
            FileContent.AppendFormat("<Year>{0}</Year>", Header.Year);
            FileContent.AppendFormat("<SerialNo>{0}</SerialNo>", serialNumber);
            FileContent.AppendFormat("<CreationTimeDate>{0}</CreationTimeDate>", Header.CreationTimeDate);
            // A null list throws here; an empty list gives NoOfRecords 0 and an empty Body
            // element.
            FileContent.AppendFormat("<NoOfRecords>{0}</NoOfRecords>", list.Count);
            FileContent.AppendFormat("</Header>");
            FileContent.AppendFormat("<Body>");
            foreach (OpenCaseOutModel warrant in list)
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
            // With serial 7 this yields MASADIT_b_tucna_hotzlap_ followed by the current year, _7
            // and .xml.
            return (string.Concat("MASADIT_b_tucna_hotzlap_", DateTime.Now.Year, "_", SerialNo, ".xml"));
        }
    }

    /// <summary>
    /// Represents a header for open cases.
    /// ישות היידר לפתיחת בקשות מתוקשב
    /// </summary>
    public class HeaderOpenCase
    {
        /// <summary>
        /// The constructor leaves Source, SerialNo and NoOfRecords null; the envelope writer emits
        /// a literal source and takes the serial number and count from its inputs instead.
        /// </summary>
        public string Source { get; set; }
        public string Interface { get; set; }
        public string Target { get; set; }
        public string Year { get; set; }
        public string SerialNo { get; set; }
        public string CreationTimeDate { get; set; }
        public string NoOfRecords { get; set; }

        public HeaderOpenCase()
        {
            Interface = "b_tucna";
            Target = "hotzlap";
            Year = DateTime.Now.Year.ToString();
            // Local time, written without a time zone offset.
            CreationTimeDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }
    }
}
