using System.ComponentModel.DataAnnotations;
namespace ObroRix.ViewModel
{
    /// <summary>
    /// Form model for an eviction, return-of-property or mandatory order. Upper-case keys C1 to C21
    /// and lower-case keys c1, c2 and c6 are used side by side, so "C6" and "c6" are different
    /// fields.
    /// </summary>
    public class P209 : BaseOpenCase
    {
        /// <summary>
        /// Every string property is set to empty. IsDescriptionOrderOther and IsJudgmentDetails are
        /// strings despite their names, so they are included here.
        /// </summary>
        public P209()
        {
            CourtDescription = string.Empty;
            DateJudgment = string.Empty;
            OtherProcessDescription = string.Empty;
            NumCase = string.Empty;
            MessageDateJudgmentToDebtor = string.Empty;
            ObjectDetails = string.Empty;
            DescriptionEvacuation = string.Empty;
            IsDescriptionOrderOther = string.Empty;
            IsJudgmentDetails = string.Empty;
            ExistFilePower = string.Empty;
            RevaluedAmount = string.Empty;
            Search = string.Empty;
            YouDidAnAct = string.Empty;
            OtherDescription = string.Empty;
            TheDateForExecutionOfAMandatoryOrder = string.Empty;
        }

        #region ParamIn

        /// <summary>
        /// פינוי
        /// </summary>
        [Display(Name = "C1", ShortName = "פינוי")]
        public bool IsEvacuation { get; set; }

