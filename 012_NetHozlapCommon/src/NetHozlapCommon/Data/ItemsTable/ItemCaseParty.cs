/*
 * Reads and writes rows of the ItemsCaseParty table, one per creditor or debtor of a case, and
 * maps them to and from these objects. On the read side, GetCasePartyList and
 * GetCasePartyByTelveraCaseId run a SELECT that left-joins rt_City for the city name and orders by
 * OrdinalNumber. ReaderToObject then turns each row into an unconnected instance. On the write
 * side, InsertOrUpdateCreditor and InsertOrUpdateDebitor create a connected instance inside a
 * using block and copy the incoming party onto it. They ask ExistItem whether a matching row
 * exists, then call UpdateToDb or InsertToDb, and an insert of ordinal 1 also pushes the party's
 * name to ItemCase.UpdateCaseParty. Query methods use the db field, so they need an instance built
 * with connectDB true.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Model.Events;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.Data.ItemsTable
{
    /// <summary>
    /// מכיל את כל הפריטים לטבלת בעלי דין
    /// </summary>
    public class ItemCaseParty : IDisposable
    {
        /// <summary>
        /// Connection wrapper, created only through InitDataAccess when the constructor gets true,
        /// and released by Dispose; instances from the parameterless constructor or from
        /// ReaderToObject leave it null.
        /// </summary>
        private DataAccess db;

        public int dbID { get; set; }
        public string CaseNumber { get; set; }
        public int EntityIdLast { get; set; }
        public DateTime DateCreated { get; set; }
        public int IsCreditor { get; set; }
        public int ActivityStatusId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName
        {
            // Trim drops the joining space when one part is empty: FirstName "A" with LastName ""
            // gives "A", and two null parts give "".
            get { return (this.FirstName + " " + this.LastName).Trim(); }
        }
        public int OrdinalNumber { get; set; }
        public string LawyerLegalEntityNumber { get; set; }
        public int AuthenticationTypeId { get; set; }
        public string LegalEntityNumber { get; set; }
        public DateTime WarningDate { get; set; }
        public int TransmissionStatusId { get; set; }
        public string IsLimitedDebtor { get; set; }
        public float ParticipationPercent { get; set; }
        public string IsDebtorAbilityInvestigationExecuted { get; set; }
        public string IsExecutionProceedingDelay { get; set; }
        public int TelveraPartyId { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public int CityId { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// Set only by the static insert-or-update methods; InsertToDb writes it to the
        /// LicenseNumber column and ExistItem filters on it, but ReaderToObject never fills it.
        /// </summary>
        private string licenseNumber = string.Empty;

        public ItemCaseParty()
        {
        }

        /// <summary>
        /// The four text flags start as "" so the ToString calls in InsertToDb have a value even
        /// when a caller never assigns them, as InsertOrUpdateCreditor does for all four.
        /// </summary>
        public ItemCaseParty(bool connectDB)
        {
            if (connectDB)
            {
                InitDataAccess();
            }
            IsLimitedDebtor = "";
            LegalEntityNumber = "";
            IsDebtorAbilityInvestigationExecuted = "";
            IsExecutionProceedingDelay = "";
        }

        /// <summary>
        /// מחזיר את רשימת בעלי כוח דין
        /// </summary>
        public List<ItemCaseParty> GetCasePartyList(string caseNumber, bool isCreditor)
        {
            List<ItemCaseParty> q = new List<ItemCaseParty>();
            // Single quotes in caseNumber are doubled so the value stays one SQL literal, and null
            // becomes ""; isCreditor becomes 1 or 0 to match the integer column. The LEFT JOIN
            // keeps parties whose CityID has no rt_City row, and those rows get a DBNull CityName.
            System.Data.IDataReader dr = db.ExecuteReader(string.Format(@"SELECT ItemsCaseParty.*,rt_City.Value AS CityName FROM ItemsCaseParty LEFT JOIN rt_City ON ItemsCaseParty.CityID = rt_City.RowKey WHERE CaseNumber = '{0}' AND IsCreditor =  {1} ORDER BY OrdinalNumber", (caseNumber ?? string.Empty).Replace("'", "''"), (isCreditor ? 1 : 0)));
            while (dr.Read())
            {
                q.Add(ReaderToObject(dr));
            }
            // The reader is closed before the list is returned, so callers get fully built objects
            // with no open cursor.
            dr.Dispose();
            dr = null;
            return q;
        }

        public List<ItemCaseParty> GetCasePartyByTelveraCaseId(int telveraCaseId, bool isCreditor)
        {
            List<ItemCaseParty> q = new List<ItemCaseParty>();
            // Same shape as GetCasePartyList, filtered on TelveraPartyId and ordered by
            // OrdinalNumber.
            System.Data.IDataReader dr = db.ExecuteReader(string.Format(@"SELECT ItemsCaseParty.*,rt_City.Value AS CityName FROM ItemsCaseParty LEFT JOIN rt_City ON ItemsCaseParty.CityID = rt_City.RowKey WHERE TelveraPartyId = '{0}' AND IsCreditor =  {1} ORDER BY OrdinalNumber", telveraCaseId, (isCreditor ? 1 : 0)));
            while (dr.Read())
            {
                q.Add(ReaderToObject(dr));
            }
            dr.Dispose();
            dr = null;
            return q;
        }

        /// <summary>
        /// הפיכת ה-dr לפריט
        /// </summary>
        private static ItemCaseParty ReaderToObject(System.Data.IDataReader dr)
        {
            // Passing false means no connection is opened per row; the text flags the constructor
            // resets are overwritten below.
            ItemCaseParty q = new ItemCaseParty(false);
            q.dbID = Helper.nzInt(dr["dbID"]);
            q.CaseNumber = Helper.nzStr(dr["CaseNumber"]);
            q.EntityIdLast = Helper.nzInt(dr["EntityIdLast"]);
            q.DateCreated = Helper.nzDateTime(dr["DateCreated"]);
            q.IsCreditor = Helper.nzInt(dr["IsCreditor"]);
            q.ActivityStatusId = Helper.nzInt(dr["ActivityStatusId"]);
            q.FirstName = Helper.nzStr(dr["FirstName"]);
            q.LastName = Helper.nzStr(dr["LastName"]);
            q.OrdinalNumber = Helper.nzInt(dr["OrdinalNumber"]);
            q.LawyerLegalEntityNumber = Helper.nzStr(dr["LawyerLegalEntityNumber"]);
            q.AuthenticationTypeId = Helper.nzInt(dr["AuthenticationTypeId"]);
            q.LegalEntityNumber = Helper.nzStr(dr["LegalEntityNumber"]);
            q.WarningDate = Helper.nzDateTime(dr["WarningDate"]);
            q.TransmissionStatusId = Helper.nzInt(dr["TransmissionStatusId"]);
            q.IsLimitedDebtor = Helper.nzStr(dr["IsLimitedDebtor"]);
            // ParticipationPercent is converted inline: DBNull gives 0f, and any other value goes
            // through Convert.ToSingle.
            q.ParticipationPercent = (dr["ParticipationPercent"] is DBNull) ? 0f : Convert.ToSingle(dr["ParticipationPercent"]);
            q.IsDebtorAbilityInvestigationExecuted = Helper.nzStr(dr["IsDebtorAbilityInvestigationExecuted"]);
            q.IsExecutionProceedingDelay = Helper.nzStr(dr["IsExecutionProceedingDelay"]);
            q.TelveraPartyId = Helper.nzInt(dr["TelveraPartyId"]);
            q.Address = Helper.nzStr(dr["Address"]);
            // City comes from the joined rt_City.Value (aliased CityName), not from the table's
            // own City column, while CityId keeps the key.
            q.City = Helper.nzStr(dr["CityName"]);
            q.ZipCode = Helper.nzStr(dr["ZipCode"]);
            q.CityId = Helper.nzInt(dr["CityId"]);
            q.EmailAddress = Helper.nzStr(dr["EmailAddress"]);
            return q;
        }

        /// <summary>
        /// Writes one creditor row keyed by case number, license number, ordinal and IsCreditor 1.
        /// Debtor-only fields are not copied, so WarningDate stays DateTime.MinValue,
        /// TransmissionStatusId and ParticipationPercent stay 0, and the flags stay "" when
        /// InsertToDb runs.
        /// </summary>
        public static void InsertOrUpdateCreditor(string licenseNumber, string caseNumber, int unitId, int entityDbId, CasePartyCreditor party)
        {
            // The using block disposes the instance's DataAccess when the write ends or throws.
            using (ItemCaseParty itm = new ItemCaseParty(true))
            {
                itm.EntityIdLast = entityDbId;
                itm.licenseNumber = licenseNumber;
                itm.CaseNumber = caseNumber;
                itm.DateCreated = DateTime.Now;
                itm.IsCreditor = 1;
                itm.ActivityStatusId = party.ActivityStatusId;
                itm.FirstName = party.FirstName ?? "";
                itm.LastName = party.LastName ?? "";
                itm.OrdinalNumber = party.OrdinalNumber;
                itm.LawyerLegalEntityNumber = party.LawyerLegalEntityNumber ?? ""; 
                itm.AuthenticationTypeId = party.AuthenticationTypeId;
                itm.LegalEntityNumber = party.LegalEntityNumber ?? "";
                // A party written here always gets TelveraPartyId 0.
                itm.TelveraPartyId = 0;
                itm.Address = party.StreetName ?? "";
                // Set to "" because InsertToDb calls ToString on it; on read, the name is resolved
                // again from CityId through the rt_City join.
                itm.City = string.Empty;
                // The creditor path formats ZipCode directly, while the debtor path first runs it
                // through Helper.nzInt.
                itm.ZipCode = party.ZipCode.ToString();
                itm.CityId = party.CityId;
                //check if already exist
                itm.dbID = itm.ExistItem(caseNumber, licenseNumber,itm.OrdinalNumber,itm.IsCreditor);
                if (itm.dbID > 0)
                {
                    itm.UpdateToDb();
                }
                else
                {
                    itm.InsertToDb();
                }
            }
        }

        /// <summary>
        /// Same keying as the creditor path but with IsCreditor 0. It also copies warning date,
        /// transmission status, limited-debtor flag, participation percent, the two proceeding
        /// flags and the email address.
        /// </summary>
        public static void InsertOrUpdateDebitor(string licenseNumber, string caseNumber, int unitId, int entityDbId, CasePartyDebtor party)
        {
            using (ItemCaseParty itm = new ItemCaseParty(true))
            {
                itm.EntityIdLast = entityDbId;
                itm.licenseNumber = licenseNumber;
                itm.CaseNumber = caseNumber;
                itm.DateCreated = DateTime.Now;
                itm.IsCreditor = 0;
                itm.ActivityStatusId = party.ActivityStatusId;
                itm.FirstName = party.FirstName ?? "";
                itm.LastName = party.LastName ?? "";
                itm.OrdinalNumber = party.OrdinalNumber;
                itm.LawyerLegalEntityNumber = party.LawyerLegalEntityNumber ?? "";
                itm.AuthenticationTypeId = party.AuthenticationTypeId;
                itm.LegalEntityNumber = party.LegalEntityNumber ?? "";
                itm.WarningDate = party.WarningDate;
                itm.TransmissionStatusId = party.TransmissionStatusId;
                itm.IsLimitedDebtor = party.IsLimitedDebtor ?? "";
                itm.ParticipationPercent = party.ParticipationPercent;
                itm.IsDebtorAbilityInvestigationExecuted = party.IsDebtorAbilityInvestigationExecuted ?? "";
                itm.IsExecutionProceedingDelay = party.IsExecutionProceedingDelay ?? "";
                itm.Address = party.StreetName ?? "";
                itm.City = string.Empty;
                // Helper.nzInt normalises the zip code before formatting, so the stored text is an
                // integer string.
                itm.ZipCode = Helper.nzInt(party.ZipCode).ToString();
                itm.CityId = party.CityId;
                // May be null here; InsertToDb adds the email column only when the value is
                // non-empty.
                itm.EmailAddress = party.EmailAddress;
                itm.TelveraPartyId = 0;

                //check if already exist
                itm.dbID = itm.ExistItem(caseNumber, licenseNumber, itm.OrdinalNumber, itm.IsCreditor);
                if (itm.dbID > 0)
                {
                    itm.UpdateToDb();
                }
                else
                {
                    itm.InsertToDb();
                }
            }
        }


        /// <summary>
        /// מכניס פרט לבעל כח דין
        /// </summary>
        private void InsertToDb()
        {
            // InsertCommand collects field, value and type items for ItemsCaseParty, and its
            // ToString below produces the INSERT text that is executed.
            InsertCommand ins = new InsertCommand("ItemsCaseParty");
            ins.Items.Add(new InsertItem() { Field = "EntityIdLast", Value = this.EntityIdLast.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "CaseNumber", Value = this.CaseNumber.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "LicenseNumber", Value = this.licenseNumber.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            // DateCreated uses DateTime.ToString(), which follows the current culture, whereas
            // WarningDate goes through Helper.ToMsSqlDateTime as a dtDate item.
            ins.Items.Add(new InsertItem() { Field = "DateCreated", Value = this.DateCreated.ToString(), DataType = InsertItem.enmDataTypes.dtDateTime });
            ins.Items.Add(new InsertItem() { Field = "IsCreditor", Value = this.IsCreditor.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "ActivityStatusId", Value = this.ActivityStatusId.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "FirstName", Value = this.FirstName.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "LastName", Value = this.LastName.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "OrdinalNumber", Value = this.OrdinalNumber.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "LawyerLegalEntityNumber", Value = this.LawyerLegalEntityNumber.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "AuthenticationTypeId", Value = this.AuthenticationTypeId.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "LegalEntityNumber", Value = this.LegalEntityNumber.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "WarningDate", Value = Helper.ToMsSqlDateTime(this.WarningDate), DataType = InsertItem.enmDataTypes.dtDate });
            ins.Items.Add(new InsertItem() { Field = "TransmissionStatusId", Value = this.TransmissionStatusId.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "IsLimitedDebtor", Value = this.IsLimitedDebtor.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "ParticipationPercent", Value = this.ParticipationPercent.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });            
            ins.Items.Add(new InsertItem() { Field = "IsDebtorAbilityInvestigationExecuted", Value = this.IsDebtorAbilityInvestigationExecuted.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "IsExecutionProceedingDelay", Value = this.IsExecutionProceedingDelay.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "TelveraPartyId", Value = this.TelveraPartyId.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            ins.Items.Add(new InsertItem() { Field = "Address", Value = this.Address.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "City", Value = this.City.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "ZipCode", Value = this.ZipCode.ToString(), DataType = InsertItem.enmDataTypes.dtText });
            ins.Items.Add(new InsertItem() { Field = "CityId", Value = this.CityId.ToString(), DataType = InsertItem.enmDataTypes.dtNumeric });
            // When the email is null or empty the column is left out of the INSERT entirely,
            // rather than being written as an empty string.
            if (!string.IsNullOrEmpty(this.EmailAddress))
            {
                ins.Items.Add(new InsertItem() { Field = "EmailAddress", Value = this.EmailAddress, DataType = InsertItem.enmDataTypes.dtText });
            }
            string sql = ins.ToString();
            db.ExecuteNonQuery(sql);

            // Ordinal 1 marks the lead party on its side. After the insert, its trimmed full name,
            // creditor flag and case number go to ItemCase.UpdateCaseParty, so inserting creditor
            // ordinal 1 updates the creditor side of that case.
            if (this.OrdinalNumber == 1)
            {
                ItemCase.UpdateCaseParty(this.IsCreditor == 1, (this.FirstName + " " + this.LastName).Trim(), this.CaseNumber);
            }

        }

        /// <summary>
        /// מעדכן פרט לבעל כח דין
        /// </summary>
        private void UpdateToDb()
        {
        }

        /// <summary>
        /// האם קיים כבר בעל דין במקרה שכזה
        /// </summary>
        public int ExistItem(string caseNumber, string filterLicenseNumber, int ordinalNumber, int isCreditor)
        {
            // Counts rows matching case, license, ordinal and the instance's IsCreditor; quotes in
            // the two text filters are doubled before formatting.
            int q = Helper.nzInt(db.ExecuteScalar(string.Format(@"SELECT COUNT(*) FROM ItemsCaseParty WHERE CaseNumber = '{0}' AND LicenseNumber = '{1}' AND OrdinalNumber = {2} AND IsCreditor = {3}", caseNumber.Replace("'", "''"), filterLicenseNumber.Replace("'", "''"), ordinalNumber.ToString(), this.IsCreditor.ToString())));
            // A count of zero maps to -1, so callers can test > 0; any positive result is the
            // number of matching rows.
            if (q <= 0)
                return -1;
            return q;
        }


        /// <summary>
        /// Creates the connection only once; a repeated call keeps the existing DataAccess.
        /// </summary>
        private void InitDataAccess()
        {
            if (this.db == null)
            {
                this.db = new DataAccess();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// A second call, or a call on an instance that never connected, returns at the null check.
        /// </summary>
        public void Dispose()
        {
            if (this.db == null)
                return;
            this.db.Dispose();
            this.db = null;
        }

        #endregion
    }
}
