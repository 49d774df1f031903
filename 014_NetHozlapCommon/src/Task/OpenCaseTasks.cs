/*
 * Builds one outgoing case-opening request file from the cases the database marks as ready to
 * send. The list is first reduced to one row per license and source case number, with the older
 * rows flagged in the database. A yearly serial is then reserved from FileOut, the XML content is
 * built by EnvelopeOpenCase and written as UTF-8. Only if the file exists is it recorded in
 * FileOut and linked to the cases.
 */
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Model.DbModel;
using NetHozlapCommon.Model.Envelops;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NetHozlapCommon.Task
{
    public class OpenCaseTasks
    {
        public OpenCaseTasks() { }
        /// <summary>
        /// Returns the written path, or an empty string when no case remains or an exception
        /// occurs; a null list from the database reaches Count, throws, and also ends with an empty
        /// string.
        /// </summary>
        public static string CreateRequestFile(string pathTarget)
        {
            try
            {
                string fileName = string.Empty;
                FileIO.CreateDirecotrySafe(pathTarget);

                OpenCaseOut openCaseOut = new OpenCaseOut(true);
                List<OpenCaseOutModel> lstOpenCase = openCaseOut.GetListOpenCaseForSendToHozlap();
                lstOpenCase = RemoveDuplicateInList(lstOpenCase);

                FileOut fileOut = new FileOut(true);
                if (lstOpenCase.Count != 0)
                {
                    Dictionary<int, int> dict = new Dictionary<int, int>();
                    dict = fileOut.GetNextNumerator(DateTime.Now.Year);

                    String SerialNo = dict.First().Value.ToString().PadLeft(5, '0');
                    String FileContent = EnvelopeOpenCase.ConvertOpenCaseListToFileContent(lstOpenCase, SerialNo);

                    fileName = Path.Combine(pathTarget, CreateFileName(SerialNo));
                    File.WriteAllText(fileName, FileContent, System.Text.Encoding.UTF8);
                    if (File.Exists(fileName))
                    {
                        int id = fileOut.InsertNewFileOut(dict, DateTime.Now.Year,
                            fileName, lstOpenCase.Count(), "OpenCaseMotion");
                        // Besides the file id, each case gets the year_serial text, the same shape
                        // that GetFileOutNumerator in the response reader expects at the end of a
                        // file name.
                        openCaseOut.UpdateFileID(lstOpenCase.Select(m => m.dbID).ToList(),
                            id, DateTime.Now.Year + "_" + SerialNo);
                    }
                }
                fileOut.Dispose();
                openCaseOut.Dispose();
                fileOut.Dispose();
                return fileName;
            }
            catch (Exception exp)
            {
                NetHozlapCommon.Shared.Logger.Error(exp);
                return string.Empty;
            }
        }

        private static string CreateFileName(string SerialNo)
        {
            String fileName = string.Empty;
            return "MASADIT_b_tucna_hotzlap_" + DateTime.Now.Year + "_" + SerialNo + ".xml";
        }

        /// <summary>
        /// Keeps the row with the highest dbID for each LicenseNumber and SourceCaseNumber pair, in
        /// order of each pair's first appearance. Rows 7, 9 and 12 with the same pair keep 12 and
        /// pass [7, 9] to UpdateDuplicateInDay; a pair with one row passes an empty list. Null or
        /// empty input comes back unchanged.
        /// </summary>
        private static List<OpenCaseOutModel> RemoveDuplicateInList(List<OpenCaseOutModel> list)
        {
            if (list == null || list.Count == 0) return list;
            List<OpenCaseOutModel> clearlist = new List<OpenCaseOutModel>();
            var grouped = list.Select(m => new { LicenseNumber = m.LicenseNumber, SourceCaseNumber = m.SourceCaseNumber }).GroupBy(m => new { LicenseNumber = m.LicenseNumber, SourceCaseNumber = m.SourceCaseNumber }).ToList();
            try
            {
                foreach (var item in grouped)
                {
                    OpenCaseOutModel lastOpenCase = list.Where(m => m.SourceCaseNumber == item.Key.SourceCaseNumber && m.LicenseNumber == item.Key.LicenseNumber).OrderByDescending(m => m.dbID).First();
                    using (OpenCaseOut dbOut = new OpenCaseOut(true))
                    {
                        dbOut.UpdateDuplicateInDay(list.Where(m => m.SourceCaseNumber == item.Key.SourceCaseNumber
                        && m.LicenseNumber == item.Key.LicenseNumber && m.dbID != lastOpenCase.dbID).Select(m => m.dbID).ToList());
                    }


                    clearlist.Add(lastOpenCase);
                }
                return clearlist;
            }
            catch (Exception ex)
            {
                // On failure the pairs handled so far are returned, so the request file then holds
                // only those cases.
                ServerServiceApi.NotifyAdmin(ex.Message);
                Logger.Error(ex);
                return clearlist;
            }


        }
    }
}
