/*
 * Models a form for IsMotion73 (C1): a top-level Address (T2) plus a Motion73Node with a total,
 * declaration check boxes and two tables. The constructors create every list and every string
 * empty, so a new instance has zero rows rather than null lists. Each table row is a
 * CasesTableNode or UnitCasesTableNode object in the matching list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P7 : BaseMotion
    {
        public P7()
        {
            Arguments = new BaseMotionArguments();
            Motion73 = new Motion73Node();
            Address = string.Empty;

        }
        public BaseMotionArguments Arguments { get; set; }
   
        [Display(Name = "C1", ShortName = "בקשה איחיד תיקים")]
        public bool IsMotion73 { get; set; }
        public Motion73Node Motion73 { get; set; }

        [Display(Name = "T2", ShortName = "")]
        public string Address { get; set; }
    
        public class Motion73Node
        {
            public Motion73Node()
            {
                TotalSum = string.Empty;
                Cases = new List<CasesTableNode>();
                UnitedCases = new List<UnitCasesTableNode>();
                Notes = string.Empty;
            }

            /// <summary>
            /// TotalSum is entered text and is not computed from the rows of Cases. The class does
            /// not add them up, so a total of "3000" can stand beside rows that sum to any other
            /// figure.
            /// </summary>
            [Display(Name = "T3", ShortName = "סך כל החובות בתיקים")]
            public string TotalSum { get; set; }

            /// <summary>
            /// Both lists carry Name "l" and GroupName "list" instead of a C or T code, which sets
            /// them apart from the single-value fields.
            /// </summary>
            [Display(Name = "l", GroupName = "list")]
            public List<CasesTableNode> Cases { get; set; }

            [Display(Name = "C2", ShortName = "לא תלוי ועומד כל תיק איחוד שלי")]
            public bool IsNotAllPendingMyConsolidationFile { get; set; }

            [Display(Name = "C3", ShortName = "בעבר הגשתי בקשות לאיחוד תיקים")]
            public bool IsInThePastISubmittedApplicationsForUnification { get; set; }


            [Display(Name = "l", GroupName = "list")]
            public List<UnitCasesTableNode> UnitedCases { get; set; }

            [Display(Name = "C4", ShortName = "מצ\"ב תצהיר וכן שאלון על מצורפיו")]
            public bool IsAttachedAffidavit { get; set; }

            [Display(Name = "C5", ShortName = "מצ\"ב אישור על תשלום 3 % מיתרת החובות בתיקים התלויים ועומדים נגדי")]
            public bool AttachedPayment { get; set; }

            [Display(Name = "T4", ShortName = "")]
            public string Notes { get; set; }

        }

        public class CasesTableNode
        {

            /// <summary>
            /// The row classes have no Display attributes, so their columns are identified only by
            /// property name.
            /// </summary>
            public CasesTableNode()
            {
                CaseNumber = string.Empty;
                UnitName = string.Empty;
                CreditorName = string.Empty;
                LawyerName = string.Empty;
                TotalSum = string.Empty;
                Notes = string.Empty;
            }

            public string CaseNumber { get; set; }
            public string UnitName { get; set; }
            public string CreditorName { get; set; }
            public string LawyerName { get; set; }
            public string TotalSum { get; set; }
            public string Notes { get; set; }
        }

        public class UnitCasesTableNode
        {
            public UnitCasesTableNode()
            {
                UnitName = string.Empty;
                DateCreated = string.Empty;
                UnitCaseNumber = string.Empty;
                DateUnit = string.Empty;

            }

            public string UnitName { get; set; }
            public string DateCreated { get; set; }
            /// <summary>
            /// IsAcceptance is the only bool column, so it is the only field the constructor leaves
            /// at its default, false.
            /// </summary>
            public bool IsAcceptance { get; set; }
            public string UnitCaseNumber { get; set; }
            public string DateUnit { get; set; }
        }


    }
}
