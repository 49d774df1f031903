/*
 * Fetches a user's court dates from a remote HTTP service as JSON, flattens them into a delimited
 * text table and passes that table to TelveraJumpr for storing. It also sends the local case list
 * out in batches as messages. Credentials (tj.NetSyncAcl.Key1 as user, Key2 as password) and the
 * base address from the NetSyncDomain app setting are fixed once in the constructor and read by
 * every request. The main sync path is SyncOneWayToLegal, then GetCalItems, then
 * UpdateTelveraDatabase, then ConvertListToStringTable; Test repeats the fetch inline. Dispose
 * releases the shared tj, so it must be the last call on an instance.
 */
using System;
using System.Web;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Collections.Generic;

namespace LegalGoogleCalSync
{
	/// <summary>
	/// Pulls hearing dates from the NetSync service into the local database and pushes local case
	/// numbers out to the message queue. Credentials and firm details come from the TelveraJumpr
	/// instance created in the constructor.
	/// </summary>
	public class NetSyncClientSync
	{

		#region CLASS-PrivateVars

		/// <summary>
		/// used by NetSyncClientSync
		/// </summary>
		private string NetSyncDomain;
		/// <summary>
		/// Shared instance that supplies credentials and firm details to every request method;
		/// created in the constructor and released only by Dispose.
		/// </summary>
		private TelveraJumpr tj;

		#endregion

		#region CONSTRUCTOR

		public NetSyncClientSync()
		{
			// Relative paths such as "MyCourtDates/IndexJson" are appended with no separator, so
			// this setting has to end with a slash for the URLs to form correctly.
			NetSyncDomain = System.Configuration.ConfigurationManager.AppSettings["NetSyncDomain"];
			tj = new TelveraJumpr();
		}


		#endregion


        /// <summary>
        /// Shape that each element of the JSON array is deserialized into; Json.NET matches keys to
        /// these property names without regard to case, and callers pass
        /// MissingMemberHandling.Ignore so extra keys in the reply are skipped.
        /// </summary>
        private class UserCourtDate
        {
            private int _CaseIDLocal;
            private string _RowGuid;
            private DateTime? _CourtDate;
            private DateTime? _StartTime;
            private string _CourtDateText;
            private string _CaseNum;
            private string _NumHalich;
            private string _Halich;
            private string _Type;
            private string _Subject;
            private string _Party;
            private string _Status;
            private string _JudgeName;
            private string _CourtName;

            /// <summary>
            /// Strings start as "" so a key absent from the JSON leaves an empty value; the
            /// ToString calls in ConvertListToStringTable need these values to be non-null.
            /// </summary>
            public UserCourtDate()
            {
                this.CaseIDLocal = 0;
                this.RowGuid = "";
                // The two nullable times stay null when the JSON omits them, and
                // ConvertListToStringTable cannot format such an item.
                this.CourtDate = default(DateTime?);
                this.StartTime = default(DateTime?);
                this.CourtDateText = "";
                this.CaseNum = "";
                this.NumHalich = "";
                this.Halich = "";
                this.Type = "";
                this.Subject = "";
                this.Party = "";
                this.Status = "";
                this.JudgeName = "";
                this.CourtName = "";
            }

            public int CaseIDLocal
            {
                get
                {
                    return this._CaseIDLocal;
                }

                set
                {
                    this._CaseIDLocal = value;
                }
            }

            public string RowGuid
            {
                get
                {
                    return this._RowGuid;
                }

                set
                {
                    this._RowGuid = value;
                }
            }

            /// <summary>
            /// Only the date part of this value is written out, while StartTime supplies only hours
            /// and minutes, so the two together give the hearing moment.
            /// </summary>
            public DateTime? CourtDate
            {
                get
                {
                    return this._CourtDate;
                }

                set
                {
                    this._CourtDate = value;
                }
            }

            public DateTime? StartTime
            {
                get
                {
                    return this._StartTime;
                }

                set
                {
                    this._StartTime = value;
                }
            }

            public string CourtDateText
            {
                get
                {
                    return this._CourtDateText;
                }

                set
                {
                    this._CourtDateText = value;
                }
            }

            public string CaseNum
            {
                get
                {
                    return this._CaseNum;
                }

                set
                {
                    this._CaseNum = value;
                }
            }

