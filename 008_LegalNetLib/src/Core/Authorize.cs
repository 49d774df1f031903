/*
 * Answers a yes/no permission question for the current user. The enum value is turned into a
 * column name, and that column is read from the current user's row in tblBankOwner and converted
 * to a bool by Helper.nzBool. Each call opens its own connection.
 */
using LegalNetLib.Data;
using LegalNetLib.Shared;
using System;

namespace LegalNetLib.Core
{
    public class Authorize
    {
        
        /// <summary>
        /// GetAuthValue matches each member one by one and turns it into a column name; the numeric
        /// values themselves never reach the SQL.
        /// </summary>
        public enum enumAuthKey
        {
            //These are flags from db if allow or deny
            AuthCaseNewDeny = 1,
            AuthCheckPopDeny = 2,
            AuthHozlapCaseListDeny = 3,
            AuthCaseListShowClosedDeny = 4,
            AuthReportsDeny = 5,
            AuthOptionsDeny = 6,
            AuthAlertRetainer = 7,
            BlockInOutEdit = 8,
            AuthZnBillEntry = 9,
            AuthZinBillBI = 10,
            AuthZnInvoiceEntry=11,
            AuthZnCaseEdit=12,
            AuthZnCaseAgree=13,
            AuthZnRptAllow=14,
            AllowFaySpanManager=15,
            AuthOwnerBilEdit=16,
            AuthDisableCourtCalendaerEdit = 17,
        }

        /// <summary>
        /// The if-chain maps the key to a column name. Most columns carry the member's own name,
        /// but two differ, so a new member needs its own mapping added here as well.
        /// </summary>
        public static bool GetAuthValue(enumAuthKey key)
        {
            string keyName = string.Empty;

            // AuthOwnerBilEdit reads column OwnerBilEdit, without the Auth prefix.
            if (key == enumAuthKey.AuthOwnerBilEdit)
                keyName = "OwnerBilEdit";

            if (key == enumAuthKey.AuthCaseNewDeny)
                keyName = "AuthCaseNewDeny";
            if (key == enumAuthKey.AuthCheckPopDeny)
                keyName = "AuthCheckPopDeny";
            if (key == enumAuthKey.AuthHozlapCaseListDeny)
                keyName = "AuthHozlapCaseListDeny";
            if (key == enumAuthKey.AuthCaseListShowClosedDeny)
                keyName = "AuthCaseListShowClosedDeny";
            if (key == enumAuthKey.AuthReportsDeny)
                keyName = "AuthReportsDeny";
            if (key == enumAuthKey.AuthOptionsDeny)
                keyName = "AuthOptionsDeny";
            if (key == enumAuthKey.BlockInOutEdit)
                keyName = "BlockInOutEdit";
            if (key == enumAuthKey.AuthAlertRetainer)
                keyName = "AuthAlertRetainer";
            if (key == enumAuthKey.AuthDisableCourtCalendaerEdit)
                keyName = "AuthDisableCourtCalendaerEdit";            

            if (key == enumAuthKey.AllowFaySpanManager)
                keyName = "AllowFaySpanManager";

            if (key == enumAuthKey.AuthZnBillEntry)
                keyName = "AuthZnBillEntry";
            if (key == enumAuthKey.AuthZinBillBI)
                keyName = "AuthZinBillBI";
            if (key == enumAuthKey.AuthZnInvoiceEntry)
                keyName = "AuthZnInvoiceEntry";

            if (key == enumAuthKey.AuthZnCaseEdit)
                keyName = "AuthZnCaseEdit";
            if (key == enumAuthKey.AuthZnCaseAgree)
                keyName = "AuthZnCaseAgree";
            // AuthZnRptAllow reads column AuthZnRpt, without the Allow suffix.
            if (key == enumAuthKey.AuthZnRptAllow)
                keyName = "AuthZnRpt";

            using (DataAccess db = new DataAccess())
            {
                // The user name is quoted with doubled apostrophes, but the column name goes in
                // bare, so it has to be an existing column of tblBankOwner.
                return Helper.nzBool(db.ExecuteScalar(string.Format("SELECT {0} FROM tblBankOwner WHERE OwenrName=N'{1}'", keyName, RegData.CurrentUserName.Replace("'", "''"))));
            }
        }

    }
}
