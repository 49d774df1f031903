using System;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// The envelope for every motion type: Type goes out as an XML attribute, and each motion body
    /// is a nullable child that only appears when set.
    /// </summary>
    public class BaseMessage
    {
        public BaseMessage()
        {
            // MotionData is always created, so its element is written even for a message that only
            // fills another body.
            MotionData = new BaseMotionData();
        }
        /// <summary>
        /// Type is a public field, so it is serialized as well, and it starts empty rather than
        /// null, so the attribute is always present.
        /// </summary>
        [XmlAttribute("Type")]
        public string Type = String.Empty;
        public BaseMotionData MotionData { get; set; }       

        public BaseMotionThirdPartySeizure MotionThirdPartySeizure { get; set; }
        public BaseMotionSeizureCar MotionCarSeizure { get; set; }
        /// <summary>
        ///  עיכוב מועד דיון
        /// </summary>
        public BaseMotionSittingDateDelay MotionSittingDateDelay { get; set; }
        /// <summary>
        /// ביטול מועד
        /// </summary>
        public BaseMotionSittingDateCancel MotionSittingDateCancel { get; set; }
        /// <summary>
        /// בקשה לקביעת עיכוב בביצוע
        /// </summary>
        public BaseMotionExecutionProceedingDelay MotionExecutionProceedingDelay { get; set; }
        /// <summary>
        /// בקשה לביטול עיכוב ביצוע
        /// </summary>
        public BaseMotionExecutionProceedingCancel MotionExecutionProceedingCancel { get; set; }
        /// <summary>
        /// בקשה להוספת פרטים בדבר חידוש ביצוע
        /// </summary>
        public BaseMotionExecutionProceedingRenovation MotionExecutionProceedingRenovation { get; set; }
        /// <summary>
        /// בקשה להודעת חשבונות נאמנות
        /// </summary>
        public BaseMotionRepresentativeChangeAccount MotionRepresentativeChangeAccount { get; set; }
        /// <summary>
        /// בקשה להעברת תיק של יחידת הוצאה לפועל אחרת
        /// </summary>
        public BaseMotionTransferToOtherUnit MotionTransferToOtherUnit { get; set; }
        /// <summary>
        /// מחיקת סיבת שינוי סכום קרן מימון חוב
        /// </summary>
        public BaseDebtFundChangeReason DebtFundChangeReason { get; set; }
        /// <summary>
        /// בקשה להקטנת חוב
        /// </summary>
        public BaseMotionDecreaseDebt MotionDecreaseDebt { get; set; }
        /// <summary>
        /// בקשה להגבלת חייב מבלי להגביל חייב בתחום 3 חודשים
        /// </summary>
        public BaseMotionLimitDebtor MotionLimitDebtor { get; set; }
        /// <summary>
        /// This member and the two after MotionHabeasCorpus have no summary, unlike their
        /// neighbours.
        /// </summary>
        public BaseMotionLeavingPrevention MotionLeavingPrevention { get; set; }
        /// <summary>
        /// צו לחקירת שלישי
        /// </summary>
        public BaseMotionThirdPartyInvestigation MotionThirdPartyInvestigation { get; set; }
        /// <summary>
        /// בקשה לביטול החייב למרות היותו מוגבל ללא הגבלה
        /// </summary>
        public BaseMotionLimitUnlimitedDebtorCancel MotionLimitUnlimitedDebtorCancel { get; set; }
        /// <summary>
        /// בקשה לתפיסת מטלטלין
        /// </summary>
        public BaseMotionChattelsSeizure MotionChattelsSeizure { get; set; }
        /// <summary>
        /// צו פינוי
        /// </summary>
        public BaseMotionEvictionWarrant MotionEvictionWarrant { get; set; }
        /// <summary>
        /// הודעה על סגירת תיק חייב
        /// </summary>
        public BaseMotionCloseDebtorCase MotionCloseDebtorCase { get; set; }
        /// <summary>
        /// בקשה לחידוש עיכוב ביצוע
        /// </summary>
        public BaseMotionRenewedSeizure MotionRenewedSeizure { get; set; }
        /// <summary>
        /// בקשה לצו מאסר                      
        /// </summary>
        public BaseMotionArrestOrder MotionArrestOrder { get; set; }
        /// <summary>
        /// בקשה להוצאת צו להביא גוף
        /// </summary>
        public BaseMotionHabeasCorpus MotionHabeasCorpus { get; set; }
        public BaseMotionThirdPartySeizureRealization MotionThirdPartySeizureRealization { get; set; }
        public BaseMotionCarCatch MotionCarCatch { get; set; }
        /// <summary>
        /// בקשה לרישום חייב נמלט
        /// </summary>
        public BaseMotionEvaderDebtorRegistration MotionEvaderDebtorRegistration { get; set; }
        /// <summary>
        /// בקשה להוראה למסור מידע לצורך איתור החייב
        /// </summary>
        public BaseMotionWarrantConveyInformation MotionWarrantConveyInformation { get; set; }
        /// <summary>
        /// שינוי פרטי גורם שאינו מיוצג
        /// </summary>
        public BaseMotionChangeFactorDetailsNotRep MotionChangeFactorDetailsNotRep { get; set; }
        /// <summary>
        /// בקשה לתיק מדינה
        /// </summary>
        public BaseMotionStateEnterInfo MotionStateEnterInfo { get; set; }
        /// <summary>
        /// הוספת קרן מימון חוב             
        /// </summary>
        public BaseDebtFundIncreaseAdd DebtFundIncreaseAdd { get; set; }
        /// <summary>
        /// בקשה לפינוי
        /// </summary>
        public BaseMotionEvictionNotice MotionEvictionNotice { get; set; }
        /// <summary>
        /// בקשה לפינוי - פינוי
        /// </summary>
        public BaseMotionExpelSeizure MotionExpelSeizure { get; set; }
        /// <summary>
        /// בקשה לאישור מחיקת כספים
        /// </summary>
        public BaseMotionCreditorMoneyRealization MotionCreditorMoneyRealization { get; set; }
        /// <summary>
        /// בקשה לתפיסת כספי פקידה
        /// </summary>
        public BaseMotionCreditorMoneySeizure MotionCreditorMoneySeizure { get; set; }
        /// <summary>
        /// בקשה להגשת עיקול קצר
        /// </summary>
        public BaseMotionSubmissionTask MotionSubmissionTask { get; set; }
        /// <summary>
        /// בקשה להגשת תזכיר הגשת בקשה להוראה לתשלום מושהה בתנאים
        /// </summary>
        public BaseMotionMoneyDelay MotionMoneyDelay { get; set; }
        /// <summary>
        /// הודעה בירור ממצאים חייב
        /// </summary>
        public BaseMotionCaseDebtorRenovation MotionCaseDebtorRenovation { get; set; }
        /// <summary>
        /// דוח מסירת אזהרה למשלוח מכתב תראה אישי
        /// </summary>
        public BaseMotionWarningDeliveryReport WarningDeliveryReport { get; set; }
        /// <summary>
        /// בקשה לרישום תפיסת מקרקעין
        /// </summary>
        public BaseMotionRealEstateSeizureRegistration RealEstateSeizureRegistration { get; set; }
        /// <summary>
        /// בקשה למתן פירוט נכס דלא ניידי
        /// </summary>
        public BaseMotionDetailsRealEstateOfficialReceiver MotionDetailsRealEstateOfficialReceiver { get; set; }
        /// <summary>
        /// בקשה למתן פירוט רכב
        /// </summary>
        public BaseMotionDetailsCarOfficialReceiver MotionDetailsCarOfficialReceiver { get; set; }
        /// <summary>
        /// בקשה כללית
        /// </summary>
        public BaseMotionGeneral MotionGeneral { get; set; }

        /// <summary>
        /// בקשה למתן פירוט נכס אחר
        /// </summary>
        public BaseMotionDetailsOtherAssetOfficialReceiver MotionDetailsOtherAssetOfficialReceiver { get; set; }
        /// <summary>
        /// בקשה לאיתור חוב
        /// </summary>
        public BaseMotionDebtClaim DebtClaim { get; set; }
        /// <summary>
        /// הגשת חופשית
        /// </summary>
        public BaseMotionSubmissionDocumentUsingMotion SubmissionDocumentUsingMotion { get; set; }
        /// <summary>
        /// הודעה על הכרת החייב בחוב
        /// </summary>
        public BaseMotionDetailsRecognitionDebtorPays MotionDetailsRecognitionDebtorPays { get; set; }
        /// <summary>
        /// ביטול הודעה על הכרת החייב
        /// </summary>
        public BaseMotionDetailsCancelRecognitionDebtorPays MotionDetailsCancelRecognitionDebtorPays { get; set; }
        /// <summary>
        /// הודעה על סגירת תיק החייב מחוץ לאיחוד וסגירתו
        /// </summary>
        public BaseMotionCaseOutOfUnionAndClosing MotionDetailsCaseOutOfUnionAndClosing { get; set; }
        /// <summary>
        /// אישורי מכירת עיזבון דירת מגורים
        /// </summary>
        public BaseMotionSaleApproval MotionDetailsMotionDetailsSaleApproval { get; set; }
        /// <summary>
        /// בקשה לצו מכר פורמלי
        /// </summary>
        public BaseMotionFormalSaleOrder MotionFormalSaleOrder { get; set; }
        /// <summary>
        /// הגשת התנגדות להוראת הצקים פרעון 
        /// </summary>
        public BaseMotionPromissoryNoteResistance MotionDetailsPromissoryNoteResistance { get; set; }
        /// <summary>
        /// בקשה להארכת מועד להגשת ערעור להוראת השטרות לפירעון
        /// </summary>
        public BaseMotionProlongationPromissoryNoteResistance MotionDetailsProlongationPromissoryNoteResistance { get; set; }
        /// <summary>
        /// בקשה לקביעת מועד לדיון
        /// </summary>
        public BaseMotionResistanceToMotionForProsecution MotionDetailsResistanceToMotionForProsecution { get; set; }
        /// <summary>
        /// בקשה להארכת/קיצור מועד לקיום הדיון
        /// </summary>
        public BaseMotionProlongationResistanceForProsecution MotionDetailsProlongationResistanceForProsecution { get; set; }
        /// <summary>
        /// הגשת דוח לביניים
        /// </summary>
        public BaseMotionIntermediateReport MotionIntermediateReport { get; set; }
        /// <summary>
        /// הגשת דוח סופי על ידי כונס נכסים
        /// </summary>
        public BaseMotionOfficialRecieverFinalReport MotionOfficialRecieverFinalReport { get; set; }
        /// <summary>
        /// הגשת בקשה להסרת גורם מייצג
        /// </summary>
        public BaseMotionRepresentorChange MotionRepresentorChange { get; set; }
        /// <summary>
        /// הגשת בקשה לצירוף חייב 
        /// </summary>
        public BaseMotionAdditionDebtor MotionAdditionDebtor { get; set; }
        /// <summary>
        /// הגשת בקשה להזרמת הוראת קבע
        /// </summary>
        public BaseMotionDebitOrderPayment MotionDebitOrderPayment { get; set; }
        /// <summary>
        /// בדיקת תוקף הסדר פשרה
        /// </summary>
        public BaseMotionCompromiseSettlementValidity MotionCompromiseSettlementValidity { get; set; }
        /// <summary>
        /// הוספת גורם מייצג
        /// </summary>
        public BaseMotionRepresentorAdd MotionRepresentorAdd { get; set; }

    }

}