            public string NumHalich
            {
                get
                {
                    return this._NumHalich;
                }

                set
                {
                    this._NumHalich = value;
                }
            }

            public string Halich
            {
                get
                {
                    return this._Halich;
                }

                set
                {
                    this._Halich = value;
                }
            }

            public string Type
            {
                get
                {
                    return this._Type;
                }

                set
                {
                    this._Type = value;
                }
            }

            public string Subject
            {
                get
                {
                    return this._Subject;
                }

                set
                {
                    this._Subject = value;
                }
            }

            public string Party
            {
                get
                {
                    return this._Party;
                }

                set
                {
                    this._Party = value;
                }
            }

            public string Status
            {
                get
                {
                    return this._Status;
                }

                set
                {
                    this._Status = value;
                }
            }

            public string JudgeName
            {
                get
                {
                    return this._JudgeName;
                }

                set
                {
                    this._JudgeName = value;
                }
            }

            public string CourtName
            {
                get
                {
                    return this._CourtName;
                }

                set
                {
                    this._CourtName = value;
                }
            }
        }


        #region TESTS

        /// <summary>
        /// Does the same fetch as GetCalItems and then writes the items to the database. Unlike
        /// SyncOneWayToLegal, an exception from the request or the parsing reaches the caller, and
        /// an empty list is still passed on for writing.
        /// </summary>
        public void Test()
		{

			string NetSyncUser = tj.NetSyncAcl.Key1;
			string NetSyncPass = tj.NetSyncAcl.Key2;

			UriBuilder ur = default(UriBuilder);
			// Each credential is URL-encoded so characters such as & or = cannot split the query
			// string; for example, a password "a&b" is sent as "a%26b".
			string strUrl = NetSyncDomain + "MyCourtDates/" + "IndexJson" + "?" + "u=" + HttpUtility.UrlEncode(NetSyncUser) + "&" + "p=" + HttpUtility.UrlEncode(NetSyncPass);

			ur = new UriBuilder(strUrl);
			var webRequest = (HttpWebRequest)WebRequest.Create(ur.Uri);
			// GetResponse throws a WebException for an error status code, so only a successful
			// reply reaches the parsing below.
			var response = (HttpWebResponse)webRequest.GetResponse();
			Stream dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream, System.Text.Encoding.GetEncoding("utf-8"));
            var responseFromServer = reader.ReadToEnd();

			// Turns each &quot; entity back into a double quote before parsing, so JSON whose
			// quotes arrive entity-encoded can still be read.
			responseFromServer = responseFromServer.Replace("&quot;", "\"");

			List<UserCourtDate> calItems = JsonConvert.DeserializeObject<List<UserCourtDate>>(responseFromServer, new JsonSerializerSettings {
				MissingMemberHandling = MissingMemberHandling.Ignore,
			});
			// Json.NET returns null for an empty body or a literal null, and an empty list is used
			// instead so the code after this always has a list.
			if (calItems == null) {
				calItems = new List<UserCourtDate>();
			} else {
				foreach (UserCourtDate d in calItems) {
					// The first replace leaves "&amp;quot;" intact, so this second pass turns that
					// doubly encoded quote into a plain one, in CourtName only. It needs CourtName
					// to be non-null, which holds unless the JSON sets it to null explicitly.
					d.CourtName = d.CourtName.Replace("&amp;quot;", "\"");
				}
			}

			UpdateTelveraDatabase(calItems);

			reader.Close();
			reader.Dispose();
			dataStream.Close();
			dataStream.Dispose();


		}

