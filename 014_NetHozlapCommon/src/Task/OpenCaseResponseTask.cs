/*
 * Imports case-opening response XML files into the database and archives each file that was
 * applied. ReadNewResponseFiles loops over the response folder. ReadXmlResponseFile checks the
 * file name, parses the Result/Message elements and hands them to OpenCaseOut. SendToArchive then
 * records the name in LocalRepository together with the numerator taken from the name, and zips
 * the file. GetFileOutNumerator runs both before parsing and before archiving, and it throws for
 * names that do not end in the expected pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NetHozlapCommon.Model.OpenMotion;
using System.Xml; 
using System.IO;
using System.Xml.Serialization;
using NetHozlapCommon.Data.MotionTable;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Data.OpenCaseTable;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.Task
{
    public class OpenCaseResponseTask
    {
        public OpenCaseResponseTask() { }

        /// <summary>
        /// Unlike the motion reader, this method parses every file in the folder on each run. Only
        /// a true result sends a file to the archive, so failed files remain for the next run. A
        /// missing folder, or any exception escaping the loop, stops the run and waits for a key
        /// press.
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
                    Console.WriteLine("Reading OpenCaseOutResponse: " + xmlFile);

                    bool bResponceSucess = ReadXmlResponseFile(xmlFile);
                    Console.Write("\n");

                    if (bResponceSucess)
                        SendToArchive(xmlFile, archiveFolder);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("ERROR: PLEASE SEE ERROR LOG!!! [OpenCaseResponseTask.ReadNewResponseFiles]\n" + exp.Message);
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
                Logger.Error(exp);
            }
        }

        private void SendToArchive(string fileName, string archiveFolder)
        {
            try
            {
                // GetFileOutNumerator cannot fail here for files coming from ReadNewResponseFiles,
                // because a true result from ReadXmlResponseFile means the same check already
                // passed.
                LocalRepository.UpdateMotionResponseFileName(fileName, GetFileOutNumerator(fileName));

                // Uses the same dated archive layout and _1, _2 counter as the motion archive.
                string targetFileName = Path.Combine(archiveFolder, DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), Path.GetFileNameWithoutExtension(fileName) + ".zip");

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

                    // The response is removed only after the zip file exists.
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
        /// Strips spaces from the whole path, drops the extension and returns the last ten
        /// characters, which must split on '_' into exactly a four-character part and a
        /// five-character part. For resp_abcd_12345.xml it returns abcd_12345. For x_123_123456 the
        /// tail 123_123456 fails the four-character check. Only lengths are checked, not digits.
        /// </summary>
        private string GetFileOutNumerator(string xmlFileName)
        {
            string fileName = xmlFileName.Replace(" ", string.Empty);
            fileName = Path.GetFileNameWithoutExtension(fileName);

            if (fileName.Length < 10)
                throw new Exception("xmlFileName [" + xmlFileName + "] looks as inccorect format: less then 10 charchaters. check the reason.");

            fileName = fileName.Substring(fileName.Length - 10);

            string[] parts = fileName.Split('_');
            if (parts.Length != 2)
                throw new Exception("xmlFileName [" + xmlFileName + "] looks as inccorect format: numertator does contain only one UnserScore: " + fileName);

            if (parts[0].Length != 4)
                throw new Exception("xmlFileName [" + xmlFileName + "] looks as inccorect format: numertator does contain a correct year with 4 chars: " + fileName);

            if (parts[1].Length != 5)
                throw new Exception("xmlFileName [" + xmlFileName + "] looks as inccorect format: numertator does contain a correct numerator section with 5 chars: " + fileName);

            return fileName;
        }

        public bool ReadXmlResponseFile(string xmlFileName)
        {
            try
            {
                // The name is checked first, so a misnamed file fails before its content is read.
                string FileOutNumerator = GetFileOutNumerator(xmlFileName);
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                using (StreamReader reader = new StreamReader(xmlFileName))
                {
                    xmldoc.LoadXml(reader.ReadToEnd().Trim());
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ResponseOpenCaseMessage));
                List<ResponseOpenCaseMessage> lstRespM = new List<ResponseOpenCaseMessage>();

                String respDate = xmldoc.DocumentElement.SelectSingleNode("//Header/CreationTimeDate").FirstChild.Value;

                XmlNodeList individualRespMessages = xmldoc.DocumentElement.SelectNodes("//Result/Message");
                //XML response is serialized to data Obj:
                if (individualRespMessages.Count > 0)
                {
                    foreach (XmlNode singleRespMessage in individualRespMessages)
                    {
                        lstRespM.Add(xmlSerializer.Deserialize(new XmlNodeReader(singleRespMessage)) as ResponseOpenCaseMessage);
                    }
                    OpenCaseOut openCaseOut = new OpenCaseOut(true);
                    // Unlike the motion reader, the date goes through Helper.nzDateTime, and the
                    // numerator from the file name is passed instead of the bare file name.
                    bool isResponseUpdated = openCaseOut.UpdateMotionByResponceQuestions(lstRespM, Helper.nzDateTime(respDate), FileOutNumerator);
                    openCaseOut.Dispose();
                    return isResponseUpdated;
                }
                else
                {
                    // Either way this branch ends with false; a missing Result or Header/SerialNo
                    // node throws and reaches the catch block instead.
                    String respResult = xmldoc.DocumentElement.SelectSingleNode("//Result").FirstChild.Value;
                    String respHozlapId = xmldoc.DocumentElement.SelectSingleNode("//Header/SerialNo").FirstChild.Value;

                    return false;
                }
            }
            catch (Exception exp)
            {
                // Exceptions whose message contains that method name are forwarded to the admin
                // unchanged; any other failure sends a generic notice naming the file. Both cases
                // are logged and return false.
                if (exp.Message.IndexOf("UpdateOpenCaseByResponceQuestions") != -1)
                {
                    Logger.Error(exp);
                    ServerServiceApi.NotifyAdmin(exp.Message);
                }
                else
                {
                    Logger.Error(exp);
                    ServerServiceApi.NotifyAdmin("'Case Open' Response raised an exception check db " + xmlFileName);
                }

                return false;
            }
        }
    }
}
