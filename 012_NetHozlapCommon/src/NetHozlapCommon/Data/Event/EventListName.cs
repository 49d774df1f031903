/*
 * Keeps a fixed, static lookup from event and entity type keys to Hebrew display labels, and gives
 * each instance its own DataAccess handle. The dictionary is filled once, when the type is first
 * used, and is read without creating an instance. The handle is opened in the constructor and
 * released in Dispose, so callers should wrap instances in a using block. Nothing in the class
 * reads either the dictionary or the handle.
 */
using System;
using System.Collections.Generic;
using NetHozlapCommon.Shared;


namespace NetHozlapCommon.Data.Event
{
    /// <summary>
    /// Implements IDisposable only to release the DataAccess handle created by the constructor.
    /// </summary>
    public class EventListName : IDisposable
    {
        
        /// <summary>
        /// Static and shared by every caller in the process, not per instance. The collection
        /// initializer calls Add for each pair, so a key listed twice throws at type initialization
        /// and makes the whole class unusable. Lookups use the default string comparer, so they are
        /// case-sensitive: "Case" matches but "case" does not. The indexer throws
        /// KeyNotFoundException for an unlisted key. Several keys share one label, for example the
        /// New, Old and Other variants of the same case group, so a label cannot be mapped back to
        /// a single key.
        /// </summary>
        public static Dictionary<string, string> EventsName = new Dictionary<string, string>()
        {
 			{"AccountActivityOldPageForLawyer","תנועות דף חשבון מערכת מקור לעו''ד"},
			{"AccountActivityPageForLawyer","תנועה דף חשבון לעו''ד"},
			{"AddBankAccountToRepresentative","אירוע - הוספת חשבון בנק לבא כוח"},
			{"AddedOrReplacedAssistantData","מסייע בתיק"},
			{"AddedOrReplacedReceiverData","אירוע - הוספת/החלפת כונס"},
			{"Beeri","אירוע – הודעות"},
			{"CancelInfoOrderData","אירוע - ביטול צו מידע"},
			{"Case","פרטים כללים לתיק הוצל''פ"},
			{"CaseAlimonyNew","נתונים ייחודים לתיק הוצל''פ מסוג מזונות ביטוח לאומי"},
			{"CaseAlimonyOld","נתונים ייחודים לתיק הוצל''פ מסוג מזונות ביטוח לאומי"},
			{"CaseAlimonyOther","נתונים ייחודים לתיק הוצל''פ מסוג מזונות ביטוח לאומי"},
			{"CaseAssetsRealizationByReconstructive","נתונים ייחודיים לתיק הוצל''פ מסוג מימוש נכסים בהוראת משקם"},
			{"CaseExecutionProceedingCarSeizure","נתונים ייחודיים לתיק הוצל''פ מסוג ביצוע הליך"},
			{"CaseExecutionProceedingChattelsSeizure","נתונים ייחודיים לתיק הוצל''פ מסוג ביצוע הליך"},
			{"CaseExecutionProceedingSeizedRemoval","נתונים ייחודיים לתיק הוצל''פ מסוג ביצוע הליך"},
			{"CaseFeeType","נתונים יחודיים לתיק הוצל''פ מסוג כביש אגרה"},
			{"CaseMandateForTaxOrderCar","נתונים ייחודיים לתיק הוצל''פ הרשאה לפי פקודת מיסים"},
			{"CaseMandateForTaxOrderChattels","נתונים ייחודיים לתיק הוצל''פ הרשאה לפי פקודת מיסים"},
			{"CaseMandateForTaxOrderRealEstate","נתונים ייחודיים לתיק הוצל''פ הרשאה לפי פקודת מיסים"},
			{"CaseMortgageHypothecation","נתונים ייחודים לתיק הוצל''פ מסוג משכון משכנתא"},
			{"CaseOrderTypeVerdict","צו עשה"},
			{"CasePartyCreditor","זוכה בתיק"},
			{"CasePartyDebtor","חייב בתיק"},
			{"CasePash","מסלול התיק"},
			{"CasePromissoryNoteNew","נתונים ייחודים לתיק הוצל''פ מסוג שיקים ושטרות"},
			{"CasePromissoryNoteOld","נתונים ייחודים לתיק הוצל''פ מסוג שיקים ושטרות"},
			{"CaseProsecutionLimitedSumNew","נתונים ייחודים לתיק הוצל''פ מסוג תביעה על סכום קצוב "},
			{"CaseProsecutionLimitedSumOld","נתונים ייחודים לתיק הוצל''פ מסוג תביעה על סכום קצוב "},
			{"CaseVerdictGroupNew","נתונים ייחודים לתיק הוצל''פ מסוג פסק דין"},
			{"CaseVerdictGroupOld","נתונים ייחודים לתיק הוצל''פ מסוג פסק דין"},
			{"CaseVerdictGroupOther","נתונים ייחודים לתיק הוצל''פ מסוג פסק דין"},
			{"ClosePartyData","אירוע - סגירת גורם"},
			{"ConvertProtocol","פרוטוקול מוסב "},
			{"CreditorMoneySeizureData","אירוע - מימוש עיקול כספי זוכה"},
			{"CreditorMoneySeizureRealizationData","אירוע -  מימוש עיקול כספי זוכה "},
			{"Decision","החלטה"},
			{"DecreaseDebtData","אירוע - הקטנת חוב"},
			{"IncreaseDecreaseDebtFundData","אירוע – הקטנת/הגדלת קרן חוב"},
			{"ExecutionProceeding","הליך ביצוע"},
			{"ExecutionProceedingCarSeizureItem","פריט בהליך עיקול רכב"},
			{"ExecutionProceedingCarSeizureItemGeneralInfo","פריט בהליך עיקול רכב"},
			{"ExecutionProceedingCaseLimitationDetails","הגבלות לחייב בתיק"},
			{"ExecutionProceedingEventEntity","אירוע להליך ביצוע"},
			{"ExecutionProceedingRemovedItems","פריטים שסולקו"},
			{"ExecutionProceedingReporting","דיווח ביצוע"},
			{"ExecutionProceedingReportingItem","אירוע - ישות פריטים"},
			{"ExecutionProceedingThirdPartySeizureInterfaceItem","פריט בהליך ביצוע צד ג'"},
			{"FinancialDebtFund","קרן חוב "},
			{"FinancialDebtFundBillingPeriodParameters","קרן חוב פיגורים "},
			{"FinancialDebtFundCalculation","כלל חישוב"},
			{"FinancialDebtFundDebtors","חייבים לקרן "},
			{"FinancialDebtFundDetailsCheckCase","קרן חוב מסוג שיק  "},
			{"FinancialDebtFundDetailsFixedAmount","קרן חוב מסוג קרן חוב בתיק מסוג סכום קצוב "},
			{"FinancialDebtFundDetailsGeneral","שאר סוגי קרנות חוב ותיקים "},
			{"FinancialDebtFundDetailsResuscitation",""},
			{"FinancialDebtFundDetailsTollRoad","קרן חוב מסוג כביש אגרה "},
			{"FinancialFundsDelay","עיכוב כספים"},
			{"FinancialFundsSeizure","עיקול כספי זוכה"},
			{"FinancialGuarantee","עירבון"},
			{"FreeDelayedFundsData","אירוע - שחרור כספים מעוכבים"},
			{"GuaranteeOrCancelDepositData","אירוע - הפקדת/ביטול עירבון"},
			{"InformationOrder","צו מידע"},
			{"InformationOrderReply","אירוע - קבלת דיווח בגין צו מידע"},
			{"InformationOrderReplyAddress","מידע בנושא כתובות"},
			{"InOutInfoData","מידע בנושא כניסות ויציאות"},
			{"LimitDebtorData","הגבלות לחייב בתיק "},
			{"Motion","בקשה"},
			{"PaidFeeToIncreaseDebtFundData","אירוע- תשלום אגרה להגדלת קרן"},
			{"PaidGuaranteeData","אירוע - תשלום עירבון "},
			{"PaymentsFromMasav","אירוע - תשלומים ממס''ב"},
			{"PaymentsToMasav","אירוע –חיובים ממס\"ב"},
			{"ReceivedDeliveryAprroval","אירוע - קליטת אישור מסירה"},
			{"RefundDelayedFundsToDebtorData","אירוע - החזר כספים מעוכבים לחייב בתיק"},
			{"RefundDelayedFundsToDebtorInDiffCaseData","אירוע - החזר כספים מעוכבים לחייב בתיק אחר"},
			{"RefundFeeToCaseWinnerData","אירוע - החזר הוצאות הליך לזוכה בתיק"},
			{"RefundGuaranteeToDepositorInCaseData","אירוע - החזר עירבון למפקיד בתיק"},
			{"RefundProceedingFeesToCaseWinnerData","אירוע - החזר אגרה לזוכה בתיק"},
			{"RenewedSeizureData","אירוע - עיקול מתחדש"},
			{"ReplyNationalInsuranceIncome","מידע מביטוח לאומי"},
			{"ReportExecutedArrestData","אירוע - דיווח על ביצוע מאסר"},
			{"ReportManuallyOnExecutionProceedingData","אירוע - דיווח ידני על ביצוע הליך"},
			{"SeizureBankGuaranteeToDebtorInCaseData","אירוע - חילוט ערבות בנקאית לחייב בתיק"},
			{"SeizureBankGuaranteeToDebtorInDiffCaseData","אירוע - חילוט ערבות לחייב בתיק אחר"},
			{"SeizureBankGuaranteeToThirdPartyData","אירוע - חילוט ערבות בנקאית לצד שלישי"},
			{"SeizureGuaranteeToDebtorInCaseData","אירוע - חילוט עירבון לחייב בתיק"},
			{"SeizureGuaranteeToDebtorInDiffCaseData","אירוע - חילוט עירבון לחייב בתיק אחר"},
			{"SeizureGuaranteeToThirdPartyData","אירוע - חילוט עירבון לצד שלישי"},
			{"SignOrder","אירוע - חתימת צו"},
			{"Sitting","דיון"},
			{"SittingProtocol","דיון ופרוטוקול"},
			{"TransferDelayedFundsToThirdPartyData","אירוע - העברת כספים מעוכבים לצד שלישי"},
			{"UpdateCaseOfficeData","אירוע - העברת תיק ללשכה אחרת"},
			{"UpdatePaymentOrderData","אירוע - עדכון מצב הוראת תשלום"},
			{"Warning","אזהרות"},
			{"ReceiverAssignmentData","נתוני מינוי"},
			{"ReceiverReportData","דו\"ח שהוגש ע\"י כונס"},
			{"DebtorIdentification","נתוני זיהוי לחייב"},
			{"ReplyFinancialAsset","מידע בנושא נכסים כספיים"},
			{"ReplyOtherAssets","מידע בנושא נכסים לא כספיים"},
			{"ReplyVehicles","מידע בנושא רכב"},
			{"ReplyDismentles","מידע בנושא פירוקים"},
			{"ReplyDebtsAndExpenses","מידע בנושא חובות והוצאות"},
			{"ReplyCourts","מידע מבית משפט"},
			{"ReplyBankAccountEntry","מידע בנושא תנועות חשבון"},
			{"ExecutionProceedingRealEstateSeizureInterfaceItem","פריט בעיקול מקרקעין"},
			{"ReplyIsraeliBorderEntry","צו מידע בנושא כניסת החייב לארץ"},
			{"InActiveCaseData","התיק ממתין לסגירה"},
			{"RejectApproveCase","דחית תיק"},
			{"SubmissionTaskData","פעילות לצדדים"},
			{"DocumentsFromECA","מסמכים מרשות האכיפה והגבייה"},
			{"ReturnedPaymentsFromMasav","מידע בעקבות החזרה של מס\"ב תשלומים"},
			{"ReturnedPaymentsToMasav","מידע על החזרה של תקבולים באמצעות מס\"ב "},
			{"MoneySeizureRealizationInSeizuredCaseData","מימוש כספים מהתיק המעוקל"},
			{"CaptureAmountData","נתפסו כספי עיקול כספי זוכה"},
			{"RefundedAmountData","השבת כספים לתיק המעוקל"},
			{"RejectedMotion","דחית בקשה"},
			{"EventOnCase","נקבע ישיבת הסדר"},
			{"CasePartyLawyerDebtor","עורך דין לענייני צד"},
			{"ClosedMotion","בקשה נסגרה ע\"י המזכירות"},
			{"TrusteeDecisionInDebtClaim","הכרעה בתביעת חוב"},
			{"AggregatedFeeMovementsInCaseForLawyer","ריכוז נתוני אגרה שכט"},
			{"AccountActivityPageInUnionCaseForLawyer","דף חשבון בתיק איחוד"}

		};

        /// <summary>
        /// Null before construction and again after Dispose; InitDataAccess and Dispose both test
        /// it for null.
        /// </summary>
        private DataAccess db;
        /// <summary>
        /// Creates the handle right away, so every instance holds an open DataAccess until it is
        /// disposed.
        /// </summary>
        public EventListName()
        {
            InitDataAccess();
        }
        /// <summary>
        /// Guarded so that a second call keeps the existing handle instead of replacing it and
        /// losing the first one.
        /// </summary>
        private void InitDataAccess()
        {
            // Without this check a repeated call would create a second DataAccess and drop the
            // first one without disposing it.
            if (db != null)
            {
                return;
            }
            db = new DataAccess();
        }
        /// <summary>
        /// Can be called more than once: after the first call db is null and later calls return at
        /// once.
        /// </summary>
        public void Dispose()
        {
            if (db == null)
            {
                return;

            }
            // Disposed first and then set to null, so the null check above sees the released state
            // and an instance is never disposed twice.
            db.Dispose();
            db = null;
        }
    }

}
