/*
 * Imports motion response XML files from a folder into the database and moves each handled file
 * into a zipped archive. ReadNewResponseFiles walks the response folder. A file whose name
 * LocalRepository already knows is only archived; any other file is parsed by ReadXmlResponseFile,
 * which deserializes each Result/Message element and hands the list to MotionOut. Only files that
 * were read successfully go to SendToArchive, so a failed file stays in the folder and is tried
 * again on the next run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using NetHozlapCommon.Data;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;

namespace NetHozlapCommon.Task
{
    public class MotionResponseTask
    {

        #region Methods 
        public MotionResponseTask()
        {
        }
        /// <summary>
        /// Both folders must exist; otherwise the exception lands in the catch below, which prints
        /// to the console and waits for a key press, so this method expects an interactive console.
        /// </summary>
        public void ReadNewResponseFiles(string responseFolder, string archiveFolder)
        {
            try
            {

                Console.WriteLine("ReadNewResponseFiles...");

                if (!Directory.Exists(responseFolder))
                {
                    throw new Exception(String.Concat("ERROR:: Folder Missing: ", responseFolder));
                }

                if (!Directory.Exists(archiveFolder))
                {
                    throw new Exception(String.Concat("ERROR:: Folder Missing: ", archiveFolder));
                }


                foreach (string xmlFile in Directory.GetFiles(responseFolder))
                {
                    Console.WriteLine("Reading MotionOutResponse: " + xmlFile);
                    bool breaded = false;
                    // A known file name was registered by an earlier SendToArchive, so the file is
                    // archived again without being applied to the database a second time.
                    if (LocalRepository.ExistMotionResponseFileName(xmlFile))
                    {
                        breaded = true;
                    }
                    else
                    {
                        breaded = ReadXmlResponseFile(xmlFile);
                    }

                    Console.Write("\n");

                    if (breaded)
                        SendToArchive(xmlFile, archiveFolder);

                }


            }
            catch (Exception exp)
            {
                Console.WriteLine("ERROR: PLEASE SEE ERROR LOG!!! [MotionResponseTask.ReadNewResponseFiles]\n" + exp.Message);
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
                Logger.Error(exp);
            }


        }

        /// <summary>
        /// Registers the file name in LocalRepository before zipping, so if zipping then fails, the
        /// next run finds the name and only retries the archiving.
        /// </summary>
        private void SendToArchive(string fileName, string archiveFolder)
        {
            try
            {
                LocalRepository.UpdateMotionResponseFileName(fileName, "");
                // The archive path is archive\yyyy\MM\name.zip from today's date; while that file
                // exists, a counter is appended, so resp.zip, resp_1.zip and resp_2.zip are tried
                // in turn until a free name is found.
                String targetFileName = Path.Combine(archiveFolder, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), Path.GetFileNameWithoutExtension(fileName) + ".zip");

                int i = 0;
                while (File.Exists(targetFileName))
                {
                    i++;
                    targetFileName = Path.Combine(archiveFolder, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), Path.GetFileNameWithoutExtension(fileName) + "_" + i.ToString() + ".zip");
                }

                FileIO.CreateDirecotrySafe(Path.GetDirectoryName(targetFileName));

                if (Directory.Exists(Path.GetDirectoryName(targetFileName)))
                {
                    Zip.ZipOneFile(fileName, targetFileName);

                    // The source file is deleted only once the zip file is present, so a failed
                    // zip leaves the response in place.
                    if (File.Exists(targetFileName))
                        FileIO.DeleteFileSafe(fileName);

                }
                Console.WriteLine("Zipped Response Files To Archive.");
            }
            catch (Exception exp)
            {
                NetHozlapCommon.Shared.Logger.Error(exp);
            }
        }



        /// <summary>
        /// Returns the result of MotionOut.UpdateMotionByResponceQuestions, or false on any
        /// exception, including a missing Header/CreationTimeDate node or a date that
        /// Convert.ToDateTime cannot parse under the current culture.
        /// </summary>
        public bool ReadXmlResponseFile(string xmlResponseFileName)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With the resolver cleared, external entities and DTDs referenced by the file are
                // not fetched.
                xmldoc.XmlResolver = null;
                using (StreamReader reader = new StreamReader(xmlResponseFileName))
                {
                    // The text is trimmed before parsing so that leading whitespace ahead of the
                    // XML declaration does not make LoadXml fail.
                    xmldoc.LoadXml(reader.ReadToEnd().Trim());
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ResponseMotionMessage));
                List<ResponseMotionMessage> lstRespM = new List<ResponseMotionMessage>();

                String respDate = xmldoc.DocumentElement.SelectSingleNode("//Header/CreationTimeDate").FirstChild.Value;

                XmlNodeList individualRespMessages = xmldoc.DocumentElement.SelectNodes("//Result/Message");
                //XML response is serialized to data Obj:
                foreach (XmlNode singleRespMessage in individualRespMessages)
                {
                    lstRespM.Add(xmlSerializer.Deserialize(new XmlNodeReader(singleRespMessage)) as ResponseMotionMessage);
                }
                //XML file response is applied to DB
                MotionOut motionOut = new MotionOut(true);
                bool isResponseUpdated = motionOut.UpdateMotionByResponceQuestions(lstRespM, Convert.ToDateTime(respDate), Path.GetFileNameWithoutExtension(xmlResponseFileName));
                motionOut.Dispose();

                return isResponseUpdated;
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                // The admin notice includes the file name so the failing response can be located.
                ServerServiceApi.NotifyAdmin(exp.Message
                    + "::NetHozlapCommon.Task.MotionResponseTask.xmlResponseFileName = " + xmlResponseFileName);
                return false;
            }
        }
        #endregion
    }
}
