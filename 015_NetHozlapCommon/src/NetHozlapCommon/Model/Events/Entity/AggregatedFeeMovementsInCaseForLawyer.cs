/*
 * Groups the fee movements of a case two ways. AllFeeMovements lists each movement on its own, and
 * AggregatedFeeMovements holds summary rows, each counting the debt entries it covers and giving
 * their total. Both lists are created empty with the instance. Amounts are strings in both nested
 * types, so this class does no arithmetic. Any link between a summary's ListOfDebtEntryID and the
 * detail rows' DebtEntryID has to be made by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared.Enum;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class AggregatedFeeMovementsInCaseForLawyer
    {
        /// <summary>
        /// One detailed fee-movement row. ResultsetName tags the kind of record, and the same field
        /// appears on AggregatedFees.
        /// </summary>
        public class FeeMovement
        {
            [Display(Name="סוג רשומה")]
            public string ResultsetName                                         ;

            [Display(Name="מזהה תיק")]
            public string CaseID                                                ;

            [Display(Name="מספר תיק")]
            public string CaseDisplayIdentifier                                 ;

            [Display(Name="מזהה תנועת חוב")]
            public string DebtEntryID                                           ;

            [Display(Name="תאור האגרה או השכט")]
            public string TypeOfActivity                                        ;

            [Display(Name="תאריך")]
            public System.DateTime                  ActivityDate                    ;

            [Display(Name="סוג פעילות כספית", GroupName = "rt_FinancialRegistrationActivityType", Description = "Value")]
            public int                              ActivityTypeID                  ;

            [Display(Name="סוג טרנסקציה כספית", GroupName = "rt_FinancialRegistrationTransactionType", Description = "Value")]
            public int                              TransactionTypeID               ;

            [Display(Name="סוג תנועות חוב", GroupName = "rt_FinancialRegistrationDebtEntryType", Description = "Value")]
            public int                              DebtEntryTypeID                 ;

            [Display(Name="מזהה תנועת חוב")]
            public string                                     DebtFundID                      ;

            [Display(Name="סוג קרן חוב", GroupName = "rt_FinancialDebtFundType.DebtFundTypeID", Description = "DebtFundTypeDesc")]
            public int                              DebtFundTypeID                  ;
            
            /// <summary>
            /// A net figure held as text, so the debit-minus-credit subtraction its name describes
            /// is not done here. With debit 300 and credit 100, the value must already arrive as
            /// "200".
            /// </summary>
            [Display(Name="חיוב קרן פחות זיכוי קרן")]
            public string                                     DebtFundDebtMinusCredit         ;

            [Display(Name="חיוב תיק")]
            public string                                     CaseDebt                        ;

            /// <summary>
            /// ReasonId and ExecutionProceedingID set AutoGenerateField = true. They are ints, so
            /// an absent value reads as 0 rather than null.
            /// </summary>
            [Display(Name="קוד סיבת הגדלה או הקטנה", AutoGenerateField = true)]
            public int                              ReasonId                        ;

            [Display(Name="תאור סיבת הגדלה או הקטנה")]
            public string                                     ReasonDesc                      ;

            [Display(Name="תאריך נומינמלי של הגדלה או הקטנה")]
            public System.DateTime                  DecreaseIncreaseDate            ;

            [Display(Name="סכום נומינלי של הגדלה או הקטנה")]
            public string                                     DecreaseIncreaseSum             ;

            [Display(Name="מזהה הליך ביצוע", AutoGenerateField = true)]
            public int                              ExecutionProceedingID           ;

            [Display(Name="סכום התנועה")]
            public string                                     Debit                           ;
        };

        /// <summary>
        /// One summary row over a set of debt entries, labelled by fee subject through
        /// SoftwareCompaniesFinancialSubjectID and its description.
        /// </summary>
        public class AggregatedFees
        {
            [Display(Name="סוג הרשומה")]
            public string ResultsetName       ;

            [Display(Name="האם מידע חדש אחרי הסבה או מידע ישן שהוסב מהמערכת הישנה")]
            public string Source              ;

            /// <summary>
            /// Per the label of ListOfDebtEntryID, that field is one comma-separated string of ids,
            /// and this count is stored separately. For "101,102,105" the matching count would be
            /// 3, but nothing here derives or compares them.
            /// </summary>
            [Display(Name="כמות תנועות חוב בסיכום")]
            public int    CountOfDebtEntryID  ;

            [Display(Name="מזהי תנועות החוב (רשימה כשכל איבר מופרד בפסיק)")]
            public string     ListOfDebtEntryID   ;

            [Display(Name="מזהה תיק")]
            public string     CaseID              ;

            [Display(Name="מספר תיק")]
            public string     CaseDisplayIdentifier;

            [Display(Name="תאור האגרה או השכט", AutoGenerateField = true)]
            public string     TypeOfActivity      ;

            [Display(Name="מספר האגרה או השכט", AutoGenerateField = true)]
            public int        SoftwareCompaniesFinancialSubjectID;

            [Display(Name="תאור האגרה או השכט")]
            public string     SoftwareCompaniesFinancialSubjectDesc;

            /// <summary>
            /// The summed amount as text. Checking it against the detail Debit values needs each
            /// one parsed.
            /// </summary>
            [Display(Name="סכום מסוכם")]
            public string     TotalSum            ;
        };

        /// <summary>
        /// Created empty, so both lists can be filled directly; a case with no fees keeps them
        /// empty rather than null.
        /// </summary>
        [Display(Name="פירוט")]
        public List<FeeMovement>                                 AllFeeMovements                     = new List<FeeMovement>();
        
        [Display(Name="סיכום")]
        public List<AggregatedFees>                              AggregatedFeeMovements              = new List<AggregatedFees>();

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