        /// <summary>
        /// השבת מיטלטלין
        /// </summary>
        [Display(Name = "C2", ShortName = "השבת מיטלטלין")]
        public bool IsPersonalProperty { get; set; }

        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "C3", ShortName = "אחר")]
        public bool IsOther { get; set; }

        /// <summary>
        /// בימייש
        /// </summary>
        [Display(Name = "C5", ShortName = "בימייש")]
        public bool IsCourt { get; set; }

        /// <summary>
        /// בימייש פריטי
        /// </summary>
        [Display(Name = "T11", ShortName = " בימייש פריטי")]
        public string CourtDescription { get; set; }

        /// <summary>
        /// ביצוע אחר
        /// </summary>
        [Display(Name = "C6", ShortName = "ביצוע אחר")]
        public bool IsOtherProcess { get; set; }

        /// <summary>
        /// פריטי אחר
        /// </summary>
        [Display(Name = "T12", ShortName = "פריטי אחר")]
        public string OtherProcessDescription { get; set; }

        /// <summary>
        /// מס' תיק 
        /// </summary>
        [Display(Name = "T1", ShortName = "מס' תיק ")]
        public string NumCase { get; set; }


        /// <summary>
        /// תאריך פסייד
        /// </summary>
        [Display(Name = "T2", ShortName = "תאריך פסייד")]
        public string DateJudgment { get; set; }

        /// <summary>
        /// מועד המצאה לחייב
        /// </summary>
        [Display(Name = "T3", ShortName = "מועד המצאה לחייב")]
        public string MessageDateJudgmentToDebtor { get; set; }

        /// <summary>
        /// ניתן פטור מאגרה בבימייש
        /// </summary>
        [Display(Name = "C7", ShortName = "ניתן פטור מאגרה בבימייש")]
        public bool IsFeeExemptionCourt { get; set; }

        /// <summary>
        /// עיקול זמני בבימייש
        /// </summary>
        [Display(Name = "C8", ShortName = "עיקול זמני בבימייש")]
        public bool IsForeclosureTimeCourt { get; set; }

        /// <summary>
        /// מצהיר על קביעה פסייד
        /// </summary>
        [Display(Name = "C9", ShortName = "מצהיר על קביעה פסייד")]
        public bool IsDeclaresJudgment { get; set; }

        /// <summary>
        /// בקשה לדחייה  תשלום אגרה
        /// </summary>
        [Display(Name = "C10", ShortName = "בקשה לדחייה  תשלום אגרה")]
        public bool IsRequestToDelayPaymentOfAFee { get; set; }

        /// <summary>
        /// פירוט החזרת חפץ
        /// </summary>
        [Display(Name = "T4", ShortName = "פירוט החזרת חפץ")]
        public string ObjectDetails { get; set; }

        /// <summary>
        /// פירוט לפינוי
        /// </summary>
        [Display(Name = "T5", ShortName = "פירוט לפינוי")]
        public string DescriptionEvacuation { get; set; }

        /// <summary>
        /// פירוט צו אחר
        /// </summary>
        [Display(Name = "T6", ShortName = "פירוט צו אחר")]
        public string IsDescriptionOrderOther { get; set; }

        /// <summary>
        /// פרטי פסייד
        /// </summary>
        [Display(Name = "T7", ShortName = "פרטי פסייד")]
        public string IsJudgmentDetails { get; set; }

        /// <summary>
        /// פסייד מאושר
        /// </summary>
        [Display(Name = "C14", ShortName = "פסייד מאושר")]
        public bool IsApprovedJudgment { get; set; }

        /// <summary>
        /// יפוי כח      
        /// </summary>
        [Display(Name = "C15", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }

        /// <summary>
        /// יפוי כח כלל מספר        
        /// </summary>
        [Display(Name = "T8", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }

        /// <summary>
        /// פטור מאגרה עפיי' דין
        /// </summary>
        [Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }

        /// <summary>
        /// בקשה לדחיית תשלום
        /// </summary>
        [Display(Name = "c2", ShortName = "בקשה לדחיית תשלום")]
        public bool IsAskDelayFee { get; set; }

        /// <summary>
        /// תשלומים
        /// </summary>
        [Display(Name = "c6", ShortName = "תשלומים")]
        public bool IsPayments { get; set; }

        /// <summary>
        /// סכום משוערך למועד הגשה
        /// </summary>
        [Display(Name = "L18", ShortName = "סכום משוערך למועד הגשה")]
        public string RevaluedAmount { get; set; }
        /// <summary>
        /// חיפוש
        /// </summary>
        [Display(Name = "T9", ShortName = "חיפוש")]
        public string Search { get; set; }
        /// <summary>
        /// עשיית מעשה
        /// </summary>
        [Display(Name = "T10", ShortName = "צו עשית מעשה")]
        public string YouDidAnAct { get; set; }
        /// <summary>
        /// פינוי מושכר
        /// </summary>
        [Display(Name = "C11", ShortName = " פינוי מושכר")]
        public bool IsEvacuationLeased { get; set; }
        /// <summary>
        /// פינוי מושכר
        /// </summary>
        [Display(Name = "T20", ShortName = " פינוי מושכר")]
        public string OtherDescription { get; set; }
        /// <summary>
        /// מסירה  
        /// </summary>
        [Display(Name = "C16", ShortName = "מצורף אישור מסירה")]
        public bool IsADeliveryConfirmationIsAttached { get; set; }
        /// <summary>
        /// מועד ביצוע 
        /// </summary>
        [Display(Name = "T21", ShortName = "המועד שנקבה בפסק הדין לביצוע צו עשה")]
        public string TheDateForExecutionOfAMandatoryOrder { get; set; }

        /// <summary>
        /// צו החזרת התפץ למריב
        /// </summary>
        [Display(Name = "C17", ShortName = "צו עשה - החזרת הפץ")]
        public bool IsAMandatoryOrderReturnOfTheParcel { get; set; }
        /// <summary>
        /// צו עשה - פינוי
        /// </summary>
        [Display(Name = "C18", ShortName = "צו עשה - פינוי")]
        public bool IsAMandatoryOrderEvacuation { get; set; }
        /// <summary>
        /// צו עשה - אחר
        /// </summary>
        [Display(Name = "C19", ShortName = "צו עשה - אחר")]
        public bool IsAMandatoryOrderOther { get; set; }
        
        /// <summary>
        /// חיפוש    
        /// </summary>
        [Display(Name = "C20", ShortName = "צו עשה - חיפוש")]
        public bool IsAMandatoryOrderSearch { get; set; }

        /// <summary>
        /// צו עשה - עשיית מעשה
        /// </summary>
        [Display(Name = "C21", ShortName = "צו עשה - עשיית מעשה")]
        public bool IsAMandatoryOrderAct { get; set; }


        #endregion

    }
}
