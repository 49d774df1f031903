/*
 * Gives COM clients access to unread or dated news events, Masav items, case lists and previews,
 * the status of outgoing motions and opened cases, zip-code checks and document signing, all
 * through one class. Most service-backed methods set CurrentUserId on a repository, make one call,
 * and return either a plain value or rows flattened into a string, with !$! ending each row and
 * !@! between columns. The Fill methods store their results in private arrays that the matching
 * Get methods serialize later. FillNews or FillNewsByDate must therefore run before GetCaseItems
 * or GetEventItemsByCaseNumber, and FillMasavItems must run before GetMasavItems. UI methods
 * either open a form in this process or start NetHozlapWinLauncher.exe with a one-letter mode and
 * two arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NetHozlapCommon;
using NetHozlapCommon.Shared;
using NetHozlapCommon.WebApi;
using NetHozlapCommon.NetHozlapWebService;
using NetHozlapCommon.Data;
using NetHozlapCommon.Model;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Task;

using NetHozlapTelveraCom;



namespace NetHozlapTelveraCom
{
   /// <summary>
   /// The GUIDs in these attributes must match the ClassId, InterfaceId and EventsId constants
   /// below. ClassInterfaceType.None means clients reach the members only through _Bridge, and
   /// ComSourceInterfaces makes __Bridge the outgoing event interface.
   /// </summary>
   [Guid("414C7257-52AF-48B8-9D33-0A051EC9802C")]
   [Microsoft.VisualBasic.ComClass("414C7257-52AF-48B8-9D33-0A051EC9802C", "B2248926-9E1C-4B40-9FE1-36F1B59A233B", "C4576C2C-CD2E-4B15-B3A9-E441FD862561")]
   [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(Bridge.__Bridge))]
   public class Bridge : Bridge._Bridge
   {
      #region Event Dispatcher
      /// <summary>
      /// The delegate has no parameters, so subscribers learn only that a fill finished and must
      /// call the Get methods to read the data.
      /// </summary>
      public delegate void AfterFillNewsEventHandler();
      /// <summary>
      /// COM binds this event to __Bridge.AfterFillNews by name, so renaming either one breaks
      /// event delivery to COM clients. It is raised only after both EventItems and CaseItems have
      /// been replaced without an exception.
      /// </summary>
      public event AfterFillNewsEventHandler AfterFillNews;
      #endregion

      #region "Clsid, Intrefaceid, and Events ID's as Constants"

      /// <summary>
      /// These are the same values used in the Guid and ComClass attributes, so all of them must
      /// change together.
      /// </summary>
      public const string ClassId = "414C7257-52AF-48B8-9D33-0A051EC9802C";
      public const string InterfaceId = "B2248926-9E1C-4B40-9FE1-36F1B59A233B";
      public const string EventsId = "C4576C2C-CD2E-4B15-B3A9-E441FD862561";
      #endregion

      /// <summary>
      /// CaseItems holds one entry per event, projected to case number and description and passed
      /// through Distinct, and it is rebuilt on every successful FillNews or FillNewsByDate.
      /// </summary>
      private CaseListViewItem[] CaseItems;
      /// <summary>
      /// EventItems holds the last event set fetched by a Fill method. GetEventItemsByCaseNumber
      /// filters it, so a failed fill leaves the previous set in place.
      /// </summary>
      private WebApiEvent[] EventItems;
      private WebApiEntity[] Entitytems;
      /// <summary>
      /// MasavItems is written only by FillMasavItems and read only by GetMasavItems. It stays null
      /// until the first successful fill.
      /// </summary>
      private WebApiMasav[] MasavItems;

      /// <summary>
      /// Each serialized row ends with NEW_LINE, including the last row, and NEW_COLM goes between
      /// fields. The caller must split rows first and then columns. A field value that contains
      /// either marker would corrupt the split.
      /// </summary>
      private const string NEW_LINE = "!$!";
      private const string NEW_COLM = "!@!";

      /// <summary>
      /// COM activation needs a public parameterless constructor, and no state is set up here. The
      /// arrays stay null until a Fill method runs.
      /// </summary>
      public Bridge()
      {
      }

      /// <summary>
      /// This always returns true, so a COM client can confirm that the object was created and its
      /// interface is callable.
      /// </summary>
      public bool Test()
      {
         return true;
      }

      public string GetWebServiceSettings()
      {
         return wsRepositoryNews.GetWebServiceSettings();
      }

      /// <summary>
      /// Exceptions are logged and traced but not rethrown. On failure the client gets no event,
      /// and the arrays may still hold data from an earlier call.
      /// </summary>
      public void FillNews(string userId)
      {
         try
         {
            wsRepositoryNews.CurrentUserId = userId;
            EventItems = wsRepositoryNews.GetEventsUnread();
            // Each unread event becomes a case row. Distinct only collapses entries that
            // CaseListViewItem itself treats as equal.
            CaseItems = EventItems.Select(m => new CaseListViewItem { CaseNumber = m.CaseNumber, CaseDescription = m.CaseDescription }).Distinct().ToArray();
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a null invocation.
            AfterFillNewsEventHandler handler = AfterFillNews;            
            if (handler != null)
               handler();
         }
         catch (Exception ex)
         {
            Helper.ErrLog(ex);
            Helper.TraceWebService("FillNews", userId, "EMPTY");
         }
      }

      /// <summary>
      /// This works like FillNews but fetches the events for one arrival date. The date appears in
      /// the trace as yyyy-MM-dd, so 5 March 2024 becomes 2024-03-05.
      /// </summary>
      public void FillNewsByDate(string userId, DateTime dateArrivedToRetrieve)
      {
         try
         {
            wsRepositoryNews.CurrentUserId = userId;
            EventItems = wsRepositoryNews.GetEventsByDate(dateArrivedToRetrieve);
            CaseItems = EventItems.Select(m => new CaseListViewItem { CaseNumber = m.CaseNumber, CaseDescription = m.CaseDescription}).Distinct().ToArray();
            AfterFillNewsEventHandler handler = AfterFillNews;
            if (handler != null)
               handler();
         }
         catch (Exception ex)
         {
            Helper.ErrLog(ex);
            Helper.TraceWebService("GetEventsByDate", userId, dateArrivedToRetrieve.ToString("yyyy-MM-dd"));
         }
      }

      /// <summary>
      /// When fetchNewOnly is true, only unread Masav items are fetched; otherwise all of them are.
      /// No event is raised, so the caller should call GetMasavItems once this returns.
      /// </summary>
      public void FillMasavItems(string userId, bool fetchNewOnly)
      {
         try
         {
            wsRepositoryNews.CurrentUserId = userId;
            if (fetchNewOnly)
            {
               MasavItems = wsRepositoryNews.GetMasavsUnread();
            }
            else
            {
               MasavItems = wsRepositoryNews.GetMasavsAll();
            }
         }
         catch (Exception ex)
         {
            Helper.ErrLog(ex);
            // The trace names the repository call that was actually attempted, which lets the log
            // tell the unread fetch apart from the full fetch.
            if (fetchNewOnly)
            {
               Helper.TraceWebService("GetMasavsUnread", userId, "EMPTY");
            }
            else
            {
               Helper.TraceWebService("GetMasavsAll", userId, "EMPTY");
            }
         }
      }

      /// <summary>
      /// Both null and empty arrays return an empty string, so a client cannot tell "never filled"
      /// from "no items". Each item gives nine columns, with DateCreated formatted as dd/MM/yyyy.
      /// </summary>
      public string GetMasavItems()
      {
         string result;
         var sb = new StringBuilder();
         if (Information.IsNothing(MasavItems))
         {
            result = "";
            return result;
         }
         if (MasavItems.Count() == 0)
         {
            result = "";
            return result;
         }
         foreach (WebApiMasav eveItem in MasavItems)
         {
            // For example, two items give "id1!@!...!@!account1!$!id2!@!...!@!account2!$!". Values
            // go through StringBuilder.Append, so a null field adds nothing but keeps its column
            // position.
            sb.Append(eveItem.dbID);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.BankClearingPaymentId);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.CaseDisplayIdentifier);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.ReceiptSum);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.OrdinalNumber);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.DateCreated.ToString("dd/MM/yyyy"));
            sb.Append(NEW_COLM);
            sb.Append(eveItem.BankNum);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.BankBranch);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.BankAccount);
            sb.Append(NEW_LINE);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Each row holds two columns, CaseNumber and CaseDescription, and is read from the array
      /// built by the last successful fill.
      /// </summary>
      public string GetCaseItems()
      {
         string result;
         var sb = new StringBuilder();
         if (Information.IsNothing(CaseItems))
         {
            result = "";
            return result;
         }
         if (CaseItems.Count() == 0)
         {
            result = "";
            return result;
         }
         foreach (CaseListViewItem eveItem in CaseItems)
         {
            sb.Append(eveItem.CaseNumber);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.CaseDescription);            
            sb.Append(NEW_LINE);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Only a null EventItems is checked here. An unknown case number simply leaves the loop with
      /// nothing to append and returns an empty string.
      /// </summary>
      public string GetEventItemsByCaseNumber(string caseNumber)
      {
         var sb = new StringBuilder();
         if (Information.IsNothing(EventItems))
         {
            return "";
         }
         // CompareString with textCompare false is a case-sensitive binary comparison, and VB
         // treats Nothing as an empty string. So "A12" does not match "a12", and a null CaseNumber
         // matches an empty caseNumber.
         var eventList = EventItems.Where(m => Operators.CompareString(m.CaseNumber, caseNumber, false) == 0).ToArray();
         for (int i = 0; i < eventList.Length; i++)
         {
            var eveItem = eventList[i];
            sb.Append(eveItem.RowID);
            sb.Append(NEW_COLM);
            // EventDate is appended through its default ToString, so its text follows the current
            // culture, unlike the fixed dd/MM/yyyy format used elsewhere.
            sb.Append(eveItem.EventDate);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.Description);
            sb.Append(NEW_COLM);
            sb.Append(eveItem.EventType);
            sb.Append(NEW_LINE);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Nothing here catches exceptions, so a failing service call reaches the COM caller as an
      /// error. Each row carries the event id, the HTML preview and the document as Base64 text.
      /// </summary>
      public string GetEventPreview(string userId, int[] eventId)
      {
         wsRepositoryNews.CurrentUserId = userId;
         var response = wsRepositoryNews.GetEventPreview(eventId);
         var sb = new StringBuilder();
         foreach (WebApiEventPreview item in response)
         {
            sb.Append(item.EventId);
            sb.Append(NEW_COLM);
            sb.Append(item.Html);
            sb.Append(NEW_COLM);
            sb.Append(item.DocumentBase64);
            sb.Append(NEW_LINE);
         }         
         return sb.ToString();
      }

      /// <summary>
      /// The loop only adds one "&lt;/br&gt;" per entry to a local builder that is never returned.
      /// The caller always receives "OK" unless GetEntityZipList throws.
      /// </summary>
      public object GetEntitiesByEventID(int eventId)
      {
         var entityItems = LocalRepository.GetEntityZipList(eventId);
         var sb = new StringBuilder();
         foreach (var item in entityItems)
         {
            sb.Append("</br>");
         }
         return "OK";
      }

      /// <summary>
      /// Exceptions from the service are not caught here, so they reach the COM client.
      /// </summary>
      public bool ExistNewCases(string userId)
      {
         wsRepositoryCases.CurrentUserId = userId;
         return wsRepositoryCases.ExistNewCases();         
      }

      /// <summary>
      /// The new cases are turned into the client's table text by TelveraRepository. Any exception
      /// is logged and an empty string is returned, which looks the same as a result with no rows.
      /// </summary>
      public string GetNewCases(string userId)
      {
         try
         {
            wsRepositoryCases.CurrentUserId = userId;
            var newCases = wsRepositoryCases.GetNewCases();
            var repo = new TelveraRepository();
            var response = repo.ConvertArrayToTelveraTable(newCases);
            return response;
         }
         catch (Exception ex)
         {
            Helper.ErrLog(ex);
            return string.Empty;               
         }
      }

      public bool UpdateIsNewStatus(string userId, string tableOfCases)
      {
         var caseIdList = new List<WebApiCaseIdLookupItem>();
         // Each row must carry DbId in column 0 and TelveraCaseId in column 1. ToInteger throws on
         // non-numeric text, and in that case nothing is sent to the service.
         var strRows = TelveraRepository.ConvertTelveraTableToList(tableOfCases);
         foreach (var row in strRows)
         {
            var strColumns = TelveraRepository.ConvertTelveraTableColumnToList(row);
            var item = new WebApiCaseIdLookupItem();
            item.DbId = Conversions.ToInteger(strColumns[0]);
            item.TelveraCaseId = Conversions.ToInteger(strColumns[1]);
            caseIdList.Add(item);
         }

         // The user id is set only after every row has been parsed, so a parse error stops the
         // method before any service state changes.
         wsRepositoryCases.CurrentUserId = userId;
         return wsRepositoryCases.UpdateIsNewStatus(caseIdList);
      }

      /// <summary>
      /// The case details are requested with an empty second argument, and the HTML comes back
      /// exactly as the service returns it.
      /// </summary>
      public string GetCaseDetailPreview(string userId, string caseHozlapNumber, int tabId)
      {
         wsRepositoryCases.CurrentUserId = userId;
         var html = wsRepositoryCases.GetCaseDetails(tabId, string.Empty, caseHozlapNumber);
         return html;         
      }

      public string GetCaseDetailPreviewExecProc(string userId, string caseHozlapNumber, string ProcessID, string sourceCaseSequenceNum)
      {
         wsRepositoryCases.CurrentUserId = userId;
         var html = wsRepositoryCases.GetExecutionProceedingPage(caseHozlapNumber, ProcessID, sourceCaseSequenceNum);
         return html;
      }

      public string GetCaseDetailPreviewAccountRow(string userId, string caseHozlapNumber, int paymentOrderId)
      {
         wsRepositoryCases.CurrentUserId = userId;
         var html = wsRepositoryCases.GetCaseDetailPreviewAccountRow(caseHozlapNumber, paymentOrderId);
         return html;
      }

      public string GetCaseDetailPreviewInformationRow(string userId, string caseHozlapNumber, int eventRowId)
      {
         wsRepositoryCases.CurrentUserId = userId;
         var html = wsRepositoryCases.GetCaseDetailPreviewInformationRow(caseHozlapNumber, eventRowId);
         return html;
      }

      /// <summary>
      /// No CurrentUserId is set here, because the user id is passed straight to the pairing call.
      /// </summary>
      public bool SetPair(string userId, string licenseId, string stationId)
      {
         return wsRepositoryUsers.SetPairing(userId, licenseId, stationId);         
      }

      public bool SetPairTester(string userId, string licenseId, string stationId)
      {
         return wsRepositoryUsers.SetPairingTester(userId, licenseId, stationId);
      }

      /// <summary>
      /// ShowDialog blocks the COM caller until the form closes. A failure is shown in a message
      /// box and also logged.
      /// </summary>
      public void OpenMotionUI(int motionId, int telveraCaseID)
      {
         try
         {
            var frm = new NetHozlapCommon.UImotion.UIOpenMotion.LayoutMotion(motionId, telveraCaseID, "", 0f);
            frm.ShowDialog();
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      public void OpenMotionUIWin(int motionId, int telveraCaseID)
      {
         try
         {
            // This starts the launcher in mode M. For example, motionId 5 and telveraCaseID 12
            // give the arguments "M 5 12". Process.Start returns without waiting, so the caller
            // does not see errors that happen inside the launcher.
            Process.Start(System.IO.Path.Combine(Helper.AppPath(), "NetHozlapWinLauncher.exe"), string.Format("{0} {1} {2}", "M", motionId, telveraCaseID));
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);                        
         }
      }

      public void OpenMotionUIPdfBasic(int motionId, int telveraCaseID)
      {
         try
         {
            // The PDF is built in this process for the given motion and case. Any failure is shown
            // in a message box and logged.
            new NetHozlapCommon.PDFMotionView.BaseMotionPDFView_V2().CreateMotionPdfForEdit(motionId, telveraCaseID);
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      public void OpenMotionUIPdfBasicWin(int motionId, int telveraCaseID)
      {
         try
         {
            // This works like OpenMotionUIWin but uses mode P. For example, motionId 5 and
            // telveraCaseID 12 give "P 5 12".
            Process.Start(System.IO.Path.Combine(Helper.AppPath(), "NetHozlapWinLauncher.exe"), string.Format("{0} {1} {2}", "P", motionId , telveraCaseID));
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      /// <summary>
      /// motionIdListText is a comma-separated list. For example, "3,7" becomes two ids converted
      /// by Helper.nzInt. Every exception, including a null input, is logged and turned into an
      /// empty string.
      /// </summary>
      public string GetMotionOutResponseItems(string userId, string motionIdListText)
      {
         string result;
         try
         {
            var motionIdsStringArray = motionIdListText.Split(',');
            var motionIdList = new List<int>();
            foreach (var mId in motionIdsStringArray)
            {
               motionIdList.Add(Helper.nzInt(mId));
            }

            wsRepositoryOpenMotion.CurrentUserId = userId;
            var response = wsRepositoryOpenMotion.GetMotionOutStatus(motionIdList);            

            if (Information.IsNothing(response))
            {
               result = string.Empty;
               return result;
            }
            var myResponseArray = new List<WebApiMotionOutStatusModel>(response);
            var sb = new StringBuilder();
            if (Information.IsNothing(myResponseArray))
            {
               result = "";
               return result;
            }
            // An empty response and a null response both return an empty string. Otherwise each
            // row carries five columns, with DateChanged formatted as dd/MM/yyyy.
            if (myResponseArray.Count == 0)
            {
               result = "";
               return result;
            }
            foreach (var eveItem in myResponseArray)
            {
               sb.Append(eveItem.ResponseFlagType);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.ErrorDescription);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.DateChanged.ToString("dd/MM/yyyy"));
               sb.Append(NEW_COLM);
               sb.Append(eveItem.SystemID);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.ProcessNumber);
               sb.Append(NEW_LINE);
            }
            result = sb.ToString();
         }
         catch(Exception ex)
         {
            Logger.Error(ex);
            result = "";
         }
         return result;
      }

      public void OpenCaseUIWin(int hozlapCaseTypeID, int telveraCaseID)
      {
         try
         {
            // The launcher's C mode receives the case type id and then the Telvera case id, so 4
            // and 12 give "C 4 12".
            Process.Start(System.IO.Path.Combine(Helper.AppPath(), "NetHozlapWinLauncher.exe"), string.Format("{0} {1} {2}", "C", hozlapCaseTypeID, telveraCaseID));
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      /// <summary>
      /// An empty return means the zip code is accepted. This happens either because it falls
      /// inside the city's range or because the service returned no range for cityCodeId.
      /// </summary>
      public string ValidateZipcode(string userId, string zipCode, string cityName, int cityCodeId)
      {
         wsRepositorySysTable.CurrentUserId = userId;
         string result;
         var zipTable = wsRepositorySysTable.GetCityZipCode(cityCodeId);
         if (Information.IsNothing(zipTable) == false)
         {
            if (Information.IsNumeric(zipCode) && (Conversions.ToDouble(zipCode) >= zipTable.ZipCodeRangeMin & Conversions.ToDouble(zipCode) <= zipTable.ZipCodeRangeMax))
            {
               // all ok
               result = string.Empty;
            }
            else
            {
               // zip illigal
               result = "המיקוד " + zipCode + " אינו תואם ליישוב " + cityName + ". טווח המיקוד האפשרי ליישוב הוא: " + Conversions.ToString(zipTable.ZipCodeRangeMin) + "-" + Conversions.ToString(zipTable.ZipCodeRangeMax);
            }
         }
         else
         {
            // all ok
            result = string.Empty;
         }

         return result;
      }

      /// <summary>
      /// Ids are only split on commas, with no trimming or conversion. "10, 11" becomes "10" and "
      /// 11". Any exception is logged and an empty string is returned.
      /// </summary>
      public string GetOpenCaseResponseItems(string userId, string telveraCaseIdListText)
      {
         string result;
         try
         {
            var telveraCaseIdStringArray = telveraCaseIdListText.Split(',');
            var telveraCaseIdList = new List<string>();
            foreach (var mId in telveraCaseIdStringArray)
            {
               telveraCaseIdList.Add(mId);
            }

            wsRepositoryOpenCase.CurrentUserId = userId;
            var response = wsRepositoryOpenCase.GetOpenCaseOutStatus(telveraCaseIdList);

            if (Information.IsNothing(response))
            {
               result = string.Empty;
               return result;
            }
            var myResponseArray = new List<WebApiOpenCaseOutStatusModel>(response);
            var sb = new StringBuilder();
            if (Information.IsNothing(myResponseArray))
            {
               result = "";
               return result;
            }
            if (myResponseArray.Count == 0)
            {
               result = "";
               return result;
            }
            // Each row lists the response flag, the error text, DateChanged as dd/MM/yyyy, the
            // source case number and the case number.
            foreach (var eveItem in myResponseArray)
            {
               sb.Append(eveItem.ResponseFlagType);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.ErrorDescription);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.DateChanged.ToString("dd/MM/yyyy"));
               sb.Append(NEW_COLM);
               sb.Append(eveItem.SourceCaseNumber);
               sb.Append(NEW_COLM);
               sb.Append(eveItem.CaseNumber);
               sb.Append(NEW_LINE);
            }
            result = sb.ToString();
         }
         catch (Exception ex)
         {
            Logger.Error(ex);
            result = "";
         }
         return result;
      }

      public void SignDocumentForNetCourt(string fileName)
      {
         try
         {
            // Spaces become ">" so the path stays one command-line argument for the launcher. For
            // example, "a b.pdf" is sent as "a>b.pdf", and the launcher must turn it back before
            // use.
            fileName = fileName.Replace(" ", ">");
            Process.Start(System.IO.Path.Combine(Helper.AppPath(), "NetHozlapWinLauncher.exe"), string.Format("{0} {1} {2}", "T", "SignNetCourt", fileName));
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      /// <summary>
      /// This signs the document in this process rather than through the launcher. Errors are shown
      /// in a message box and logged.
      /// </summary>
      [STAThread]
      public void SignDocumentForNetCourtSTA(string fileName)
      {
         try
         {
            DocSignTask.SignForNetCourt(fileName);            
         }
         catch (Exception ex)
         {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
            Logger.Error(ex);
         }
      }

      /// <summary>
      /// The DispIds fix each late-bound member's dispatch id for COM clients. Changing or reusing
      /// a number breaks clients that bound to the old ids.
      /// </summary>
      [Guid("B2248926-9E1C-4B40-9FE1-36F1B59A233B")]
      [ComVisible(true)]
      public interface _Bridge
      {
         [DispId(1)]
         bool Test();
         [DispId(2)]
         string GetWebServiceSettings();
         [DispId(3)]
         void FillNews(string userId);
         [DispId(4)]
         void FillNewsByDate(string userId, DateTime dateArrivedToRetrieve);
         [DispId(5)]
         void FillMasavItems(string userId, bool fetchNewOnly);
         [DispId(6)]
         string GetMasavItems();
         [DispId(7)]
         string GetCaseItems();
         [DispId(8)]
         string GetEventItemsByCaseNumber(string caseNumber);
         [DispId(9)]
         string GetEventPreview(string userId, int[] eventId);
         [DispId(10)]
         object GetEntitiesByEventID(int eventId);
         [DispId(11)]
         bool ExistNewCases(string userId);
         [DispId(12)]
         string GetNewCases(string userId);
         [DispId(13)]
         bool UpdateIsNewStatus(string userId, string tableOfCases);
         [DispId(14)]
         string GetCaseDetailPreview(string userId, string caseHozlapNumber, int tabId);
         [DispId(15)]
         string GetCaseDetailPreviewExecProc(string userId, string caseHozlapNumber, string ProcessID, string sourceCaseSequenceNum);
         [DispId(16)]
         string GetCaseDetailPreviewAccountRow(string userId, string caseHozlapNumber, int paymentOrderId);
         [DispId(17)]
         string GetCaseDetailPreviewInformationRow(string userId, string caseHozlapNumber, int eventRowId);
         [DispId(18)]
         bool SetPair(string userId, string licenseId, string stationId);
         [DispId(19)]
         bool SetPairTester(string userId, string licenseId, string stationId);
         [DispId(20)]
         void OpenMotionUI(int motionId, int telveraCaseID);
         [DispId(21)]
         void OpenMotionUIWin(int motionId, int telveraCaseID);
         [DispId(22)]
         void OpenMotionUIPdfBasic(int motionId, int telveraCaseID);
         [DispId(23)]
         void OpenMotionUIPdfBasicWin(int motionId, int telveraCaseID);
         [DispId(24)]
         string GetMotionOutResponseItems(string userId, string motionIdListText);
         [DispId(25)]
         void OpenCaseUIWin(int hozlapCaseTypeID, int telveraCaseID);
         [DispId(26)]
         string ValidateZipcode(string userId, string zipCode, string cityName, int cityCodeId);
         [DispId(27)]
         string GetOpenCaseResponseItems(string userId, string telveraCaseIdListText);
         [DispId(28)]
         void SignDocumentForNetCourt(string fileName);
         [DispId(29)]
         [STAThread]
         void SignDocumentForNetCourtSTA(string fileName);
      }

      /// <summary>
      /// This is the outgoing dispatch interface for events. Its single member must keep DispId 1
      /// and the same name as the AfterFillNews event.
      /// </summary>
      [Guid("C4576C2C-CD2E-4B15-B3A9-E441FD862561")]
      [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
      [ComVisible(true)]
      public interface __Bridge
      {
         [DispId(1)]
         void AfterFillNews();
      }

   }
}
