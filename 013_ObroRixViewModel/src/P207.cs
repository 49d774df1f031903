using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// Form model for a judgment request with an alimony option. Checkbox keys here use an
    /// upper-case "C", while P206 uses a lower-case "c", so keys must be copied exactly as written.
    /// </summary>
    public class P207 : BaseOpenCase
    {
        /// <summary>
        /// Only the text fields are set to empty. The bool fields keep their default of false.
        /// </summary>
        public P207()
        {
            NumCase = string.Empty;
            DateJudgment = string.Empty;
            MessageDateJudgmentToDebtor = string.Empty;
            TotalPayDelivered = string.Empty;
            ExistFilePower = string.Empty;
        }

        #region ParamIn

        /// <summary>
        /// מזונות
        /// </summary>
        [Display(Name = "C1", ShortName = "מזונות")]
        public bool IsAlimony { get; set; }

        /// <summary>
        /// מזונות ביטוח לאומי
        /// </summary>
        [Display(Name = "C2", ShortName = "מזונות ביטוח לאומי")]
        public bool IsAlimonySocialSecurity { get; set; }


        /// <summary>
        /// בימייש
        /// </summary>
        [Display(Name = "C3", ShortName = "בימייש")]
        public bool IsCourt { get; set; }

        /// <summary>
        /// אחר
        /// </summary>
        [Display(Name = "C4", ShortName = "אחר")]
        public bool IsOther { get; set; }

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
        [Display(Name = "C5", ShortName = "ניתן פטור מאגרה בבימייש")]
        public bool IsFeeExemptionCourt { get; set; }

        /// <summary>
        /// עיקול זמני בבימייש
        /// </summary>
        [Display(Name = "C6", ShortName = "עיקול זמני בבימייש")]
        public bool IsForeclosureTimeCourt { get; set; }

        /// <summary>
        /// מצהיר על קביעה פסייד
        /// </summary>
        [Display(Name = "C7", ShortName = "מצהיר על קביעה פסייד")]
        public bool IsDeclaresJudgment { get; set; }

        /// <summary>
        /// תשלומים על חשבון
        /// </summary>
        [Display(Name = "T5", ShortName = "תשלומים על חשבון")]
        public string TotalPayDelivered { get; set; }

        /// <summary>
        /// פטור מאגרה עפיי' דין
        /// </summary>
        [Display(Name = "C8", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }

        /// <summary>
        /// בקשה לדחיית תשלום
        /// </summary>
        [Display(Name = "C9", ShortName = "בקשה לדחיית תשלום")]
        public bool IsAskDelayFee { get; set; }

        /// <summary>
        /// טופס נתוני חישוב קרן
        /// </summary>
        [Display(Name = "C10", ShortName = "טופס נתוני חישוב קרן")]
        public bool IsExistFileCalculation { get; set; }

        /// <summary>
        /// טופס חישוב מזונות תקופתיים
        /// </summary>
        [Display(Name = "C11", ShortName = "טופס חישוב מזונות תקופתיים")]
        public bool IsCalculationAlimonyPeriodic { get; set; }

        /// <summary>
        /// פסייד מאושר
        /// </summary>
        [Display(Name = "C12", ShortName = "פסייד מאושר")]
        public bool IsApprovedJudgment { get; set; }

        /// <summary>
        /// יפוי כח      
        /// </summary>
        [Display(Name = "C13", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }

        /// <summary>
        /// יפוי כח כללי      
        /// </summary>
        [Display(Name = "C15", ShortName = " יפוי כח כללי")]
        public bool IsExistFilePowerNumGeneral { get; set; }

        /// <summary>
        /// אם מיוצג ע"י ען"ד
        /// </summary>
        [Display(Name = "C14", ShortName = " אם מיוצג ע\"י ען\"ד")]
        public bool IsIfRepresented { get; set; }

        /// <summary>
        /// יפוי כח כלל מספר        
        /// </summary>
        [Display(Name = "T7", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }
        #endregion


    }
}
