/*
 * Extends the P205 page shape with a second list of PaymentsNode entries, a PrintOut flag on each
 * instrument row, and many more bool declarations, several of which come in affirmative and
 * negative pairs. The class derives from BaseOpenCase directly, not from P205, so its fields are
 * repeated rather than inherited. Defaults come from the constructor and, for IsALoanIsNotGiven
 * and TypeOfLender, from property initializers, which run before the constructor body. Nothing in
 * the class keeps paired flags consistent, so any combination can be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
  public class P205_V2 : BaseOpenCase
  {
    /// <summary>
    /// Same fields as P205's row plus PrintOut, which starts false on every new row.
    /// </summary>
    public class TableDebtFund
    {
      public TableDebtFund()
      {
        BanknoteNumber = string.Empty;
        Total = string.Empty;
        BankCode = string.Empty;
        BankBranch = string.Empty;
        BankAccount = string.Empty;
      }
      public string BanknoteNumber { get; set; }

      public string Total { get; set; }

      public DateTime DateOfRepayment { get; set; }

      public bool OtherBank { get; set; }

      public bool Contractual { get; set; }

      public string BankCode { get; set; }

      public string BankBranch { get; set; }

      public string BankAccount { get; set; }

      public bool PrintOut { get; set; }
    }

    /// <summary>
    /// Has the same shape as the PaymentsNode in P203_V2 but is a distinct nested type, with date
    /// and amount both held as text.
    /// </summary>
    public class PaymentsNode
    {
      public PaymentsNode()
      {
        PaymentsDate = string.Empty;
        Total = string.Empty;
      }

      public string PaymentsDate { get; set; }

      public string Total { get; set; }
    }

    /// <summary>
    /// Both lists start empty. ShtarDebtDate and PreviuosCaseNums join the other strings in
    /// starting empty rather than null.
    /// </summary>
    public P205_V2()
    {
      DebtFundTable = new List<TableDebtFund>();
      TotalPayDelivered = string.Empty;
      ExistFilePower = string.Empty;
      DocumentDiscussResistance = string.Empty;
      Arguments = string.Empty;
      Text1 = string.Empty;
      Text2 = string.Empty;
      Text3 = string.Empty;
      Text4 = string.Empty;
      Text5 = string.Empty;
      Text6 = string.Empty;
      Text7 = string.Empty;
      Rule = string.Empty;
      PercentInterest = string.Empty;
      PercentFromTable = string.Empty;
      LinkedIndex = string.Empty;
      EveryFewMonths = string.Empty;
      PercentVariable = string.Empty;
      PaymentsTable = new List<PaymentsNode>();
      ShtarDebtDate = string.Empty;
      PreviuosCaseNums = string.Empty;
    }

    /// <summary>
    /// Defaults to true while IsALoanIsGiven (c18) defaults to false, so a new instance starts with
    /// c19 set and c18 clear.
    /// </summary>
    [Display(Name = "c19", ShortName = "השטר ניתן בשל עילה אחרת שאינה הלוואה.")]
    public bool IsALoanIsNotGiven { get; set; } = true;

    [Display(Name = "T25", ShortName = "סוג המלווה:")]
    public string TypeOfLender { get; set; } = string.Empty;

    [Display(Name = "w", GroupName = "table")]
    public List<TableDebtFund> DebtFundTable { get; set; }

    /// <summary>
    /// Shares the Display Name "w" and GroupName "table" with DebtFundTable, so the attribute alone
    /// does not tell the two lists apart; only the property name does.
    /// </summary>
    [Display(Name = "w", GroupName = "table")]
    public List<PaymentsNode> PaymentsTable { get; set; }

    [Display(Name = "T1", ShortName = "תשלומים על חשבון")]
    public string TotalPayDelivered { get; set; }

    [Display(Name = "c1", ShortName = "פטור מאגרה עפיי' דין")]
    public bool IsFeeExempt { get; set; }

    [Display(Name = "T2", ShortName = "יפוי כח כלל מספר")]
    public string ExistFilePower { get; set; }

    [Display(Name = "T3", ShortName = "דון התנגדות")]
    public string DocumentDiscussResistance { get; set; }

    [Display(Name = "T4", ShortName = "נימוקים")]
    public string Arguments { get; set; }

    [Display(Name = "c6", ShortName = "תשלומים")]
    public bool IsPayments { get; set; }

    [Display(Name = "text1", ShortName = "טקסט 1")]
    public string Text1 { get; set; }

    [Display(Name = "text2", ShortName = "טקסט 2")]
    public string Text2 { get; set; }

    [Display(Name = "text3", ShortName = "טקסט 3")]
    public string Text3 { get; set; }

    [Display(Name = "text4", ShortName = "טקסט 4")]
    public string Text4 { get; set; }

    [Display(Name = "text5", ShortName = "טקסט 5")]
    public string Text5 { get; set; }

    [Display(Name = "text6", ShortName = "טקסט 6")]
    public string Text6 { get; set; }

    [Display(Name = "text7", ShortName = "טקסט 7")]
    public string Text7 { get; set; }

    [Display(Name = "L23", ShortName = " ")]
    public string Rule { get; set; }

    [Display(Name = "L24", ShortName = " ")]
    public string PercentInterest { get; set; }

    [Display(Name = "L25", ShortName = "")]
    public string PercentFromTable { get; set; }

    [Display(Name = "L26", ShortName = " ")]
    public string LinkedIndex { get; set; }

    [Display(Name = "L27", ShortName = " ")]
    public string EveryFewMonths { get; set; }

    [Display(Name = "L28", ShortName = "אחוז משתנה")]
    public string PercentVariable { get; set; }

    [Display(Name = "c18", ShortName = "השטר ניתן בשל הלוואה - יש לצרף את טופס 1 ו - 'טופס נלווה להגשת בקשת ביצוע שעילתה הלוואה'")]
    public bool IsALoanIsGiven { get; set; }

    [Display(Name = "c20", ShortName = "צילום השיק או שטר משני צדדיו")]
    public bool ExistCheckDoc { get; set; }

    [Display(Name = "c21", ShortName = "ייפוי כוח")]
    public bool ExistPowerOfAttorney { get; set; }

    [Display(Name = "c22", ShortName = "בבקשה לביצוע שטר שניתן בשל הלוואה")]
    public bool LoanApplication { get; set; }

    /// <summary>
    /// Rule12 is a bool keyed "rule" and is independent of the string Rule keyed L23. Setting one
    /// does not touch the other.
    /// </summary>
    [Display(Name = "rule", ShortName = "כלל חישוב 12")]
    public bool Rule12 { get; set; }

    /// <summary>
    /// c5/c7, c8/c9 and c10/c11 are each pairs of separate bools. Both members of a pair may be
    /// true or both false, because no setter checks the other.
    /// </summary>
    [Display(Name = "c5", ShortName = "שילמו החייבים סך")]
    public bool IsEstimatePayLocalSum { get; set; }

    [Display(Name = "c7", ShortName = "לא שילמו החייבים כל סכום")]
    public bool IsNotEstimatePayLocalSum { get; set; }

    [Display(Name = "c8", ShortName = "הוצגו לפירעון כדין")]
    public bool IsShtarShowed { get; set; }

    [Display(Name = "c9", ShortName = "לא הייתה חובה להציגו")]
    public bool IsNotShtarShowed { get; set; }

    [Display(Name = "c10", ShortName = "נשלחה הודעת חילול")]
    public bool IsAlertSent { get; set; }

    [Display(Name = "c11", ShortName = "לא היה צורך במשלוח הודעת חילול")]
    public bool IsNotAlertSent { get; set; }

    /// <summary>
    /// Held as a string rather than a DateTime, unlike DateOfRepayment on the rows, so no date
    /// format is enforced.
    /// </summary>
    [Display(Name = "text8", ShortName = "מועד הצגת השטר לפירעון")]
    public string ShtarDebtDate { get; set; }

    [Display(Name = "c12", ShortName = "לא ניתן במסגרת חוזה הלוואה")]
    public bool IsShtarNotLoan { get; set; }

    [Display(Name = "c13", ShortName = "שטר זה ניתן כבטוחה לפירעון הלוואה או כתשלום להחזר")]
    public bool IsShtarIsLoan { get; set; }

    [Display(Name = "c17", ShortName = "ניתן כבטוחה לפירעון הלוואה שלא חל עליה חוק הלוואות חוץ בנקאיות")]
    public bool IsShtarIsLoanNotRule { get; set; }

    /// <summary>
    /// IsCaseSolo, IsCaseNotSolo and the free-text PreviuosCaseNums are independent. Whether the
    /// text is filled is not linked to which flag is set.
    /// </summary>
    [Display(Name = "c15", ShortName = "אני מצהיר כי לא פתחתי תיק בעבר בגין אותו החוב המפורט בטופס זה")]
    public bool IsCaseSolo { get; set; }

    [Display(Name = "c16", ShortName = "אני מצהיר כי נפתח 7ו תיקי הוצאה לפועל נוספים בגין אותו חוב. להלן מספרי תיקי ההוצאה")]
    public bool IsCaseNotSolo { get; set; }

    [Display(Name = "L29", ShortName = "לפועל שנפתחו")]
    public string PreviuosCaseNums { get; set; }

    /// <summary>
    /// Keyed c14, this flag defaults to false like the other bools without initializers.
    /// </summary>
    [Display(Name = "c14", ShortName = "בנק זר")]
    public bool IsNotForeignBank { get; set; }
  }
}
