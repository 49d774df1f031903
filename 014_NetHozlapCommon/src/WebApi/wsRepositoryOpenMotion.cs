/*
 * Submits motions, including third-party motions, and reads motion status, execution proceedings,
 * seizure holders, debt balance, sittings and submission task documents from the News service for
 * the user in CurrentUserId. Every method opens a fresh ServicesEnum.News adaptor, makes one
 * service call with CurrentUserId first and disposes the adaptor. Error handling falls into three
 * groups. The two insert methods log exceptions and return false. The three status methods let
 * exceptions reach the caller. The remaining lookups catch exceptions without logging them and
 * return an empty array or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Model.WebApi;
using SubmissionTaskData = NetHozlapCommon.Model.Events.Entity.SubmissionTaskData;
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
    public class wsRepositoryOpenMotion
    {
        /// <summary>
        /// Read at each call and separate from the same-named fields in the other repository
        /// classes, so it must be set on this class itself.
        /// </summary>
        public static string CurrentUserId = string.Empty;
        /// <summary>
        /// The whole array goes in one InsertNewMotionV2 request, and the single bool the service
        /// returns covers the batch; an exception is logged and turned into false.
        /// </summary>
        public static bool InsertNewMotion(WebApiMotion[] motions)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                bool lResult = lDataAdaptor.NewsService.InsertNewMotionV2(CurrentUserId, motions);
                lDataAdaptor.Dispose();

                return lResult;
            }
            catch(Exception ex)
            {
                Shared.Helper.ErrLog(ex);
                return false;
            }
        }

        /// <summary>
        /// שליחת בקשות לצד ג
        /// </summary>
        public static bool InsertNewThirdPartyMotion(WebApiMotion[] motions, List<String> attach)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                // attach is copied into an array and sent along with the motions; a null attach
                // list throws inside the try block, so it is logged and reported as false, just
                // like a service failure.
                bool lResult = lDataAdaptor.NewsService.InsertNewThirdPartyMotionV2(CurrentUserId, motions, attach.ToArray());
                lDataAdaptor.Dispose();

                return lResult;
            }
            catch (Exception ex)
            {
                Shared.Helper.ErrLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Unlike the lookups further down, this method and the two AllStepDateCreated methods have
        /// no try block, so a null list or a service error reaches the caller.
        /// </summary>
        public static WebApiMotionOutStatusModel[] GetMotionOutStatus(List<Int32> systemIDs)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiMotionOutStatusModel[] lResult = lDataAdaptor.NewsService.GetMotionOutStatus(CurrentUserId, systemIDs.ToArray());
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// מחזיר מערך של סטטוסים
        /// </summary>
        public static WebApiMotionOutStatusModelAllStepDateCreated[] GetListMotionsOutStatusAllStepDateCreated(List<Int32> systemIDs)
        {
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiMotionOutStatusModelAllStepDateCreated[] lResult = lDataAdaptor.NewsService.GetListMotionsOutStatusAllStepDateCreated(CurrentUserId, systemIDs.ToArray());
            lDataAdaptor.Dispose();

            return lResult;
        }

        /// <summary>
        /// מחזיר סטטוס יחיד
        /// </summary>
        public static WebApiMotionOutStatusModelAllStepDateCreated GetMotionOutStatusAllStepDateCreated(Int32 systemID)
        {
            // Single-id form of the list call above: it sends one systemID and returns one status
            // object.
            wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            WebApiMotionOutStatusModelAllStepDateCreated lResult = lDataAdaptor.NewsService.GetMotionOutStatusAllStepDateCreated(CurrentUserId, systemID);
            lDataAdaptor.Dispose();

            return lResult;
        }


        /// <summary>
        /// Returns the service's execution-proceeding entries for the case and proceeding type. Any
        /// exception gives an empty array with nothing logged, so an empty result looks the same as
        /// a case with no matching entries.
        /// </summary>
        public static WebApiExecutionProceedingModel[] CanRealizationMotion(String caseNumber, Int32 executionProceedingTypeId)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiExecutionProceedingModel[] lResult =
                    lDataAdaptor.NewsService.CanRealizationMotion(CurrentUserId,caseNumber, executionProceedingTypeId);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {

                return new WebApiExecutionProceedingModel[0];
            }
        }


        /// <summary>
        /// Takes the same inputs and has the same unlogged empty-array fallback as
        /// CanRealizationMotion, but calls GetAllSourceCaseSequenceNumInToCaseByExpTypeID.
        /// </summary>
        public static WebApiExecutionProceedingModel[] GetAllSourceCaseSequenceNumInToCaseByExpTypeID(String caseNumber, Int32 executionProceedingTypeId)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiExecutionProceedingModel[] lResult =
                    lDataAdaptor.NewsService.GetAllSourceCaseSequenceNumInToCaseByExpTypeID(CurrentUserId, caseNumber, executionProceedingTypeId);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {

                return new WebApiExecutionProceedingModel[0];
            }
        }

        
        
         /// <summary>
         /// Variant of the method above that returns WebApiExecutionProceedingModelWithState
         /// entries for the same case and type arguments; a failure also gives an empty array.
         /// </summary>
         public static WebApiExecutionProceedingModelWithState[] GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(
            String caseNumber, Int32 executionProceedingTypeId)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiExecutionProceedingModelWithState[] lResult =
                    lDataAdaptor.NewsService.GetAllSourceCaseSequenceNumInToCaseByExpTypeIDWithState(CurrentUserId, caseNumber, executionProceedingTypeId);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {

                return new WebApiExecutionProceedingModelWithState[0];
            }
        }



        /// <summary>
        /// Takes no case argument; the request carries only CurrentUserId.
        /// </summary>
        public static WebApiSeizureHoldersForMotion8[] GetSeizureHoldersForMotion8()
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiSeizureHoldersForMotion8[] lResult =
                    lDataAdaptor.NewsService.GetSeizureHoldersForMotion8(CurrentUserId);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {

                return new WebApiSeizureHoldersForMotion8[0];
            }
        }

        /// <summary>
        /// Sends only the case number, with no proceeding type, and returns an empty array if
        /// anything throws.
        /// </summary>
        public static WebApiExecutionProceedingModel[] GetListSourceCaseSequenceNum(string caseNumber)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiExecutionProceedingModel[] lResult =
                    lDataAdaptor.NewsService.GetListSourceCaseSequenceNum(CurrentUserId, caseNumber);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {

                return new WebApiExecutionProceedingModel[0];
            }
        }

        public static float GetDebtFundBalanceByCaseNumber(string caseNumber)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                float lResult =
                    lDataAdaptor.NewsService.GetDebtFundBalanceByCaseNumber(CurrentUserId, caseNumber);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {
                // Returns 0 on failure, which is the same value as a genuine zero balance, so a
                // failed lookup cannot be told apart from the number alone.
                return 0;
            }
        }
        /// <summary>
        /// Fetches sitting records for the case; an exception gives an empty array without logging.
        /// </summary>
        public static WebApiSitting[] GetSittingModel(string caseNumber)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                WebApiSitting[] lResult =
                    lDataAdaptor.NewsService.GetSittingModel(CurrentUserId, caseNumber);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {
                return new WebApiSitting[0];
            }
        }
        /// <summary>
        /// Returns items of the SubmissionTaskData type chosen by the using alias at the top of the
        /// file (the Events.Entity model), or an empty array if anything throws.
        /// </summary>
        public static SubmissionTaskData[] GetSubmissionTaskDocumentsIDs(string caseNumber)
        {
            try
            {
                wsDataAdaptor lDataAdaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
                SubmissionTaskData[] lResult =
                    lDataAdaptor.NewsService.GetSubmissionTaskDocumentsIDs(CurrentUserId, caseNumber);
                lDataAdaptor.Dispose();

                return lResult;

            }
            catch (Exception)
            {
                return new SubmissionTaskData[0];
            }
        }
    }
}
