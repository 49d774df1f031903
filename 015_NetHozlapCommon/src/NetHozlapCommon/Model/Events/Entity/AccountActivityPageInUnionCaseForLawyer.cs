/*
 * Describes debt-entry movements that span several cases: each row names its own case, the case
 * money came from and the case it went to. Amounts, identifiers and numbers are held as strings,
 * not numeric types. Per-case balances sit in the CasesDebtBalances list and one payment-demand
 * record sits in DebitOrder. Both are created with the instance, so neither is null on a new
 * object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AccountActivityPageInUnionCaseForLawyer
    {
        /// <summary>
        /// OrderByCol is a plain string with no ordering rule in this class. Sorting by it compares
        /// text, so "10" sorts before "9".
        /// </summary>
        [Display(Name = "שדה שמשמש למיון (לא לשימוש)", AutoGenerateField = true)]
        public string                                    OrderByCol;

        [Display(Name="מזהה תנועת חוב")]
        public string                                    DebtEntryID;

        [Display(Name = "נוצרה מחלוקת כספים של תנועת חוב (לא לשימוש)", AutoGenerateField = true)]
        public string                                    CreatedByMoneyDistributionOfDebtEntryID;
        
        [Display(Name="מזהה תיק")]
        public string                                    CaseID;

        [Display(Name="מספר תיק")]
        public string                                    CaseDisplayIdentifier;

        [Display(Name="תאריך ערך")]
        public System.DateTime       ValueDate;

        [Display(Name = "קוד סוג תנועת חוב", AutoGenerateField = true)]
        public int                                       DebtEntryTypeID;

        [Display(Name="תאור סוג תנועת חוב")]
        public string                                    DebtEntryTypeName;

        [Display(Name="מזהה חייב בתיק")]
        public string                                    DebtorCaseLegalEntityID;

        /// <summary>
        /// MovementSum and ReceiptSum are strings, so summing or comparing them needs parsing
        /// first. An empty or null value has no numeric meaning here.
        /// </summary>
        [Display(Name="סכום התנועה")]
        public string                                    MovementSum;

        [Display(Name="מזהה קבלה", GroupName = "rt_FinancialReceiptType", Description = "Value")]
        public string                                    ReceiptID;

        [Display(Name="מספר קבלה")]
        public string                                    ReceiptNumber;

        [Display(Name="שם המשלם")]
        public string                                    PayeeLastName;

        [Display(Name="סכום התקבול")]
        public string                                    ReceiptSum;

        [Display(Name="התקבל ממזהה תיק")]
        public string                                    ReceivedFromCaseID;

        [Display(Name="הועבר למזהה תיק")]
        public string                                    SentToCaseID;

        [Display(Name="הועבר למספר תיק")]
        public string                                    ToCaseIdentifier;

        /// <summary>
        /// Holds one case's balance within the group. IsMainCase defaults to false, so only entries
        /// that set it are flagged as the main case.
        /// </summary>
        public class CaseDebtBalance
        {
            [Display(Name="מספר תיק")]
            public string                                CaseDisplayIdentifier;

            [Display(Name="יתרת תיק")]
            public string                                DebtSum;

            [Display(Name="האם תיק ראשי")]
            public bool                                  IsMainCase;
        };

        /// <summary>
        /// Created empty here so callers can add to it at once; an empty list just means no
        /// balances were supplied.
        /// </summary>
        [Display(Name="")]
        public List<CaseDebtBalance>                     CasesDebtBalances                                 = new List<CaseDebtBalance>();
        
        public class DebitOrders
        {
            [Display(Name="סכום דרישת התשלום")]
            public string DebitOrderSum;

            [Display(Name="תאריך יצירת דרישת התשלום")]
            public System.DateTime InitiateDate;

            [Display(Name="יום התשלום")]
            public string PaymentDay;

            [Display(Name="סוג דרישת התשלום", GroupName = "rt_OrderType", Description = "Value")]
            public string DebitOrderTypeID;
        };

        /// <summary>
        /// A single DebitOrders object, not a list, created with the instance. Its InitiateDate
        /// stays DateTime.MinValue until set.
        /// </summary>
        public DebitOrders DebitOrder = new DebitOrders();

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