		/// <summary>
		/// Checks the credentials and firm details locally first, returning false before any
		/// request is sent when one is missing. It then asks Account/TestLogin and returns true
		/// only for an "OK" reply.
		/// </summary>
		public bool TestLogin()
		{

			Console.WriteLine("TestLogin...");

			string NetSyncUser = tj.NetSyncAcl.Key1;
			string NetSyncPass = tj.NetSyncAcl.Key2;
			FirmDetails firm = tj.GetFirmDetails();

			if (string.IsNullOrEmpty(NetSyncUser)) {
				Console.WriteLine("error--userName empty");
				return false;
			}
			if (string.IsNullOrEmpty(NetSyncPass)) {
				Console.WriteLine("error--password empty");
				return false;
			}

			if (firm == null) {
				Console.WriteLine("error--FirmDetails empty");
				return false;
			}
			// The firm must have a TelveraUserName, because it is sent as the telveraUser
			// parameter.
			if (string.IsNullOrEmpty(firm.TelveraUserName)) {
				Console.WriteLine("error--TelveraUserName empty");
				return false;
			}

			UriBuilder ur = default(UriBuilder);
			// Firm name, phone and user name go along with the credentials, each URL-encoded; only
			// TelveraUserName is checked for emptiness above.
			string strUrl = NetSyncDomain + "Account/" + "TestLogin" + "?" 
				+ "u=" + HttpUtility.UrlEncode(NetSyncUser) + "&" 
				+ "p=" + HttpUtility.UrlEncode(NetSyncPass) + "&" 
				+ "firmName=" + HttpUtility.UrlEncode(firm.FirmName) + "&" 
				+ "firmPhone=" + HttpUtility.UrlEncode(firm.FirmPhoneNumber) + "&"
				+ "telveraUser=" + HttpUtility.UrlEncode(firm.TelveraUserName);

			ur = new UriBuilder(strUrl);
			var webRequest = (HttpWebRequest)WebRequest.Create(ur.Uri);
			var response = (HttpWebResponse)webRequest.GetResponse();
			Stream dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream, System.Text.Encoding.GetEncoding("utf-8"));
            var responseFromServer = reader.ReadToEnd();

			responseFromServer = responseFromServer.Replace("&quot;", "\"");
			// Trimming lets a reply such as "OK\r\n" still match the expected text below.
			responseFromServer = responseFromServer.Trim();

			reader.Close();
			reader.Dispose();
			dataStream.Close();
			dataStream.Dispose();

			Console.WriteLine("---------------------------");
			Console.WriteLine("Response--" + responseFromServer.ToUpper());
			Console.WriteLine("---------------------------");

			// Both sides are upper-case before the comparison, so "ok", "Ok" and "OK" all count as
			// success.
			if (string.Compare(responseFromServer.ToUpper(), "OK", false) == 0) {
				return true;
			}

			if (string.Compare(responseFromServer.ToUpper(), "ERROR_EMAIL", false) == 0) {
				return false;
			}

