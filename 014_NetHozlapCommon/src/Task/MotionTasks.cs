/*
 * Builds outgoing motion request XML files from the motions the database marks as ready to send.
 * Both entry points load the list through MotionOut, apply the same two MotionOut steps, reserve
 * the next yearly serial from FileOut and write the file with EnvelopeOpenMotion. Only if the file
 * exists is it recorded in FileOut, with its id stamped on the motions it contains.
 * CreateRequestFiles splits the list into size-bounded chunks from GetRoundBuMotionList and writes
 * one file per chunk, while CreateRequestFile puts every motion into a single file.
 */
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Model.DbModel;
using NetHozlapCommon.Model.Envelops;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace NetHozlapCommon.Task
{
    public class MotionTasks
    {
        public MotionTasks() { }
        /// <summary>
        /// Returns the paths of the files written; on an exception it logs and returns an empty
        /// list, even if some files were already written.
        /// </summary>
        public static List<string> CreateRequestFiles(string pathTarget)
        {
            try
            {
                List<string> FileList = new List<string>();
                FileIO.CreateDirecotrySafe(pathTarget);

                MotionOut motionOut = new MotionOut(true);
                List<MotionOutModel> lstMotion = motionOut.GetListMotionForSendToHozlap();
                lstMotion = motionOut.FilterThirdPartGorem_FreeToCostProblem(lstMotion);
                lstMotion = motionOut.UpdateThirdPart_HandDelivery_0(lstMotion);
                FileOut fileOut = new FileOut(true);
                if (lstMotion.Count != 0)
                {
                    List<int> lstSlicedMotionLength = GetRoundBuMotionList(lstMotion);
                    int start = 0;
                    foreach (int length in lstSlicedMotionLength)
                    {
                        Dictionary<int, int> dict = new Dictionary<int, int>();
                        dict = fileOut.GetNextNumerator(DateTime.Now.Year);

                        // Only the first value of the numerator dictionary is used as the serial,
                        // padded to five digits, so 42 becomes 00042 and the file name ends in
                        // _00042.xml.
                        String SerialNo = dict.First().Value.ToString().PadLeft(5, '0');
                        string fileName = Path.Combine(pathTarget, CreateFileName(SerialNo));
                        // start and length select the current chunk: with chunk sizes 4 and 3, the
                        // first file gets motions 0 to 3 and the second gets motions 4 to 6.
                        EnvelopeOpenMotion.StreamWriteMotionsToFile(fileName, SerialNo, lstMotion.Skip(start).Take(length).ToList());
                        if (File.Exists(fileName))
                        {
                            int id = fileOut.InsertNewFileOut(dict, DateTime.Now.Year,
                                fileName, lstMotion.Skip(start).Take(length).ToList().Count(), "OpenMotion");
                            motionOut.UpdateFileID(lstMotion.Skip(start).Take(length).Select(m => m.dbID).ToList(),
                                id);
                            FileList.Add(fileName);
                        }
                        // start advances even when no file was found, so those motions get no file
                        // id and the next chunk still begins at the right position.
                        start += length;
                    }
                }
                motionOut.Dispose();
                fileOut.Dispose();
                return FileList;
            }
            catch (Exception exp)
            {
                NetHozlapCommon.Shared.Logger.Error(exp);
                return new List<string>();
            }
        }

        /// <summary>
        /// Returns the single file path, or an empty string when there was nothing to send or an
        /// exception occurred.
        /// </summary>
        public static string CreateRequestFile(string pathTarget)
        {
            try
            {
                string fileName = string.Empty;
                FileIO.CreateDirecotrySafe(pathTarget);

                MotionOut motionOut = new MotionOut(true);
                List<MotionOutModel> lstMotion = motionOut.GetListMotionForSendToHozlap();
                lstMotion = motionOut.FilterThirdPartGorem_FreeToCostProblem(lstMotion);
                lstMotion = motionOut.UpdateThirdPart_HandDelivery_0(lstMotion);
                FileOut fileOut = new FileOut(true);
                if (lstMotion.Count != 0)
                {
                    Dictionary<int, int> dict = new Dictionary<int, int>();
                    dict = fileOut.GetNextNumerator(DateTime.Now.Year);

                    String SerialNo = dict.First().Value.ToString().PadLeft(5, '0');
                    fileName = Path.Combine(pathTarget, CreateFileName(SerialNo));

                    EnvelopeOpenMotion.StreamWriteMotionsToFile(fileName, SerialNo, lstMotion);


                    if (File.Exists(fileName))
                    {
                        int id = fileOut.InsertNewFileOut(dict, DateTime.Now.Year,
                            fileName, lstMotion.Count(), "OpenMotion");
                        motionOut.UpdateFileID(lstMotion.Select(m => m.dbID).ToList(),
                            id);
                    }
                }
                motionOut.Dispose();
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
            // The name ends in year_serial, a four-character part and a five-character part joined
            // by an underscore.
            return "MASADIT_b_tucna_hotzlap_" + DateTime.Now.Year + "_" + SerialNo + ".xml";
        }

        /// <summary>
        /// Returns chunk sizes in list order. Each body's UTF-16 byte count is divided by 1024
        /// twice and added to a running sum; once the sum exceeds 200, the count so far closes a
        /// chunk and both totals reset, and that count includes the motion that crossed the limit.
        /// With bodies worth 60 each, the sums run 60, 120, 180, 240, which gives a chunk of 4. The
        /// remaining count is always appended, even when it is 0.
        /// </summary>
        private static List<int> GetRoundBuMotionList(List<MotionOutModel> list)
        {
            List<int> newList = new List<int>();

            int iTotMotions = 0;
            double iTotKBytes = (double)0.0;

            foreach (MotionOutModel motion in list)
            {
                iTotMotions++;
                int len = Encoding.Unicode.GetByteCount(motion.Body);
                iTotKBytes += (double)(len) / 1024 / 1024;

                if (iTotKBytes > 200)
                {
                    newList.Add(iTotMotions);

                    iTotMotions = 0;
                    iTotKBytes = (double)0.0;
                }
            }

            newList.Add(iTotMotions);

            return newList;
        }
    }
}
