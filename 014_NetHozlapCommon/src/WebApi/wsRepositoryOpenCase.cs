/*
 * Sends open-case requests and reads their outgoing status through the News service for the user
 * in CurrentUserId. Both methods wrap the adaptor work in a try block, log any exception with
 * Shared.Helper.ErrLog and return a neutral value, so the exception does not reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NetHozlapCommon.Service;
using NetHozlapCommon.Model;
using NetHozlapCommon.Shared.CaseDetailPreview;
using NetHozlapCommon.Model.EntityWebApi;
using System.Windows.Forms;
using NetHozlapCommon.Shared.Model;

namespace NetHozlapCommon.WebApi
{
    public class wsRepositoryOpenCase
    {
        /// <summary>
        /// Separate from the same-named fields in the other repository classes; it must hold the
        /// user before either call.
        /// </summary>
        public static string CurrentUserId = string.Empty;

        /// <summary>
        /// שליחת בקשה לפתיחת תיק
        /// </summary>
        public static bool InsertNewOpenCase(WebApiMotion openCaseRequestModel,string description)
        {
            // A false result can mean the service returned false or that the call threw and was
            // logged; the caller cannot tell which from the bool alone.
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                bool lResult = lDataAdaptor.NewsService.InsertNewOpenCase(CurrentUserId,  openCaseRequestModel, description);
                lDataAdaptor.Dispose();

                return lResult;
            }
            catch (Exception ex)
            {
                Shared.Helper.ErrLog(ex);
                return false;
            }
        }

        public static WebApiOpenCaseOutStatusModel[] GetOpenCaseOutStatus(List<string> sourceCaseNumbers)
        {
            // A null list also throws inside this try block, so it is logged like a service error
            // and produces the same empty array as a failed call.
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiOpenCaseOutStatusModel[] lResult = lDataAdaptor.NewsService.GetOpenCaseOutStatus(CurrentUserId, sourceCaseNumbers.ToArray());
                lDataAdaptor.Dispose();

                return lResult;
            }
            catch (Exception ex)
            {
                Shared.Helper.ErrLog(ex);
                return new WebApiOpenCaseOutStatusModel[0];
            }
        }
      
    }
}
