/*
 * Sends a request file to a web service as either a new case or a motion, chosen by whether its
 * content contains an `<OpenCase>` tag. The content is used only for that test. The objects
 * actually sent are rebuilt from the same `FileInfo` by fresh `HelperUIMotion` instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using NetHozlapCommon.Data;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.WebApi;

namespace NetHozlapCommon.UImotion
{
    public class RequestNoUI
    {
        /// <summary>
        /// Returns the boolean reported by whichever insert call runs, or false on any exception.
        /// </summary>
        public bool SubmitRequestCaseOrMotions(FileInfo fi)
        {
            try
            {
                HelperUIMotion helper = new HelperUIMotion();

                string content = helper.ExtractContenToFileInfo(fi);

                // Only this cleaned string feeds `IsOpenCase`.
                content = RemoveSpecialChar(content);

                bool isSuccessSendToServiceWeb = false;

                if (IsOpenCase(content))
                {
                   
                    TelveraRepository res = new TelveraRepository();                    
                    WebApiMotion motion = new HelperUIMotion().CreateWebApiMotionOpenCase(fi);

                    //מספר משתמש
                    wsRepositoryOpenCase.CurrentUserId = res.GetLegalUserID(motion.LicenseNumber);

                    var debt = new HelperUIMotion().GetDebtorCreditor(fi);

                    isSuccessSendToServiceWeb = wsRepositoryOpenCase.InsertNewOpenCase(motion, debt);

                    res.Dispose();
                }
                else
                {
                    // The single motion is wrapped in a list so it can be passed as a one-element
                    // array.
                    List<WebApiMotion> lmotion = new List<WebApiMotion>() { new HelperUIMotion().CreateWebApiMotion(fi) };
                    isSuccessSendToServiceWeb = wsRepositoryOpenMotion.InsertNewMotion(lmotion.ToArray());

                    Console.WriteLine("save success={0}", isSuccessSendToServiceWeb);
                }

                return isSuccessSendToServiceWeb;
            }
            catch (Exception)
            {
                // The exception is discarded, so a thrown error and a service rejection look the
                // same to the caller.
                return false;
            }
        }

        private string RemoveSpecialChar(string content)
        {
            // Example: "a\r\nb\tc" becomes "abc".
            return content.Replace("\r", "").Replace("\n", "").Replace("\t", "");

        }

        //חיפוש
        private bool IsOpenCase(string content)
        {
            // Case-sensitive, so "<opencase>" would not match.
            return content.IndexOf("<OpenCase>") > -1;
        }

    }
}
