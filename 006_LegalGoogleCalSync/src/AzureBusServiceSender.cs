using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace LegalGoogleCalSync
{
    /// <summary>
    /// Sends the case-list messages to the NetSync queue. The Azure Service Bus cannot be reached here, so each message
    /// is written, in order, as one file to the stand-in queue folder named by the setting AzureBusQueueFolder.
    /// </summary>
    public class AzureBusServiceSender
    {
        private string QueueFolder = ConfigurationManager.AppSettings["AzureBusQueueFolder"];

        public bool SendMessages(List<string> messages)
        {
            try
            {
                Directory.CreateDirectory(QueueFolder);
                string batch = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                for (int i = 0; i < messages.Count; i++)
                {
                    File.WriteAllText(Path.Combine(QueueFolder, string.Format("{0}_{1:D4}.json", batch, i + 1)), messages[i]);
                    Console.WriteLine(string.Format("message {0}/{1} sent", i + 1, messages.Count));
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("error--" + ex.Message);
                return false;
            }
        }
    }
}
