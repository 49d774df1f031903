/*
 * ItemCase both holds the fields of one row of the ItemsCase table and reads and writes those rows
 * by building SQL text. The text comes from UpdateCommand, InsertCommand or string.Format and runs
 * through a DataAccess connection the object owns. Only an instance built with connectDB true has
 * that connection, so the instance query methods need such an instance and a later Dispose. The
 * static methods InsertOrUpdate, UpdateInactivityStatus and UpdateCaseParty each build their own
 * connected instance inside a using block and then call the private write helpers. Read methods
 * turn each row into an item through ReaderToObject, which can also load creditor and debtor lists
 * through ItemCaseParty.
 */
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Model.WebApi;
using NetHozlapCommon.Shared;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.ItemsTable
{
	/// <summary>
	/// Instances serve two roles: connected instances run queries, and the items they return are
	/// built without a connection and only carry row values.
	/// </summary>
	public class ItemCase : System.IDisposable
	{
		/// <summary>
		/// Stays null until InitDataAccess runs and goes back to null in Dispose; every instance
		/// query and write method uses it.
		/// </summary>
		private DataAccess db;

		// ID of the record in the db
		public int dbID { get; set; }
		public string CaseNumber { get; set; }
		public System.DateTime DateCreated { get; set; }
		public int UnitId { get; set; }
		public int CaseTypeId { get; set; }
		public int EntityIdLast { get; set; }
		public System.DateTime CaseOpenDate { get; set; }
		public System.DateTime CaseCloseDate { get; set; }
		public int CaseStatusId { get; set; }
		public System.DateTime CaseStatusChangeDate { get; set; }
		public int CaseCloseReasonId { get; set; }
		public string LegalEntityNumber { get; set; }
		public string CreditorName1 { get; set; }
		public string DebitorName1 { get; set; }
		public int TelveraCaseId { get; set; }
		/// <summary>
		/// Set to 1 by InsertOrUpdate and cleared to 0 by UpdateIsNewStatus; GetNewCases and
		/// GetNewUnitedCases select rows where this column is 1.
		/// </summary>
		public int IsNew { get; set; }
		public string LicenseNumber { get; set; }
		public List<ItemCaseParty> Creditors { get; set; }
		public List<ItemCaseParty> Debitors { get; set; }
		public string CaseUnitedNum { get; set; }
		/// <summary>
		/// InsertOrUpdate sets this to 1 for one particular eventType value and to 0 for any other;
		/// the two "new cases" queries split on it.
		/// </summary>
		public int IsUnited { get; set; }
		public string InactivityStatus { get; set; }
		public System.DateTime InactivityCloseDate { get; set; }
		/// <summary>
		/// The insert and update helpers put this private field into their SQL, not the public
		/// LicenseNumber property. ReaderToObject fills only the property, so on items read from
		/// the database this field stays empty.
		/// </summary>
		private string licenseNumber = string.Empty;
		public ItemCase ()
		{
		}

		public ItemCase (bool connectDB)
		{
			if (connectDB)
				InitDataAccess();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
		/// a'b becomes a''b; null becomes an empty string, so the literal is ''.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// Marks one row as no longer new and stores the external case id along with the current
		/// local time as the time it was stored. The row must match both the database id and the
		/// license.
		/// </summary>
		public void UpdateIsNewStatus (string licenseId, int caseDbId, int caseTelveraId)
		{
			string sql = new UpdateCommand("ItemsCase")
			{
				Items = {
					new UpdateItem() { Field = "IsNew", Value = "0", DataType = BaseCommandItem.enmDataTypes.dtNumeric },
					new UpdateItem() { Field = "TelveraCaseId", Value = caseTelveraId.ToString() , DataType = BaseCommandItem.enmDataTypes.dtNumeric },
					new UpdateItem() { Field = "TelveraCaseIdDateCreated", Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") , DataType = BaseCommandItem.enmDataTypes.dtDateTime }
				},
				WhereStatement = string.Format("dbId = {0} AND LicenseNumber = '{1}'", caseDbId, SqlEscape(licenseId))
			}.ToString();
			
			db.ExecuteNonQuery(sql);
		}

		public List<WebApiItemCase> GetItemsCases(string licenseId)
		{
			var webApiItemCases = new List<WebApiItemCase>();
			// Only open cases are returned, meaning rows whose CaseCloseDate is NULL.
			System.Data.IDataReader dr = db.ExecuteReader(string.Format("SELECT CaseNumber,TelveraCaseId,CreditorName1,DebitorName1 FROM ItemsCase WHERE LicenseNumber = '{0}' AND CaseCloseDate IS NULL", SqlEscape(licenseId)));
			while (dr.Read())
			{
				// DebtorCreditorNames puts the creditor name first and the debtor name second,
				// joined by " , ", so empty names still leave the separator.
				webApiItemCases.Add(new WebApiItemCase()
				{
					CaseNumber = Helper.nzStr(dr["CaseNumber"]),
					TelveraCaseId = Helper.nzInt(dr["TelveraCaseId"]),
					DebtorCreditorNames = Helper.nzStr(dr["CreditorName1"]) + " , " + Helper.nzStr(dr["DebitorName1"])
				});
			}
			dr.Dispose();
			dr = null;

			return webApiItemCases;
		}
		/// <summary>
		/// Gets the new, non-united cases from database for the particular licenseId.
		/// </summary>
		/// <param name="licenseId">License Id</param>
		/// <returns>List of all the cases newly added for the particular license id.</returns>
		public List<ItemCase> GetNewCases(string licenseId)
		{
			List<ItemCase> items = new List<ItemCase>();
			System.Data.IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM ItemsCase WHERE LicenseNumber = '{0}' AND IsNew = 1 AND IsUnited = 0", SqlEscape(licenseId)));

			// One party helper, with its own connection, is shared by every row of the loop and
			// passed by ref into ReaderToObject; it is disposed once the loop ends.
			ItemCaseParty party = new ItemCaseParty(true);
			while (dr.Read())
			{
				// With loadParties true, each row costs two extra queries, one for creditors and
				// one for debtors.
				items.Add(ReaderToObject(dr, ref party, true));
			}
			party.Dispose();
			party = null;

			dr.Dispose();
			dr = null;

			return items;
		}

		public List<ItemCase> GetNewUnitedCases(string licenseId)
		{
			List<ItemCase> items = new List<ItemCase>();
			// Counterpart of GetNewCases: the same new rows, but those flagged as united.
			System.Data.IDataReader dr = db.ExecuteReader(string.Format("SELECT * FROM ItemsCase WHERE LicenseNumber = '{0}' AND IsNew = 1 AND IsUnited = 1", SqlEscape(licenseId)));

			ItemCaseParty party = new ItemCaseParty(true);
			while (dr.Read())
			{
				items.Add(ReaderToObject(dr, ref party, true));
			}
			party.Dispose();
			party = null;

			dr.Dispose();
			dr = null;

			return items;
		}


		/// <summary>
		/// An empty or null licenseNumber drops the license filter, so the first row with that case
		/// number under any license is returned; null comes back when no row matches.
		/// </summary>
		public ItemCase GetFirstItem(string caseNumber, string licenseNumber = "")
		{
			ItemCase item = new ItemCase(false);
			System.Data.IDataReader dr;
			if(string.IsNullOrEmpty(licenseNumber))
				dr = db.ExecuteReader(string.Format("SELECT TOP 1 * FROM ItemsCase WHERE CaseNumber='{0}'", SqlEscape(caseNumber)));
			else
				dr = db.ExecuteReader(string.Format("SELECT TOP 1 * FROM ItemsCase WHERE CaseNumber='{0}' AND LicenseNumber = '{1}'", SqlEscape(caseNumber), SqlEscape(licenseNumber)));

			// Null is acceptable here because ReaderToObject only uses the party helper when
			// loadParties is true; the returned item therefore has null Creditors and Debitors.
			ItemCaseParty party = null;

			if (dr.Read())
			{
				item = ReaderToObject(dr, ref party);
			}
			else {
				item = null;
			}

			dr.Dispose();
			dr = null;

			return item;
		}

		/// <summary>
		/// Maps columns by name using Helper.nzInt, nzStr and nzDateTime. InactivityStatus,
		/// InactivityCloseDate and the private licenseNumber field are not read, and the new item
		/// has no connection of its own.
		/// </summary>
		private static ItemCase ReaderToObject(System.Data.IDataReader dr, ref ItemCaseParty partySide, bool loadParties = false)
		{
			ItemCase item = new ItemCase(false)
			{
				dbID = Helper.nzInt(dr["dbId"]),
				CaseNumber = Helper.nzStr(dr["CaseNumber"]),
				DateCreated = Helper.nzDateTime(dr["DateCreated"]),
				UnitId = Helper.nzInt(dr["UnitId"]),
				CaseTypeId = Helper.nzInt(dr["CaseTypeId"]),
				EntityIdLast = Helper.nzInt(dr["EntityIdLast"]),
				CaseOpenDate = Helper.nzDateTime(dr["CaseOpenDate"]),
				CaseCloseDate = Helper.nzDateTime(dr["CaseCloseDate"]),
				CaseStatusId = Helper.nzInt(dr["CaseStatusId"]),
				CaseStatusChangeDate = Helper.nzDateTime(dr["CaseStatusChangeDate"]),
				CaseCloseReasonId = Helper.nzInt(dr["CaseCloseReasonId"]),
				LegalEntityNumber = Helper.nzStr(dr["LegalEntityNumber"]),
				CreditorName1 = Helper.nzStr(dr["CreditorName1"]),
				DebitorName1 = Helper.nzStr(dr["DebitorName1"]),
				TelveraCaseId = Helper.nzInt(dr["TelveraCaseId"]),
				IsNew = Helper.nzInt(dr["IsNew"]),
				LicenseNumber = Helper.nzStr(dr["LicenseNumber"]),
				CaseUnitedNum = Helper.nzStr(dr["CaseUnitedNum"]),
				IsUnited = Helper.nzInt(dr["IsUnited"])
			};
			if (loadParties)
			{
				// The true and false flags choose the creditor list and the debtor list for the
				// same case number.
				item.Creditors = partySide.GetCasePartyList(Helper.nzStr(dr["CaseNumber"]), true);
				item.Debitors = partySide.GetCasePartyList(Helper.nzStr(dr["CaseNumber"]), false);
			}
			
			return item;
		}

		/// <summary>
		/// Writes the name into CreditorName1 or DebitorName1 on every row with this case number,
		/// across all licenses, because the WHERE clause filters only by CaseNumber.
		/// </summary>
		public static void UpdateCaseParty(bool IsCreditor, string name, string caseNumber)
		{
			using (ItemCase db = new ItemCase(true))
			{
				UpdateCommand command = new UpdateCommand("ItemsCase");
				if (IsCreditor)
					command.Items.Add(new UpdateItem() { Field = "CreditorName1", Value = name, DataType = BaseCommandItem.enmDataTypes.dtText });
				else
					command.Items.Add(new UpdateItem() { Field = "DebitorName1", Value = name, DataType = BaseCommandItem.enmDataTypes.dtText });
				command.WhereStatement = "CaseNumber = '" + caseNumber.Replace("'", "''") + "'";
				string sql = command.ToString();
				db.db.ExecuteNonQuery(sql);
				
			}
		}

		/// <summary>
		/// Fills a temporary connected instance from the event data, then updates the row when
		/// ExistItem finds one for this case and license, and inserts a new row when it does not.
		/// </summary>
		public static void InsertOrUpdate(string licenseNumber, string caseNumber, int unitId, int entityDbId, Case caseModel, int eventType)
		{
			using (ItemCase db = new ItemCase(true))
			{
				
				db.licenseNumber = licenseNumber;
				db.CaseNumber = caseNumber;
				db.DateCreated = System.DateTime.Now;
				db.UnitId = unitId;
				db.CaseTypeId = caseModel.CaseTypeId;
				db.EntityIdLast = entityDbId;
				db.CaseOpenDate = caseModel.CaseOpenDate;
				db.CaseCloseDate = caseModel.CaseCloseDate;
				db.CaseStatusId = caseModel.CaseStatusId;
				db.CaseStatusChangeDate = caseModel.CaseStatusChangeDate;
				db.CaseCloseReasonId = caseModel.CaseCloseReasonId;
				// ToString is called on LegalEntityNumber, so it must not be null here.
				db.LegalEntityNumber = caseModel.LegalEntityNumber.ToString();
				db.CreditorName1 = "";
				db.DebitorName1 = "";
				db.TelveraCaseId = 0;
				db.IsNew = 1;
				db.IsUnited = eventType == 2570 ? 1 : 0;

				// ExistItem returns a row count or -1, not a database id, so dbID holds only a
				// count here and is used just for the greater-than-zero test.
				db.dbID = db.ExistItem(caseNumber, licenseNumber);
				if (db.dbID > 0)
				{
					// The update path writes fewer columns than the insert path: UnitId,
					// CaseTypeId, CaseOpenDate and the party names keep their stored values.
					db.UpdateToDb();
				}
				else
				{
					db.InsertToDb();
				}
			
			}
		}

		/// <summary>
		/// Changes only rows that already exist; when ExistItem finds no match, nothing is
		/// inserted.
		/// </summary>
		public static void UpdateInactivityStatus(string licenseNumber, string caseNumber, InActiveCaseData caseData, System.DateTime eventDate)
		{
			using (ItemCase db = new ItemCase(true))
			{
				db.licenseNumber = licenseNumber;
				db.CaseNumber = caseNumber;
				// When the planned closing date is unset (DateTime.MinValue), the stored text is
				// the status, then a space, then the event date as day/month/year; when it is set,
				// the status is stored unchanged.
				db.InactivityStatus = caseData.InactivityStatus + (caseData.PlannedDateForClosingCase == System.DateTime.MinValue ? " " + eventDate.ToString("dd/MM/yyyy") : "");
				db.InactivityCloseDate = caseData.PlannedDateForClosingCase;
				db.dbID = db.ExistItem(caseNumber, licenseNumber);
				if (db.dbID > 0)
				{
					db.UpdateToDbInactivityStatus();
				}			
			}
		}

		/// <summary>
		/// Dates left at DateTime.MinValue are left out of the insert rather than written.
		/// DateCreated uses the default ToString format, while the other dates use the fixed
		/// "yyyy-MM-dd" pattern. CreditorName1, DebitorName1 and TelveraCaseId are not inserted.
		/// </summary>
		private void InsertToDb()
		{
			InsertCommand command = new InsertCommand("ItemsCase");
			command.Items.Add(new InsertItem() { Field = "CaseNumber", Value = CaseNumber.ToString(), DataType = BaseCommandItem.enmDataTypes.dtText });
			command.Items.Add(new InsertItem() { Field = "DateCreated", Value = DateCreated.ToString(), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			command.Items.Add(new InsertItem() { Field = "UnitId", Value = UnitId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new InsertItem() { Field = "CaseTypeId", Value = CaseTypeId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new InsertItem() { Field = "EntityIdLast", Value = EntityIdLast.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			if (CaseOpenDate != System.DateTime.MinValue)
			{
				command.Items.Add(new InsertItem() { Field = "CaseOpenDate", Value = CaseOpenDate.ToString("yyyy-MM-dd HH:mm:ss.sss"), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			}
			if (CaseCloseDate != System.DateTime.MinValue)
			{
				command.Items.Add(new InsertItem() { Field = "CaseCloseDate", Value = CaseCloseDate.ToString("yyyy-MM-dd HH:mm:ss.sss"), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			}
			command.Items.Add(new InsertItem() { Field = "CaseStatusId", Value = CaseStatusId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			if (CaseStatusChangeDate != System.DateTime.MinValue)
			{
				command.Items.Add(new InsertItem() { Field = "CaseStatusChangeDate", Value = CaseStatusChangeDate.ToString("yyyy-MM-dd HH:mm:ss.sss"), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			}
			command.Items.Add(new InsertItem() { Field = "CaseCloseReasonId", Value = CaseCloseReasonId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new InsertItem() { Field = "LegalEntityNumber", Value = LegalEntityNumber.ToString(), DataType = BaseCommandItem.enmDataTypes.dtText });
			command.Items.Add(new InsertItem() { Field = "LicenseNumber", Value = licenseNumber.ToString(), DataType = BaseCommandItem.enmDataTypes.dtText });
			command.Items.Add(new InsertItem() { Field = "IsNew", Value = IsNew.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new InsertItem() { Field = "IsUnited", Value = IsUnited.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });

			string sql = command.ToString();
			db.ExecuteNonQuery(sql);
		}

		private void UpdateToDb()
		{
			UpdateCommand command = new UpdateCommand("ItemsCase");
			command.Items.Add(new UpdateItem() { Field = "EntityIdLast", Value = EntityIdLast.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			if (CaseCloseDate != System.DateTime.MinValue)
			{
				command.Items.Add(new UpdateItem() { Field = "CaseCloseDate", Value = CaseCloseDate.ToString("yyyy-MM-dd HH:mm:ss.sss"), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			}
			command.Items.Add(new UpdateItem() { Field = "CaseStatusId", Value = CaseStatusId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			if (CaseStatusChangeDate != System.DateTime.MinValue)
			{
				command.Items.Add(new UpdateItem() { Field = "CaseStatusChangeDate", Value = CaseStatusChangeDate.ToString("yyyy-MM-dd HH:mm:ss.sss"), DataType = BaseCommandItem.enmDataTypes.dtDateTime });
			}
			command.Items.Add(new UpdateItem() { Field = "CaseCloseReasonId", Value = CaseCloseReasonId.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new UpdateItem() { Field = "LegalEntityNumber", Value = LegalEntityNumber.ToString(), DataType = BaseCommandItem.enmDataTypes.dtText });
			// The IsNew value goes into the IsUpdate column, so an update leaves the IsNew column
			// as it was.
			command.Items.Add(new UpdateItem() { Field = "IsUpdate", Value = IsNew.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			command.Items.Add(new UpdateItem() { Field = "IsUnited", Value = IsUnited.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric });
			// Rows are matched by case number and the private licenseNumber field, so that field
			// must be set before this runs.
			command.WhereStatement = string.Format("CaseNumber = '{0}' AND LicenseNumber = '{1}'", CaseNumber.Replace("'", "''"), licenseNumber.Replace("'", "''"));
			string sql = command.ToString();
			db.ExecuteNonQuery(sql);
		}

		private void UpdateToDbInactivityStatus()
		{

			string sql = new UpdateCommand("ItemsCase")
			{
				Items = {
					new UpdateItem() { Field = "InactivityCloseDate", Value = InactivityCloseDate == System.DateTime.MinValue ? "" : InactivityCloseDate.ToString() , DataType = BaseCommandItem.enmDataTypes.dtDateTime },
					new UpdateItem() { Field = "InactivityStatus", Value = InactivityStatus.ToString() , DataType = BaseCommandItem.enmDataTypes.dtText }
				},
				WhereStatement = string.Format("CaseNumber = '{0}' AND LicenseNumber = '{1}'", CaseNumber.Replace("'", "''"), licenseNumber.Replace("'", "''"))
			}.ToString();

			db.ExecuteNonQuery(sql);
		}
		/// <summary>
		/// Checks if the record with the caseNumber exists in the database
		/// </summary>
		/// <param name="caseNumber">The case number</param>
		/// <param name="filterLicenseNumber">The LicenseNumber</param>
		/// <returns>-1 if it does not exist. The number of matching records if it exists.</returns>
		public int ExistItem(string caseNumber, string filterLicenseNumber)
		{
			// COUNT(*) returns the number of matching rows; a count of 0 is turned into -1, so
			// callers test for a value greater than zero.
			int ret = Helper.nzInt(db.ExecuteScalar(string.Format("SELECT COUNT(*) FROM ItemsCase WHERE CaseNumber = '{0}' AND LicenseNumber = '{1}'", caseNumber.Replace("'", "''"), filterLicenseNumber.Replace("'", "''"))));
			if (ret <= 0)
				return -1;
			return ret;
		}
		// DataBase
		private void InitDataAccess()
		{
			// Returns early when a connection already exists, so a repeated call does not open a
			// second one.
			if (db is object)
				return;
			db = new DataAccess();
		}

		public void Dispose()
		{
			// After the first call db is null, so later calls return at once.
			if (db is null)
				return;

			db.Dispose();
			db = null;
		}
	}
}
