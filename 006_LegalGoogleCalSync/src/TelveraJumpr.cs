/*
 * Wraps a late-bound COM object, created by ProgID, so the calendar sync code can read settings,
 * add billing and document entries, and exchange calendar rows and trace records through ordinary
 * typed methods. The constructor creates and initialises the object once and caches the net-sync
 * keys and feature flags in public fields. Each method fetches a named sub-object from it, such as
 * bGoogle, bBilling or bSettings, and calls one member, converting the result with the VB runtime
 * helpers. Delimited calendar text is split into ModelLegalCalendarRow objects. Dispose blanks the
 * cached keys and drops the COM reference.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
namespace LegalGoogleCalSync
{
	/// <summary>
	/// Every call goes through NewLateBinding, so member names and argument counts are checked only
	/// at run time, and a misspelt name fails only when that call runs.
	/// </summary>
	public class TelveraJumpr : IDisposable
	{
		/// <summary>
		/// Holds the COM instance shared by all methods. It is null after a failed Init or after
		/// Dispose.
		/// </summary>
		object oj;

		/// <summary>
		/// NoAction is 0 and the rest count up by one in order, so InsertToLegal is 1 and
		/// DeleteInGCal is 6.
		/// </summary>
		public enum GCalSyncTaskOperaion
		{
			NoAction = 0,
			InsertToLegal,
			UpdateToLegal,
			DeleteInLegal,
			InsertToGcal,
			UpdateToGcal,
			DeleteInGCal
		}

		/// <summary>
		/// Set only by the constructor when the COM Init call returns false.
		/// </summary>
		public bool IsError = false;

		/// <summary>
		/// Filled from the net-sync sub-object only when Init succeeds; otherwise both keys keep
		/// their default values.
		/// </summary>
		public ModelGoogleACL NetSyncAcl;
		public bool NetSyncIsEnabled = false;
		public bool DaySpanIsEnabled = false;

		#region ** Constructor **

		/// <summary>
		/// If Init fails, oj is nulled, NetSyncAcl is still created empty, and both flags stay
		/// false. The other members use oj without checking it, so callers check IsError before
		/// using them.
		/// </summary>
		public TelveraJumpr() : base()
		{
			IsError = false;
			NetSyncIsEnabled = false;
			DaySpanIsEnabled = false;
			IsError = false;
			oj = Interaction.CreateObject("MasTelveraJumper.TelveraJumper", "");
			// Init is called with true. A result that converts to false marks the wrapper as
			// failed and stops all further setup below.
			if (Conversions.ToBoolean(NewLateBinding.LateGet(oj, null, "Init", new object[] { true }, null, null, null)) == false)
			{
				IsError = true;
				oj = null;
			}
			NetSyncAcl = new ModelGoogleACL();
			if (oj == null)
				return;
			// bNetSync is fetched again for each of these four reads rather than held in a local
			// variable.
			NetSyncAcl.Key1 = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bNetSync", new object[] { }, null, null, null), null, "GetKey1", new object[] { "YOUR_KEY_PASSWORD" }, null, null, null));
			NetSyncAcl.Key2 = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bNetSync", new object[] { }, null, null, null), null, "GetKey2", new object[] { "YOUR_KEY_PASSWORD" }, null, null, null));
			NetSyncIsEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bNetSync", new object[] { }, null, null, null), null, "IsActiveSync", new object[] { }, null, null, null));
			DaySpanIsEnabled = Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bDaySpan", new object[] { }, null, null, null), null, "IsInstalled", new object[] { }, null, null, null));
		}

		#endregion

		#region ** General **

		/// <summary>
		/// Returns whatever string the COM object's GetConnectionString yields, converted with
		/// Conversions.ToString.
		/// </summary>
		public string GetTelveraDriver()
		{
			return Conversions.ToString(NewLateBinding.LateGet(oj, null, "GetConnectionString", new object[] { "YOUR_CONNECTION_PASSWORD" }, null, null, null));
		}

		/// <summary>
		/// Makes three separate late-bound trips to bSettings, one for each field.
		/// </summary>
		public FirmDetails GetFirmDetails()
		{
			FirmDetails obj = new FirmDetails();
			obj.TelveraUserName = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bSettings", new object[] { }, null, null, null), null, "CurrentUser", new object[] { }, null, null, null));
			obj.FirmName = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bSettings", new object[] { }, null, null, null), null, "FirmNameCurrent", new object[] { }, null, null, null));
			obj.FirmPhoneNumber = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bSettings", new object[] { }, null, null, null), null, "FirmPhone", new object[] { }, null, null, null));
			return obj;
		}

		public string GetUserGuid()
		{
			string userGuid = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bSettings", new object[] { }, null, null, null), null, "GetUserGuid", new object[] { }, null, null, null));
			return userGuid;
		}

		/// <summary>
		/// Reads the same CurrentUser member that GetFirmDetails stores in TelveraUserName.
		/// </summary>
		public string GetUserCurrent()
		{
			return Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bSettings", new object[] { }, null, null, null), null, "CurrentUser", new object[] { }, null, null, null));
		}

		#endregion


		#region ** Legal Sender **

		/// <summary>
		/// These flag reads pass the raw COM result through Helper.nzBool instead of
		/// Conversions.ToBoolean, unlike the constructor's flag reads.
		/// </summary>
		public bool IsSmsAutoSendAlertsDateToCustomer()
		{
			return Helper.nzBool(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bLegalSender", new object[] { }, null, null, null), null, "UseSmsAlertsDateToCustomer", new object[] { }, null, null, null));
		}
		public bool IsLegalSenderEnabledForCurrentUser()
		{
			return Helper.nzBool(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bLegalSender", new object[] { }, null, null, null), null, "IsLegalSenderEnabledForCurrentUser", new object[] { }, null, null, null));
		}
		public bool IsLegalSenderSyncTimeReady()
		{
			return Helper.nzBool(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bLegalSender", new object[] { }, null, null, null), null, "IsSyncTimeReady", new object[] { }, null, null, null));
		}


		/// <summary>
		/// Forwards cloudId, caseNum, fileName, description and the creation date, formatted as
		/// day/month/year, to bDocs. The returned value is converted to int.
		/// </summary>
		public int AddLegalSenderItem(string userName, int cloudId, string caseNum, string fileName, string description, DateTime dateCreated)
		{
			int added = 0;
			added = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bDocs", new object[] { }, null, null, null), null, "AddLegalSenderFileEntry", new object[] { cloudId, caseNum, fileName, description, dateCreated.ToString("dd/MM/yyyy") }, null, null, null));
			return added;
		}



		#endregion


		#region ** Legal Timer **

		public bool IsLegalTimerEnabledForCurrentUser()
		{
			return Helper.nzBool(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bLegalTimer", new object[] { }, null, null, null), null, "IsLegalTimerEnabledForCurrentUser", new object[] { }, null, null, null));
		}

		public bool IsLegalTimerSyncTimeReady()
		{
			return Helper.nzBool(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bLegalTimer", new object[] { }, null, null, null), null, "IsSyncTimeReady", new object[] { }, null, null, null));
		}

		/// <summary>
		/// Calls BillAddLegalTimerTimeEntry and may write values back into item when the binder
		/// reports by-reference parameters.
		/// </summary>
		public int AddLegalTimerItem(string userName, TimerItem item)
		{
			int added = 0;
			object[] args = new object[] { item.ID, item.CaseNum, userName, item.TotalMinutes, item.DateCreated.ToString("dd/MM/yyyy"), item.Description };
			// The binder clears an entry when the matching parameter is not by-reference, so each
			// later if copies back only values the COM method could have changed. Entry 4 is false
			// because the formatted date is a temporary string with nothing to copy back into.
			bool[] copyBack = new bool[] { true, true, true, true, false, true };
			object result = NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bBilling", new object[] { }, null, null, null), null, "BillAddLegalTimerTimeEntry", args, null, null, copyBack);
			if (copyBack[0]) item.ID = Conversions.ToInteger(args[0]);
			if (copyBack[1]) item.CaseNum = Conversions.ToString(args[1]);
			if (copyBack[3]) item.TotalMinutes = Conversions.ToDouble(args[3]);
			if (copyBack[5]) item.Description = Conversions.ToString(args[5]);
			// The method's own return value becomes the result, separate from the copied-back
			// fields.
			added = Conversions.ToInteger(result);
			return added;
		}

		/// <summary>
		/// Same pattern as AddLegalTimerItem, with Amount in place of TotalMinutes and the expense
		/// entry method on bBilling.
		/// </summary>
		public int AddLegalTimerExpence(string userName, TimerClientExpenses item)
		{
			int added = 0;
			object[] args = new object[] { item.ID, item.CaseNum, userName, item.Amount, item.DateCreated.ToString("dd/MM/yyyy"), item.Description };
			bool[] copyBack = new bool[] { true, true, true, true, false, true };
			object result = NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bBilling", new object[] { }, null, null, null), null, "BillAddLegalTimerExpenceEntry", args, null, null, copyBack);
			if (copyBack[0]) item.ID = Conversions.ToInteger(args[0]);
			if (copyBack[1]) item.CaseNum = Conversions.ToString(args[1]);
			if (copyBack[3]) item.Amount = Conversions.ToDouble(args[3]);
			if (copyBack[5]) item.Description = Conversions.ToString(args[5]);
			added = Conversions.ToInteger(result);
			return added;
		}


		#endregion


		#region ** Day Span **

		/// <summary>
		/// LateCall with a final true discards the return value, as in every void wrapper below.
		/// </summary>
		public void DaySpanTransferToServerLocal()
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bDaySpan", new object[] {}, null, null, null), null, "TransferDataToServerLocal", new object[] {}, null, null, null, true);
		}
			#endregion



		#region ** Google **

		/// <summary>
		/// Reads deleted items and parses them with the BIN row constructor. Unlike
		/// GetLegalCalendarList, it runs no Init or preparation step first. Null or empty text
		/// gives an empty list.
		/// </summary>
		public List<ModelLegalCalendarRow> GetLegalCalendarBINList()
		{
			List<ModelLegalCalendarRow> list2;
			string t = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "GetLegalCalendarDeletedItems", new object[] { }, null, null, null));
			if (string.IsNullOrEmpty(t)) {
				return new List<ModelLegalCalendarRow>();
			}
			list2 = ConvertLegalCalendarBINToList(t);
			return list2;
		}

		public List<ModelLegalCalendarRow> GetLegalCalendarList()
		{
			// Init and then PrepareLegalCalendarForSync run on bGoogle before GetLegalCalendar is
			// read, on every call.
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "Init", new object[] {}, null, null, null, true);
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "PrepareLegalCalendarForSync", new object[] {}, null, null, null, true);

			List<ModelLegalCalendarRow> list2;
			string t = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "GetLegalCalendar", new object[] { }, null, null, null));
			if (string.IsNullOrEmpty(t))
			{
				return new List<ModelLegalCalendarRow>();
			}
			list2 = ConvertLegalCalendarToList(t);
			return list2;
		}


		private List<ModelLegalCalendarRow> ConvertLegalCalendarToList(string LegalCal)
		{
			List<ModelLegalCalendarRow> list = new List<ModelLegalCalendarRow>();
			// Records are separated by "!$!". Text such as "a!$!b" gives two rows, and a trailing
			// separator gives an empty final record that is still passed to the row constructor.
			string[] records = Strings.Split(LegalCal, "!$!");
			ModelLegalCalendarRow rowObj;
			string y;
			string[] recordList = records;
			foreach (string record in recordList)
			{
				y = record;
				rowObj = new ModelLegalCalendarRow(y);
				list.Add(rowObj);
			}
			return list;
		}

		/// <summary>
		/// Same as ConvertLegalCalendarToList except that each row is built with the second
		/// constructor argument set to true.
		/// </summary>
		private List<ModelLegalCalendarRow> ConvertLegalCalendarBINToList(string LegalCal)
		{
			List<ModelLegalCalendarRow> list = new List<ModelLegalCalendarRow>();
			string[] records = Strings.Split(LegalCal, "!$!");
			ModelLegalCalendarRow rowObj;
			string y;
			string[] recordList = records;
			foreach (string record in recordList)
			{
				y = record;
				rowObj = new ModelLegalCalendarRow(y, true);
				list.Add(rowObj);
			}
			return list;
		}

		/// <summary>
		/// The COM method receives id first and ActGUID second, the reverse of this method's
		/// parameter order.
		/// </summary>
		public void UpdateTraceInsertInGoogle(string ActGUID, int id)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "UpdateTraceInsertInGoogle", new object[] { id, ActGUID }, null, null, null, true);
		}
		public void UpdateTraceDeleteInGoogle(int id)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "UpdateTraceDeleteInGoogle", new object[] { id }, null, null, null, true);
		}
		public void UpdateTraceLastSyncDateInGoogle(int id)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "UpdateTraceLastSyncDateInGoogle", new object[] { id }, null, null, null, true);
		}


		/// <summary>
		/// Null or empty ActGUID returns false without any COM call.
		/// </summary>
		public bool ExistEventIdInTrace(string ActGUID)
		{
			if (string.IsNullOrEmpty(ActGUID))
				return false;

			return Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "ExistEventIdInTrace", new object[] { ActGUID }, null, null, null));
		}

		/// <summary>
		/// Same guard as ExistEventIdInTrace, checking against the deleted-in-legal trace instead.
		/// </summary>
		public bool ExistEventIdInTraceDeletedInLegal(string ActGUID)
		{
			if (string.IsNullOrEmpty(ActGUID))
				return false;

			return Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "ExistEventIdInTraceDeletedInLegal", new object[] { ActGUID }, null, null, null));
		}



		public void SetCalendarLastSyncTime(DateTime dateLastSyncSuccess)
		{
			// Must stay in the format GetCalendarLastSyncTime parses: two-digit day, then month,
			// then four-digit year and 24-hour time. The invariant culture keeps the "/" literal,
			// as expected when parsing.
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "SetCalendarLastSyncTime", new object[] { dateLastSyncSuccess.ToString("dd/MM/yyyy HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo) }, null, null, null, true);
		}

		/// <summary>
		/// Parses the stored text in exactly the format SetCalendarLastSyncTime writes. Any other
		/// text, including null or empty, fails the parse.
		/// </summary>
		public DateTime GetCalendarLastSyncTime()
		{
			bool success;
			DateTime localLastSync;
			string t = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "GetCalendarLastSyncTime", new object[] { }, null, null, null));
			success = DateTime.TryParseExact(t, "dd/MM/yyyy HH:mm", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out localLastSync);
			if (success) {
				return localLastSync;
			}
			// On a failed parse the result is 1 January 1950, so a missing or malformed stored
			// time acts as a very old last sync rather than an error.
			return new DateTime(1950, 1, 1);
		}




		/// <summary>
		/// Passes both DateTime values directly to the COM method, unformatted.
		/// </summary>
		public void InsertLegalItem(DateTime dateStart, DateTime dateEnd, string subject, string ActGUID, string calendarName)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "InsertLegalItem", new object[] { dateStart, dateEnd, subject, ActGUID, calendarName }, null, null, null, true);
		}

		/// <summary>
		/// Identifies the item by an integer ActID, while insert and remove use the GUID string.
		/// </summary>
		public void UpdateLegalItem(int ActID, DateTime dateStart, DateTime dateEnd)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "UpdateLegalItem", new object[] { ActID, dateStart, dateEnd }, null, null, null, true);
		}

		public void RemoveLegalItem(string ActGUID)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "RemoveLegalItem", new object[] { ActGUID }, null, null, null, true);
		}

		public void UpdateDateLastSyncInTrace(DateTime dateOfSync)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bGoogle", new object[] { }, null, null, null), null, "UpdateDateLastSyncInTrace", new object[] { dateOfSync }, null, null, null, true);
		}

		#endregion


		#region ** NetSync/Please Call Me **

		/// <summary>
		/// Hands the whole tableOfCalItems string to bNetSync unchanged.
		/// </summary>
		public void UpdateNetSyncCalItems(string tableOfCalItems)
		{
			NewLateBinding.LateCall(NewLateBinding.LateGet(oj, null, "bNetSync", new object[] { }, null, null, null), null, "UpdateNetSyncCalItems", new object[] { tableOfCalItems }, null, null, null, true);
		}

		#endregion

		#region ** Dispose **

		private bool disposedValue = false;
		/// <summary>
		/// The disposing argument is not consulted, and both steps run on the first call only.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				// Blanks Key1 and Key2 before dropping the reference, so any other holder of the
				// same ModelGoogleACL object also sees empty keys.
				if (!Information.IsNothing(NetSyncAcl)) {
					NetSyncAcl.Key1 = "";
					NetSyncAcl.Key2 = "";
					NetSyncAcl = null;
				}
				oj = null;
			}
			this.disposedValue = true;
		}
		/// <summary>
		/// Suppresses finalisation, since all cleanup is done here.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