			// Any reply other than OK, including unrecognised text, is treated as a failed login.
			return false;

		}

		/// <summary>
		/// Loads the local case list, stamps it with the sending user, cuts it into chunks of at
		/// most 100, turns each chunk into text and hands all texts to AzureBusServiceSender in one
		/// call. Returns that sender's result, or false with nothing sent when the user is empty,
		/// the list could not be loaded or it holds no cases.
		/// </summary>
		public bool SendTelveraCaseNumbers()
		{

			NetSyncTelvera telvera_data = new NetSyncTelvera(tj);
			string NetSyncUser = tj.NetSyncAcl.Key1;
			if (string.IsNullOrEmpty(NetSyncUser)) {
				
				Console.WriteLine("error--User Credentials are empty! can't send case list");
				return false;

			}

			// FillCaseList has to run before Cases is read; a Cases that is still null afterwards
			// is reported as a connection failure.
			telvera_data.FillCaseList();
			if (telvera_data.Cases == null) {
				Console.WriteLine("error--telvera is missing. telvera connection error");
				return false;
			}

			if (telvera_data.Cases.Items.Count == 0) {
				Console.WriteLine("exiting...no new cases found in telvera");
				return false;
			}

			// The user name is set on the full list and copied into every chunk below, so each
			// message carries the sender.
			telvera_data.Cases.UserDatesSending = NetSyncUser;

			int msg_size = 100;
			int numItems = telvera_data.Cases.Items.Count;
			int Count_Rows = telvera_data.Cases.Items.Count;
			// One message is allotted per started 100 cases. For 250 cases that is 3 messages of
			// 100, 100 and 50 items; for exactly 200 cases it is 2.
			int messagesCount = (Count_Rows + msg_size - 1) / msg_size;
			// One CourtCases per chunk, sized by messagesCount, so the loop index never runs past
			// the array.
			var msgs = new NetSyncTelvera.CourtCases[messagesCount];
			var texts = new List<string>();

			for (int mc = 0; mc <= messagesCount - 1; mc++) {
				
				// Chunk mc starts at item mc * 100 in the full list.
				int fromItem = mc * msg_size;
				int thisMsg_count = msg_size;
				// numItems counts the items not yet placed, so the last chunk takes only the
				// remainder. With 130 cases, chunk 0 is GetRange(0, 100) and leaves numItems at
				// 30, then chunk 1 is GetRange(100, 30), which ends exactly at the end of the
				// list.
				thisMsg_count = Math.Min(thisMsg_count, numItems);
				msgs[mc] = new NetSyncTelvera.CourtCases();
				msgs[mc].UserDatesSending = telvera_data.Cases.UserDatesSending;
				msgs[mc].Items.AddRange(telvera_data.Cases.Items.GetRange(fromItem, thisMsg_count));

				// The text sent for a chunk is whatever CourtCases.ToString produces for it.
				texts.Add(msgs[mc].ToString());

				numItems = numItems - thisMsg_count;

			}

			Console.WriteLine("Starting to send messages...");

			AzureBusServiceSender sender = new AzureBusServiceSender();
			bool res = sender.SendMessages(texts);
			return res;

		}

		#endregion

		#region CALL-NETSYNC-PUBLIC

		/// <summary>
		/// Main one-way sync: fetches the items and writes them only when there is at least one.
		/// Any exception is printed and swallowed, so the caller cannot tell success from failure.
		/// </summary>
		public void SyncOneWayToLegal()
		{
			try {
				
				List<UserCourtDate> calItems = GetCalItems();
				if (calItems.Count > 0) {
					
					Console.WriteLine(string.Format("Found {0} items", calItems.Count));
					UpdateTelveraDatabase(calItems);

				} else {
					Console.WriteLine(string.Format("No Items Found"));
				}
			} catch (Exception ex) {
				// SetProjectError and ClearProjectError bracket the handler as in Visual Basic
				// error handling, setting and then clearing the runtime's Err state around the
				// console write.
				ProjectData.SetProjectError(ex);
				Console.WriteLine(ex.Message);
				ProjectData.ClearProjectError();
			}

		}

		#endregion




		#region PRIVATE FUNCTIONS

		/// <summary>
		/// Returns the parsed court dates, and an empty list rather than null when the body
		/// deserializes to null. A failed request or malformed JSON throws to the caller, which
		/// SyncOneWayToLegal catches.
		/// </summary>
		private List<UserCourtDate> GetCalItems()
		{

			string NetSyncUser = tj.NetSyncAcl.Key1;
			string NetSyncPass = tj.NetSyncAcl.Key2;

			UriBuilder ur = default(UriBuilder);
			string strUrl = NetSyncDomain + "MyCourtDates/" + "IndexJson" + "?" + "u=" + HttpUtility.UrlEncode(NetSyncUser) + "&" + "p=" + HttpUtility.UrlEncode(NetSyncPass);

			ur = new UriBuilder(strUrl);
			var webRequest = (HttpWebRequest)WebRequest.Create(ur.Uri);
			var response = (HttpWebResponse)webRequest.GetResponse();
			Stream dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream, System.Text.Encoding.GetEncoding("utf-8"));
            var responseFromServer = reader.ReadToEnd();

			responseFromServer = responseFromServer.Replace("&quot;", "\"");



			List<UserCourtDate> calItems = JsonConvert.DeserializeObject<List<UserCourtDate>>(responseFromServer, new JsonSerializerSettings {
				MissingMemberHandling = MissingMemberHandling.Ignore,
			});
            if (calItems == null) {
                calItems = new List<UserCourtDate>();
            } else {
                foreach (UserCourtDate d in calItems) {
                    d.CourtName = d.CourtName.Replace("&amp;quot;", "\"");
                }
            }

			reader.Close();
			reader.Dispose();
			dataStream.Close();
			dataStream.Dispose();



			return calItems;

		}

		/// <summary>
		/// Posts a fixed list of case numbers to MyCourtDates/CalPreview and parses the reply into
		/// the same item shape that GetCalItems uses.
		/// </summary>
		public void TestCalendarPreviewTable()
		{

			string NetSyncUser = tj.NetSyncAcl.Key1;
			string NetSyncPass = tj.NetSyncAcl.Key2;
            // Comma-separated list of single-quoted case numbers, sent as one form field named s.
            string CaseNums = "'23374-12-18','11982-11-18','3100-08-18','8676-12-17','ישראל ישראלי','51232-10-18','9197-05-18',"
            + "'37737-10-18','1294-06-18','ת.ד. 9623-06-18','13756-12-17','ת.ד. 6804-07-18','51113-10-18','6565-03-18',"
            + "'2067-01-18','9692-11-17','6110-09-17','5184-02-18','5674-09-17','854-02-18','12398/11/17','1846-03-18',"
            + "'7610-01-16','4934-02-18','5356-02-18','12008-03-18','4061-01-18','6001-05-17','5817-09-17','7555-05-17',"
            + "'4495-11-16','2328-01-18','7749-11-17','3310-03-17','604-12-17','5483-07-17','7766-05-18','49679-05-18',"
            + "'262-12-17','250-10-17','9335-12-16','13122-12-17','1092-08-17','1063-10-17','991-08-17','6599-06-17',"
            + "'5507-11-17','פל 1548-01-17','תתע 4873-05-17','9999-10-17','9554-10-17','6735-07-17','תתע 10933-05-17',"
            + "'7322-09-17','7140-09-17','7298-08-17','10043-08-17','7425-08-17','8564-02-17','17996-07-17','5372-02-17',"
            + "'3756-12-15','16630-07-17','4966-05-17','58013-07-17','11140-03-17','4336-05-17','38902-09-17','2854-11-16',"
            + "'5508-07-17','4340-07-17','5588-11-16','9886-11-15','9840-12-17','2493-02-18','11104-07-17','תתעא 59-11-16',"
            + "'9162-1216','תתע 4646-05-16','110636-07-17','15142-05-17','15229-07-17','8868-12-16','8964-06-16','תד3667-07-16',"
            + "'5871-11-16','10226-10-16','6611-09-16','6611-09-16','5237-05-16','תתע 1397-04-16','1696-01-16','36875-08-17',"
            + "'22449-03-14','22449-03-14','7790-03-16','50905-02-18','1810-05-15','4473-10-15','19129-01-16','6119-09-16',"
            + "'5602-09-15','1926-08-15','57421-05-13','9034-05-15','5037-03-15','38547-08-17','6558-09-16','3645-04-15',"
            + "'3523-12-15','32524-02-18','10428-05-15','35950-07-15','35950-07-15','41502-05-15','6469-07-15','49179-06-15',"
            + "'8175-05-15','1149-04-15','60818-02-15','8581-01-15','33538-04-14','תד 6550-10-14','דוח 10250570982 ','10.10.14',"
            + "'29936-05-14','29936-05-14','1387-08-14','5973-07-14','דוח 50250656407','10965-01-14','2339-02-15','11949-06-15',"
            + "'4750-04-14','9155-05-14','3605-04-14','3053-07-15','38958-02-14','2590-09-13','57033-03-14','2152-01-14','43925-06-15',"
            + "'44144-03-14','38080-09-16','55590-05-16','6804-01-12','1023-08-13','3044-02-14','1496-05-14','19655-02-14',"
            + "'1352-12-13','4687-12-13','52158-01-14','1128-06-17','992-09-13','2816-02-13','2012-11-12','143-09-18','8566-02-14',"
            + "'28379-13','1980-03-14','208-06-13 מת','4587-07-12','3540-05-13',' 3243-04-13 ','32748-05-13','6353-05-13','5515-01-14',"
            + "'תא 6903-02-13','7368-03-18','3619-11-17','תתע 2309-02-13 ','6368-07-13','13-12972-12-4','39159-11-11','48519-01-13',"
            + "'תתע 9931-01-13 ','10801-03-14','5570-01-13 ','3923-05-13','21295-03-15','פל 3346-02-12','4875-04-12','7280-09-12',"
            + "'910-10-12','6348-01-13','44363-10-13','41955-07-12','46357-04-12','980-12-12','40529-11-13','10416-05-13','48094-11-14',"
            + "'2150-11-11','6935-11-11','תתע 3313-01-13','68686-03-18','2408-05-12','01-14288-34-1','פל 907-05','1669-06-12','2417-07-12',"
            + "'13-00132-05-1','9081-11-11','9119-08-12','9458-12-11','4298-05-12','15895-06-12','324-08-12','3702-01-14','02-24591-12-0',"
            + "'38701-10-13','711-10-11','21167-07-12','5094-02-12','3602-06-14','4755-02-12','8132-12-11','7060-02-12','50823-02-12',"
            + "'7388-10-10','4074-04-11','5833-02-11','5629-07-17','8910-09-13','6402-12-11','8227-01-12','4537-09-11','2978-06-17',"
            + "'30803-03-12','7582-01-12','7153-01-12','6960-08-11','3584-11-11','3864-01-12','21786-01-12','9105-08-11','1758-03-12',"
            + "'5520-12-10','10866-08-11','10866-08-11','3012-01-12','5429-01-12','44654-12-11','4333-4-09-13','02-54589-08-1','02-25345-07-6',"
            + "'12438-11-11','10048-03-12','1732-05-12','5913-11-11','6526-10-10','6115-11-11','3348-04-11','6615-11-11','54819-06-13',"
            + "'8691-08-1','33625-09-12','1832-03-12','1772-01-10','1772-01-10','3923-06-11','4024-11-11','9601-11-11','500-10-11','9246-01-12',"
            + "'5387-11-11','4438-06-11','0205028144','7953-09-11','1591-08-11','284-12-11','7125-09-11','1417-10-11','6345-07-11','143-12-11','41349-04-17',"
            + "'4361-06','4291-07-11','2369-09-11','7485-07-11','6662-09-11','2240-11-11','2238-11-11','24318-09-12','13783/09/13','33423-07-12',"
            + "'47039-01-13 ','3969-08','1775-06-11','6252-08-11','8752-05-11','256-06-11','6799-02-12','6633-07-11','2791-02-11','974-04-14',"
            + "'5264-07-11','14645-07-11','41755-03-11','7968-07-10','7968-07-10','3172-06-11','108-08-10','6530-07-11','2587-11-11','9149-05-12',"
            + "'7292-02-11','4709-05-11','6734-03-12','2292-11-10 ','28531-01-11','3459-05-11','22439-03-11','4179-04-11','12286-12-10','48569-11-10',"
            + "'02-03706-09-9','4707-05-11','4626-12-10','6634-03-11','12191-12-10','28460-05-13','9128-10-10','2283-11-13 ','879022-7-7','2111-12-12',"
            + "'3908-06-12','3262-02-12','135208','5139-11-10','16236-04-11','5198-04-12','5027-12-11','55174-02-11','10300-10-10','37516-12-11','4598-11-08',"
            + "'3768-11-17','12339-01-14','12339-01-14','4814-04-10','37394-08-10','4454-11-16','39525-10-10','46965-12-16','46965-12-16','11157-08-16',"
            + "'807-09','43799-12-17','53692-02-11','4200-12-10','15459-10-11','3869-12-11','12264-02-11','28589-02-10','02-22002-12-1','38225-01-10','עא 7563-12',"
            + "'1085-06','436-09-09','23460-11-10','30002-06-10','26709-06-10','26655-06-10','14933-09-11','14507-07-12','398-05-12','14964-08-09','3163-12-11',"
            + "'9226-12-11','10664-03-13','2236-11-11','34587-06-11','6487-05-09','13-02-12','9486-03-11','13767-09-14','653-03-11','44904-06-15','14469-09-11',"
            + "'56440-12-17','29675-10-11','1307889116','18652-02-13','4367-12-11','תד030817/06','אז8398/07','ת25745/07','10691-02-18','29382-03-10',"
            + "'032926776-13-1','28084-08-14','4214-08-11','4796-03-12','29621-06','א4611/07','43424-11-13','43961-10-15','17171-07','פלא 8010-11-14','30800-07',"
            + "'54206-08-10','3724-02-13','29399-04-13 ','1773-03-13','פ.ל. 45904-07-12','6279-05-17','24574-07-12','9012-07-09 ','7732-05-09',"
            + "'14691-02-11'";
			
			UriBuilder ur = default(UriBuilder);
			string strUrl = NetSyncDomain + "MyCourtDates/" + "CalPreview";

			ur = new UriBuilder(strUrl);
			var webRequest = (HttpWebRequest)WebRequest.Create(ur.Uri);
			// The request is a form POST, so the long case list goes in the body and not in the
			// URL. With AllowAutoRedirect false, a redirect reply is not followed.
			webRequest.Method = "POST";
			webRequest.AllowAutoRedirect = false;
			// Every value is URL-encoded, which escapes quotes, commas and non-ASCII letters as
			// %xx sequences. That is why the body can be written with ASCII encoding without
			// losing characters.
			string str = "" + "u=" + HttpUtility.UrlEncode(NetSyncUser) + "&" + "p=" + HttpUtility.UrlEncode(NetSyncPass) + "&" + "s=" + HttpUtility.UrlEncode(CaseNums);
			webRequest.ContentType = "application/x-www-form-urlencoded";
			// ...and write this content to the request
			using (var sw = new StreamWriter(webRequest.GetRequestStream(), System.Text.Encoding.ASCII)) {
				sw.Write(str);
				sw.Close();
			}


			var response = (HttpWebResponse)webRequest.GetResponse();
			Stream dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream, System.Text.Encoding.GetEncoding("utf-8"));

            var responseFromServer = reader.ReadToEnd();

			responseFromServer = responseFromServer.Replace("&quot;", "\"");
			// This reply is also URL-decoded and &#39; is turned back into an apostrophe, steps
			// GetCalItems does not take. UrlDecode also turns each + into a space.
			responseFromServer = HttpUtility.UrlDecode(responseFromServer);
			responseFromServer = responseFromServer.Replace("&#39;", "'");

			List<UserCourtDate> calItems = JsonConvert.DeserializeObject<List<UserCourtDate>>(responseFromServer, new JsonSerializerSettings {
				MissingMemberHandling = MissingMemberHandling.Ignore,
			});
			if (calItems == null) {
				calItems = new List<UserCourtDate>();
			} else {
				foreach (UserCourtDate d in calItems) {
					d.CourtName = d.CourtName.Replace("&amp;quot;", "\"");
				}
			}

			reader.Close();
			reader.Dispose();
			dataStream.Close();
			dataStream.Dispose();

		}

		/// <summary>
		/// Flattens the items and hands the string to a fresh TelveraJumpr that is disposed right
		/// after. The local tj hides the field of the same name, so the shared instance is neither
		/// used nor disposed here.
		/// </summary>
		private void UpdateTelveraDatabase(List<UserCourtDate> calItems)
		{

			string CalString = ConvertListToStringTable(calItems);

			TelveraJumpr tj = new TelveraJumpr();
			tj.UpdateNetSyncCalItems(CalString);
            tj.Dispose();

		}

		/// <summary>
		/// creates delimited string from input data structure
		/// </summary>
		/// <param name="calItems"> </param>
		/// <returns> </returns>
		/// <remarks></remarks>
		private string ConvertListToStringTable(List<UserCourtDate> calItems)
		{

			string CalString = "";
			var pRows = new List<string>();

		    // Each item becomes one row of 14 fields in fixed order, joined with "!@!", and the
		    // rows are joined with "!$!". An empty list gives "", and two items give
		    // "row1!$!row2".
		    foreach (UserCourtDate c in calItems) {

				List<string> pCols;
				pCols = new List<string>();
				pCols.Add(c.CaseIDLocal.ToString());
				pCols.Add(c.RowGuid.ToString());
				// .Value needs both times to be set; a null throws InvalidOperationException and
				// aborts the whole conversion. In dd/MM/yyyy the day comes first with two digits,
				// and "/" is replaced by the current culture's date separator. HH:mm is 24-hour,
				// so a 2 pm start becomes "14:00".
				pCols.Add(c.CourtDate.Value.ToString("dd/MM/yyyy"));
				pCols.Add(c.StartTime.Value.ToString("HH:mm"));
				pCols.Add(c.CourtDateText.ToString());
				pCols.Add(c.CaseNum.ToString());
				pCols.Add(c.NumHalich.ToString());
				pCols.Add(c.Halich.ToString());
				pCols.Add(c.Type.ToString());
				pCols.Add(c.Subject.ToString());
				pCols.Add(c.Party.ToString());
				pCols.Add(c.Status.ToString());
				pCols.Add(c.JudgeName.ToString());
				pCols.Add(c.CourtName.ToString());

                pRows.Add(string.Join("!@!", pCols.ToArray()));

            }
            CalString = string.Join("!$!", pRows.ToArray());
			return CalString;

		}

		#endregion




		#region Dispose

		/// <summary>
		/// Disposes the shared tj and clears the field; any later method call that reads tj then
		/// throws NullReferenceException, and so does a second Dispose.
		/// </summary>
		public void Dispose()
		{

			tj.Dispose();
			tj = null;

		}

		#endregion

	}

}
