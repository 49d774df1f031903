using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;

namespace LegalGoogleCalSync
{
    /// <summary>
    /// The sync rules, as for LegalTimerSync:
    /// on a daily sync, legalsender files will only be fetched if LegalSender is enabled for the current user
    /// onlyNewFiles fetches only the new items
    /// Each file sent through LegalSender is added to the case documents in Legal.
    /// </summary>
    public class LegalSenderSync
    {
        private string WebApiDomain = ConfigurationManager.AppSettings["WebApiDomain"];

        private TelveraJumpr tj = new TelveraJumpr();
        public void SyncLegalTask(bool isDailySync = true, bool onlyNewFiles = true)
        {
            if (isDailySync)
            {
                if (!tj.IsLegalSenderEnabledForCurrentUser())
                    return;
            }
            else if (onlyNewFiles && !tj.IsLegalSenderSyncTimeReady())
                return;

            string userGuid = tj.GetUserGuid(),
                   userName = tj.GetUserCurrent();

            SenderRetrieve retrieval = GetFiles(userGuid, onlyNewFiles);

            if (retrieval != null && retrieval.Files != null)
            {
                foreach (var file in retrieval.Files)
                {
                    tj.AddLegalSenderItem(userName, file.ID, file.CaseNum, file.FileName, file.Description, file.DateCreated);
                }
            }
        }

        private SenderRetrieve GetFiles(string userGuid, bool onlyNewFiles)
        {
            string reqUrl = string.Format("{0}api/legalsender/ListFilesByUsers?userGuid={1}&isNew={2}&legalcode={3}",
                WebApiDomain, userGuid, onlyNewFiles ? "true" : "false", "YOUR_LEGAL_CODE");
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(reqUrl);
                httpWebRequest.Method = "GET";
                httpWebRequest.Accept = "application/json, text/javascript, */*";
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                {
                    string jsonMessage = streamReader.ReadToEnd();
                    //some error returned from server - ignoring
                    if (jsonMessage.Length > 4 && jsonMessage.Substring(0, 5).ToLower() == "error")
                        return null;
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<SenderRetrieve>(jsonMessage);
                }
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// A file sent through LegalSender: its cloud id, the case it belongs to, its name and description.
    /// </summary>
    public class SenderFileItem
    {
        public int ID { get; set; }
        public string CaseNum { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public DateTime DateCreated { get; set; }
    }

    /// <summary>
    /// The reply of api/legalsender/ListFilesByUsers.
    /// </summary>
    public class SenderRetrieve
    {
        public List<SenderFileItem> Files { get; set; }
    }
}
