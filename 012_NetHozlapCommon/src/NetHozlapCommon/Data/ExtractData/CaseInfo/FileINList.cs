/*
 * Builds Hebrew right-to-left HTML reports of the FilesIN rows recorded per license, reading them
 * through DataAccess with SQL text assembled inside each query method. There are two paths.
 * GetFilesINListBeetweenDates collects every license with rows in a date range, renders only the
 * numbering breaks of each license, joins the pages, and writes them to filesIN.html on the
 * desktop before starting that file. GetFilesINList returns the full table of one license as a
 * string. Both renderers sort rows by the numeric value of the file name and flag a row whose
 * number is not the previous number plus one. ReaderToEntityObject maps each reader row, and
 * GetStringHeaderForTable supplies the header row both renderers share.
 */
namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using NetHozlapCommon.Model.DbModel;
    using NetHozlapCommon.Shared;

    public class FileINList
    {

        /// <summary>
        /// Each license gets its own complete HTML document from GetHtmlStringByObject2, and these
        /// documents are concatenated in the order the licenses were read. A license without any
        /// numbering break still adds a document with an empty body.
        /// </summary>
        public void GetFilesINListBeetweenDates(DateTime dataStart, DateTime dateEnd)
        {
            var allLicId = this.GetAllLicence(dataStart, dateEnd);
            string htmlString = string.Empty;
            foreach (string licId in allLicId)
            {
                List<FilesIN> tX = this.GetFilesIN(licId, dataStart, dateEnd);

                htmlString += this.GetHtmlStringByObject2(licId, tX);
            }
            //Save to file on desktop

            string fileLoc = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                "filesIN.html");

            // Any existing report is removed first, so the new content replaces it at the same
            // fixed desktop path.
            FileIO.DeleteFileSafe(fileLoc);

            File.WriteAllText(fileLoc, htmlString);
            // Starts the saved report file through ProcessStartInfo right after it is written.
            Process.Start((new ProcessStartInfo(fileLoc)));
        }
        /// <summary>
        /// Returns one entry per distinct LicenseNumber, since GROUP BY collapses duplicates, among
        /// the rows whose DateInData falls in the range.
        /// </summary>
        private List<string> GetAllLicence(DateTime dataStart, DateTime dateEnd)
        {
            using (var dal = new DataAccess())
            {
                var toRet = new List<string>();

                // The lower bound is midnight of the start date and the upper bound is the last
                // millisecond of the end date. The time of day of both arguments is therefore
                // ignored, and the whole end day is included.
                var dr = dal.ExecuteReader($@"SELECT LicenseNumber 
                                                      FROM FilesIN
                                                      WHERE DateInData BETWEEN '{
                        dataStart.ToString("yyyyMMdd")
                    }' AND '{dateEnd.ToString("yyyyMMdd")} 23:59:59.999'
                                                      GROUP BY LicenseNumber");
                while (dr.Read())
                {
                    toRet.Add(Helper.nzStr(dr["LicenseNumber"]));
                }

                dr.Dispose();
                dr = null;
                return toRet;
            }
        }

        /// <summary>
        /// Loads the rows of one license within the same whole-day range that GetAllLicence uses,
        /// and maps each row through ReaderToEntityObject.
        /// </summary>
        private List<FilesIN> GetFilesIN(string licId, DateTime dataStart, DateTime dateEnd)
        {
            var toRet = new List<FilesIN>();
            using (var dal = new DataAccess())
            {
                IDataReader dr = null;
                // Single quotes are doubled so the license value stays inside its quoted SQL
                // literal. A null license stays null and is embedded as empty text.
                string safeLicId = licId?.Replace("'", "''");

                dr = dal.ExecuteReader(
                    $@"SELECT RowID,CreationDate,DateInData,FileName,NumberOfEvents FROM FilesIN WHERE LicenseNumber ='{
                            safeLicId
                        }' 
                                                            AND DateInData BETWEEN '{dataStart.ToString("yyyyMMdd")
                        }' AND '{dateEnd.ToString("yyyyMMdd")} 23:59:59.999'");

                while (dr.Read())
                {
                    toRet.Add(this.ReaderToEntityObject(dr));
                }

                dr.Dispose();
                dr = null;
                return toRet;
            }
        }

        /// <summary>
        /// Builds a page that lists only the rows breaking the numbering. An empty list yields an
        /// empty string. Files with no break yield the bare document shell, with no heading or
        /// table.
        /// </summary>
        private string GetHtmlStringByObject2(string licId, List<FilesIN> files)
        {
            if (files.Count == 0)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head>");
            sb.Append("<meta charset=\"utf-8\">");
            sb.Append("</head>");
            sb.Append("<body>");


            // The heading and the table opening are held back in sbTemp and copied into the page
            // only when the first break is found.
            var sbTemp = new StringBuilder();
            sbTemp.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em;margin-bottom:10px\">");
            sbTemp.Append(string.Format("<h3>רשיון {0}</h3>", licId));
            sbTemp.Append("</div>");
            sbTemp.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");

            sbTemp.Append("<div style=\"width:80%;float:right\">");
            sbTemp.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 100%;\">");

            //Headers
            sbTemp.Append(this.GetStringHeaderForTable());

            bool firstTime = true;

            string previousFileName = string.Empty;
            // Names are sorted by their numeric value, so numbers of different lengths keep
            // numeric order. For example "9" sorts before "10".
            foreach (FilesIN file in files.OrderBy(m => Helper.nzInt64(Path.GetFileNameWithoutExtension(m.FileName))).ThenBy(m => m.FileName))
            {
                string fileNameTemp = Path.GetFileNameWithoutExtension(file.FileName);

                // The first file only seeds previousFileName; each later file is a break when its
                // number is not the previous number plus one. For names 7, 8 and 10, only 10 is
                // listed, with 8 shown as the previous name. A repeated name, such as 8 after 8,
                // is also a break.
                bool diff = false;
                // A name that is empty without its extension leaves previousFileName empty, so the
                // next file seeds the comparison again instead of being compared.
                if (previousFileName == string.Empty)
                {
                    previousFileName = fileNameTemp;
                }
                else if (Helper.nzInt64(previousFileName) + 1 != Helper.nzInt64(fileNameTemp))
                {
                    diff = true;
                }

                if (diff)
                {
                    if (firstTime)
                    {
                        sb.Append(sbTemp.ToString());
                        firstTime = false;
                    }

                    // Inside this branch diff is always true, so every listed row is red. The
                    // fourth cell holds the previous file name, not NumberOfEvents.
                    sb.Append($"<tr style=\"vertical-align: top;background-color:{(diff ? "red" : "transparent")}\">");
                    sb.Append($"<td style=\"border: 1px solid gray; \">{file.CreationDate}</td>");
                    sb.Append($"<td style=\"border: 1px solid gray; \">{file.DateInData}</td>");
                    sb.Append($"<td style=\"border: 1px solid gray; \">{file.FileName}</td>");
                    sb.Append($"<td style=\"border: 1px solid gray; \">{previousFileName}</td>");
                    sb.Append("</tr>");
                }

                previousFileName = fileNameTemp;
            }

            // Closing tags are added only when the table was actually opened, which keeps them
            // paired with the markup taken from sbTemp.
            if (!firstTime)
            {
                sb.Append("</table>");
                sb.Append("</div>");
                sb.Append("</div>");
            }

            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the full table for one license across all dates, because this query has no
        /// DateInData condition.
        /// </summary>
        public string GetFilesINList(string licId)
        {
            var sb = new StringBuilder();

            List<FilesIN> tX = this.GetFilesIN(licId);

            return this.GetHtmlStringByObject(licId, tX);
        }

        /// <summary>
        /// Renders every file row, with breaks in the numbering red and other rows transparent, and
        /// NumberOfEvents in the last cell. With an empty list the page ends right after the
        /// license heading.
        /// </summary>
        private string GetHtmlStringByObject(string licId, List<FilesIN> files)
        {
            var sb = new StringBuilder();

            sb.Append("<!DOCTYPE html>");
            sb.Append("<html>");
            sb.Append("<head>");
            sb.Append("<meta charset=\"utf-8\">");
            sb.Append("</head>");
            sb.Append("<body>");

            sb.Append("<div dir=\"rtl\" style=\"width:98%;  font-family:Arial;font-size:1em;margin-bottom:10px\">");
            sb.Append(string.Format("<h3>רשיון {0}</h3>", licId));
            sb.Append("</div>");
            if (files.Count == 0)
            {
                return sb.ToString();
            }
            sb.Append("<div dir=\"rtl\" style=\"width:98%;font-family:Arial;font-size:1em;margin-bottom:20px;float:right\">");

            sb.Append("<div style=\"width:80%;float:right\">");
            sb.Append("<table style=\"border: 1px solid gray; border-collapse: collapse; width: 100%;\">");

            //Headers
            sb.Append(this.GetStringHeaderForTable());

            string previousFileName = string.Empty;
            foreach (FilesIN file in files.OrderBy(m => Helper.nzInt64(Path.GetFileNameWithoutExtension(m.FileName))).ThenBy(m => m.FileName))
            {
                string fileNameTemp = Path.GetFileNameWithoutExtension(file.FileName);

                // Same break rule as GetHtmlStringByObject2: the first file only seeds the
                // comparison, and a later file is red when it is not exactly one above the
                // previous number.
                bool diff = false;
                if (previousFileName == string.Empty)
                {
                    previousFileName = fileNameTemp;
                }
                else if (Helper.nzInt64(previousFileName) + 1 != Helper.nzInt64(fileNameTemp))
                {
                    diff = true;
                }

                sb.Append($"<tr style=\"vertical-align: top;background-color:{(diff ? "red" : "transparent")}\">");
                sb.Append($"<td style=\"border: 1px solid gray; \">{file.CreationDate}</td>");
                sb.Append($"<td style=\"border: 1px solid gray; \">{file.DateInData}</td>");
                sb.Append($"<td style=\"border: 1px solid gray; \">{file.FileName}</td>");
                sb.Append($"<td style=\"border: 1px solid gray; \">{file.NumberOfEvents}</td>");
                sb.Append("</tr>");

                previousFileName = fileNameTemp;
            }

            sb.Append("</table>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</body>");
            sb.Append("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Same query as the date-range overload, minus the DateInData condition. Quotes in the
        /// license value are doubled the same way.
        /// </summary>
        private List<FilesIN> GetFilesIN(string licId)
        {
            var toRet = new List<FilesIN>();
            using (var dal = new DataAccess())
            {
                IDataReader dr = null;
                string safeLicId = licId?.Replace("'", "''");

                dr = dal.ExecuteReader(
                    $@"SELECT RowID,CreationDate,DateInData,FileName,NumberOfEvents FROM FilesIN WHERE LicenseNumber ='{
                            safeLicId
                        }' ");

                while (dr.Read())
                {
                    toRet.Add(this.ReaderToEntityObject(dr));
                }

                dr.Dispose();
                dr = null;
                return toRet;
            }
        }

        /// <summary>
        /// Any exception while reading the columns yields a FilesIN with default values. A bad row
        /// therefore still adds an entry rather than ending the whole read.
        /// </summary>
        private FilesIN ReaderToEntityObject(IDataReader dr)
        {
            try
            {
                var toRet = new FilesIN();
                toRet.RowID = Helper.nzInt(dr["RowID"]);
                toRet.CreationDate = Helper.nzDateTime(dr["CreationDate"]);
                toRet.DateInData = Helper.nzDateTime(dr["DateInData"]);
                toRet.FileName = Helper.nzStr(dr["FileName"]);
                toRet.NumberOfEvents = Helper.nzInt(dr["NumberOfEvents"]);
                return toRet;
            }
            catch (Exception)
            {
                return new FilesIN();
            }
        }

        /// <summary>
        /// Builds the header row used by both renderers: four right-aligned Hebrew labels on a blue
        /// background, matching the four cells of each data row.
        /// </summary>
        private string GetStringHeaderForTable()
        {
            var sb = new StringBuilder();

            sb.Append("<tr style=\"background-color:#07c;color:white;vertical-align: top\">");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:33%\">תאריך</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:33%\">תאריך קריעה</th>");
            sb.Append("<th style=\"border:1px solid gray;text-align:right;padding-bottom:5px;width:33%\">שם הקובץ</th>");
            sb.Append("<th style=\"border: 1px solid gray;text-align:right;padding-bottom:5px;width:33%\">כמות האירועים</th>");
            sb.Append("</tr>");

            return sb.ToString();
        }
    }
}
