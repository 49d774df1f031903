/*
 * Carries one debt-entry row of a case as public fields. Amounts and dates sit beside numeric
 * codes, and the Display attributes of those codes name a GroupName and Description. The row also
 * holds the case's active debt funds in the nested DebtFund list, each with its own balance,
 * beside the case-wide DebtCaseBalance. Nothing here computes or checks values, and the two
 * methods return fixed results whatever the fields hold.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Account activity row in the newer layout, with debit and credit kept in separate fields.
    /// </summary>
    public class AccountActivityPageForLawyer
    {
        [Display(Name = "מזהה תנועת חוב בתיק")]
        public int                                       DebtEntryId;

        [Display(Name = "מספר קרן", 
            GroupName = "rt_FinancialDebtFundType.DebtFundTypeID", 
            Description = "DebtFundTypeDesc")]
        public int                                       DebtFundTypeId;

        /// <summary>
        /// Both dates are DateTime values, so a row that never sets them holds DateTime.MinValue
        /// rather than an empty value.
        /// </summary>
        [Display(Name="תאריך ערך של התנועה")]
        public System.DateTime   ValueDate         ;

        [Display(Name="תאריך ביצוע התנועה")]
        public System.DateTime   ActivityDate      ;

        /// <summary>
        /// Debit and credit are two separate doubles that each default to 0. Nothing here nets
        /// them, so a reader who wants the net must subtract: debit 500 and credit 120 give 380.
        /// </summary>
        [Display(Name="סכום התנועה חובה")]
        public double    DebtFundDebt   ;

        [Display(Name="סכום התנועה זכות")]
        public double    DebtFundCredit ;
        
        /// <summary>
        /// The empty Name gives this code no label, unlike ActivityTypeId next to it, which also
        /// names a GroupName and Description.
        /// </summary>
        [Display(Name="")]
        public int                              ActivityTypeCode               ;

        [Display(Name="סוג פעילות", GroupName = "rt_FinancialRegistrationActivityType", Description = "Value")]
        public int                              ActivityTypeId                 ;
        
        [Display(Name="סוג טרנזקציה", GroupName = "rt_FinancialRegistrationTransactionType", Description = "Value")]
        public int                              TransactionTypeId              ;
        
        [Display(Name="סוג תנועת חוב בתיק", GroupName = "rt_FinancialRegistrationDebtEntryType", Description = "Value")]
        public int                              DebtEntryTypeId                ;
        
        [Display(Name="סוג רכיב חוב", GroupName = "rt_FinancialDebtComponentType", Description = "Value")]
        public int                              DebtComponentTypeId            ;
        
        /// <summary>
        /// ReasonId and LastChangeReasonID share one label but point at different GroupName values.
        /// Any display built from Name alone cannot tell them apart.
        /// </summary>
        [Display(Name="סיבה לשינוי קרן חוב", GroupName = "rt_DebtFundChangeReason.ReasonId", Description = "ReasonDesc")]
        public int                              ReasonId                       ;

        [Display(Name="סיבה לשינוי קרן חוב", GroupName = "rt_FinancialDebtFundLastChangeResonType", Description = "Value")]
        public int                              LastChangeReasonID             ;

        [Display(Name="מספר הליך בתיק")]
        public string                                    SourceCaseSequenceNum          ;
        
        [Display(Name="מספר הליך בתיק יעד")]
        public string                                    TargetCaseSequenceNum          ;

        [Display(Name="מס' החייב בתיק – שבגינו הפעולה בוצעה ")]
        public int                               OrdinalNumber                  ;

        [Display(Name="סוג קבלה", GroupName = "rt_FinancialReceiptType", Description = "Value")]
        public int                               ReceiptTypeId                  ;

        [Display(Name="התקבל מתיק")]
        public string                                    ReceivedFromCaseId             ;

        [Display(Name="סוג מוטב קרן חוב", GroupName = "rt_FinancialDebtFundBeneficiaryType", Description = "Value")]
        public int                               BenefactorTypeId               ;

        [Display(Name="מספר שובר/ דרישת תשלום", GroupName = "rt_FinancialRegistrationTransactionType", Description = "Value")]
        public string                                    PaymentDocumentNumber       ;
        
        /// <summary>
        /// ReceiptNumber is a long, while PaymentDocumentNumber and SapPaymentMethodTypeId are
        /// strings, so those two keep leading zeros and any non-digit text.
        /// </summary>
        [Display(Name="מספר קבלה")]
        public long                             ReceiptNumber                  ;
        
        [Display(Name=" סוג שיטת תשלום בסאפ", GroupName = "rt_SAPPaymentMethodType", Description = "Value")]
        public string                     SapPaymentMethodTypeId         ;
        
        [Display(Name="מספר הוראת תשלום")]
        public int                               PaymentOrderId                 ;
        
        /// <summary>
        /// Holds a single case-level balance; the per-fund balances are in DebtFundsList.
        /// </summary>
        [Display(Name="יתרת חוב עדכנית בתיק")]
        public double            DebtCaseBalance                ;
        
        [Display(Name="שם המשלם ")]
        public string                                    PayeeName                      ;
        
        [Display(Name="סכום הפקדה מקורי")]
        public double            DecreaseSum                    ;
        
        [Display(Name="תאריך הפקדה מקורי")]
        public System.DateTime         DecreaseDate                   ;

        /// <summary>
        /// Initialised to an empty list, so it is never null on a fresh instance and code can add
        /// funds without creating it. A row with no funds simply keeps zero items.
        /// </summary>
        [Display(Name="כל קרנות החוב הפעילות בתיק")]
        public List<DebtFund> DebtFundsList = new List<DebtFund>();

        /// <summary>
        /// Nested type for one debt fund of the case: its number within the case and its current
        /// balance. ShortName gives a shorter label for both fields.
        /// </summary>
        public class DebtFund
        {
            [Display(Name="מספר קרן חוב בתיק", ShortName = "שם קרן",
                GroupName = "rt_FinancialDebtFundType.DebtFundTypeID", 
                Description = "DebtFundTypeDesc", Prompt = "DebtFundCaseFromID:DebtFundCaseToID")]
            public int              CaseDebtFundNumber           ;

            [Display(Name="יתרת קרן חוב עדכנית בתיק", ShortName = "יתרה")]
            public double DebtFundBalance             ;
        };

        /// <summary>
        /// Returns true regardless of state and consults no field.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }

        /// <summary>
        /// Ignores the sql argument and returns an empty string every time.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
