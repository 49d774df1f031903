/*
 * Static wrappers that read and update case data through the News service of wsDataAdaptor for the
 * user held in CurrentUserId. Each method builds a new adaptor for ServicesEnum.News, passes its
 * arguments to the matching NewsService call with CurrentUserId added first, disposes the adaptor
 * and returns the service result unchanged. The only state shared between calls is the static
 * CurrentUserId, which is read at the moment of each call, so it has to hold the intended user
 * before any method runs. No method here catches exceptions, so failures from the adaptor or the
 * service reach the caller.
 */
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Data.ItemsTable;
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
    public class wsRepositoryCases
    {
        /// <summary>
        /// Starts empty and is sent as the first argument of each service call in this class; the
        /// other repository classes have their own fields with the same name, so setting this one
        /// does not change theirs.
        /// </summary>
        public static string CurrentUserId = string.Empty;

        /// <summary>
        /// Makes one unread-events request and throws away the returned events; nothing is returned
        /// to the caller.
        /// </summary>
        public static void Test()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News)
            {
            };
            lDataAdaptor.NewsService.GetEventsUnread(CurrentUserId);   //טעינת כל האירועים שלא נקראו
            lDataAdaptor.Dispose();
        }

        /// <summary>
        /// IsCreditor is passed straight through to GetCaseParty; no filtering or reordering is
        /// done on the returned array.
        /// </summary>
        public static ItemCaseParty[] GetCaseParties(string numCase, bool IsCreditor)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            ItemCaseParty[] lResult = lDataAdaptor.NewsService.GetCaseParty(CurrentUserId, numCase, IsCreditor);
            lDataAdaptor.Dispose();

            return lResult;
        }

        public static bool ExistNewCases()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            bool lResult = lDataAdaptor.NewsService.ExistNewCases(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        public static ItemCase[] GetNewCases()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            ItemCase[] lResult = lDataAdaptor.NewsService.GetNewCases(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        public static ItemCase[] GetNewUnitedCases()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            ItemCase[] lResult = lDataAdaptor.NewsService.GetNewUnitedCases(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// The list is copied into an array because the service takes an array; a null list throws
        /// a NullReferenceException at the ToArray call, before the service is contacted, and
        /// nothing catches it here.
        /// </summary>
        public static bool UpdateIsNewStatus(List<WebApiCaseIdLookupItem> caseLookup)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            bool lResult = lDataAdaptor.NewsService.UpdateIsNewStatus(CurrentUserId, caseLookup.ToArray());
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// tabID, ParamEx and caseNumber are sent unchanged, and the string the service returns is
        /// passed back without any parsing.
        /// </summary>
        public static string GetCaseDetails(int tabID, string ParamEx, string caseNumber)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = lDataAdaptor.NewsService.GetCaseDetails(CurrentUserId, tabID, ParamEx, caseNumber);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// שליפת דף ההליך
        /// </summary>
        public static string GetExecutionProceedingPage(string hozlapCaseNum, string ProcessID, string sourceCaseSequenceNum)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = lDataAdaptor.NewsService.GetExecutionProceedingPage(CurrentUserId, hozlapCaseNum, ProcessID, sourceCaseSequenceNum);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// Despite this method's name, the request goes to the service's GetReplyInformationPage,
        /// keyed by case number and event row id.
        /// </summary>
        public static string GetCaseDetailPreviewInformationRow(string hozlapCaseNum, int eventRowId)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = lDataAdaptor.NewsService.GetReplyInformationPage(CurrentUserId, hozlapCaseNum, eventRowId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// Calls the same GetUpdatePaymentOrderData operation as
        /// wsRepositoryNews.GetUpdatePaymentOrderData, so both send an identical request for the
        /// same user, case number and payment order id.
        /// </summary>
        public static string GetCaseDetailPreviewAccountRow(string hozlapCaseNum, int paymentOrderId)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = lDataAdaptor.NewsService.GetUpdatePaymentOrderData(CurrentUserId, hozlapCaseNum, paymentOrderId);
            lDataAdaptor.Dispose();

            return lResult;
        }
    }
}
