/*
 * Models a form with two variants of motion 196, Motion196_Case (C1) and Motion196_Debtor (C2).
 * Each is a flag plus a node built by the constructor. Both nodes hold debt amounts and a
 * calculation rule as strings that start empty, so no value is parsed or validated at this layer.
 * Text codes run T1–T5 in the case node and T6–T10 in the debtor node, so each code is unique
 * across the form.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P507 : BaseMotion
    {
        public P507()
        {
            Motion196_Case = new Motion196CaseNode();
            Motion196_Debtor = new Motion196DebtorNode();
            Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = " ")]
        public bool IsMotion196_Case { get; set; }
        public Motion196CaseNode Motion196_Case { get; set; }

        [Display(Name = "C2", ShortName = " ")]
        public bool IsMotion196_Debtor { get; set; }
        public Motion196DebtorNode Motion196_Debtor { get; set; }

        public class Motion196CaseNode
        {
            public Motion196CaseNode()
            {
                TotalDebt = string.Empty;
                Currently = string.Empty;
                AmountIncreaseDebt = string.Empty;
                CalculationType = string.Empty;
                Date = string.Empty;
            }

            /// <summary>
            /// TotalDebt and Currently appear in both nodes under different codes (T1/T2 here,
            /// T6/T7 there). Filling one node leaves the other untouched.
            /// </summary>
            [Display(Name = "T1", ShortName = "סכום החוב")]
            public string TotalDebt { get; set; }

            [Display(Name = "T2", ShortName = "נכון להיום")]
            public string Currently { get; set; }

            [Display(Name = "T3", ShortName = "סכום להגדלת החוב")]
            public string AmountIncreaseDebt { get; set; }

            [Display(Name = "T4", ShortName = "כלל חישוב")]
            public string CalculationType { get; set; }

            [Display(Name = "T5", ShortName = " תאריך")]
            public string Date { get; set; }
        }

        public class Motion196DebtorNode
        {
            public Motion196DebtorNode()
            {
                TotalDebt = string.Empty;
                Currently = string.Empty;
                TypeFund = string.Empty;
                CalculationType = string.Empty;
                CalculatSumionType = string.Empty;
            }


            [Display(Name = "T6", ShortName = "סכום החוב")]
            public string TotalDebt { get; set; }
            [Display(Name = "T7", ShortName = "נכון להיום")]
            public string Currently { get; set; }

            /// <summary>
            /// IsAllTheFunds and IsFundsNew are separate bools. TypeFund (T8) is kept beside them
            /// whatever their values.
            /// </summary>
            [Display(Name = "C3", ShortName = "כלל הקרנות")]
            public bool IsAllTheFunds { get; set; }

            [Display(Name = "C4", ShortName = "קרן חדש  ")]
            public bool IsFundsNew { get; set; }

            [Display(Name = "T8", ShortName = "סוג קרן  ")]
            public string TypeFund { get; set; }

            /// <summary>
            /// Codes follow declaration order, not constructor order: the sum is T9 and
            /// CalculationType is T10.
            /// </summary>
            [Display(Name = "T9", ShortName = "סכום")]
            public string CalculatSumionType { get; set; }

            [Display(Name = "T10", ShortName = " כלל חישוב ")]
            public string CalculationType { get; set; }

        }

    }
}
