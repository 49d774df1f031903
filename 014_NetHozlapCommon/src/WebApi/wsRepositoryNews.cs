/*
 * Static wrappers that read news items for the user in CurrentUserId from the News service: unread
 * and dated events, event previews, Masav records and the payment-order page. Each method with a
 * body opens a new ServicesEnum.News adaptor, makes one NewsService call with CurrentUserId first,
 * disposes the adaptor and returns the result untouched. Nothing catches exceptions, so any
 * exception reaches the caller. GetWebServiceSettings works differently: it makes no service call
 * and instead reports static settings as text.
 */
using System;
using System.Collections.Generic;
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
    public class wsRepositoryNews
    {
        /// <summary>
        /// Starts empty and is sent with every service call in this class; it is separate from the
        /// fields of the same name in the other repository classes, so each one has to be set on
        /// its own.
        /// </summary>
        public static string CurrentUserId = string.Empty;

        /// <summary>
        /// Sends one unread-events request and discards the result.
        /// </summary>
        public static void Test()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News)
            {
            };
            lDataAdaptor.NewsService.GetEventsUnread(CurrentUserId);   //טעינת כל האירועים שלא נקראו
            lDataAdaptor.Dispose();
        }

        public static WebApiEvent[] GetEventsUnread()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiEvent[] lResult = lDataAdaptor.NewsService.GetEventsUnread(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        public static WebApiMasav[] GetMasavsUnread()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiMasav[] lResult = lDataAdaptor.NewsService.GetMasavsUnread(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// Same shape as GetMasavsUnread but calls the service's GetMasavsAll; any filtering by
        /// read state is left to the service, since none happens here.
        /// </summary>
        public static WebApiMasav[] GetMasavsAll()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiMasav[] lResult = lDataAdaptor.NewsService.GetMasavsAll(CurrentUserId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// dateArrived is sent exactly as given, time part included; which events match that date
        /// is decided by the service.
        /// </summary>
        public static WebApiEvent[] GetEventsByDate(DateTime dateArrived)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiEvent[] lResult = lDataAdaptor.NewsService.GetEventsByDate(CurrentUserId, dateArrived);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// The whole id array goes out in a single request, so previews for many events take one
        /// round trip; the array is not checked here for null, empty or duplicate ids.
        /// </summary>
        public static WebApiEventPreview[] GetEventPreview(int[] eventId)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiEventPreview[] lResult =lDataAdaptor.NewsService.GetEventPreview(CurrentUserId, eventId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// Looks up one preview by its database id through GetEventPreviewByDBId, rather than by
        /// event id as GetEventPreview does.
        /// </summary>
        public static WebApiEventPreview GetEventPreviewByDBId(int dbId)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiEventPreview lResult = lDataAdaptor.NewsService.GetEventPreviewByDBId(CurrentUserId, dbId);
            lDataAdaptor.Dispose();

            return lResult;
        }
    
        /// <summary>
        /// מחזיר דף הוספת חשבון
        /// </summary>
        public static string GetUpdatePaymentOrderData(string hozlapCaseNum, int paymentOrderId)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = lDataAdaptor.NewsService.GetUpdatePaymentOrderData(CurrentUserId, hozlapCaseNum, paymentOrderId);
            lDataAdaptor.Dispose();

            return lResult;
        }

        public static void GetEntities(int eventId)
        {
        }

        public static void GetEntitiesFromCache(int eventId)
        {
        }

        public static void FillEntitiesCacheAsync(List<int> eventsId)
        {
        }

        /// <summary>
        /// Builds a two-line text from the static wsDataAdaptor.WebServiceUrl and
        /// Shared.Helper.AppPath(), for example "WebServiceUrl: &lt;url&gt;\nAppPath:
        /// &lt;path&gt;", with a newline between the two parts.
        /// </summary>
        public static string GetWebServiceSettings()
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            string lResult = "WebServiceUrl: " + wsDataAdaptor.WebServiceUrl + "\n" + "AppPath: " + Shared.Helper.AppPath();
            lDataAdaptor.Dispose();

            return lResult;
        }

    }
}
