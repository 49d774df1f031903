/*
 * View model for a form with check boxes C1 to C7 and text fields T1 and T2. PdfTasks writes each
 * property into the field named by its Display Name.
 */
namespace ObroRix.ViewModel
{
    public class P351 : BaseMotion
    {
        public P351()
        {
            // Arguments is created here because PdfTasks recurses into it, and a null value would
            // make the fill throw.
            Arguments = new BaseMotionArguments();
            SumPaid = string.Empty;
            DescOther = string.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C6", ShortName = "")]
        public bool IsMotion351_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C7", ShortName = "")]
        public bool Motion351_2_Check { get; set; }




        [System.ComponentModel.DataAnnotations.Display(Name = "C1", ShortName = "")]
        public bool IsMotion351 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C2", ShortName = "חייב עמד בצו חיוב בתשלומים")]
        public bool IsHaveBillingOrder { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C3", ShortName = "חייב שילם לזוכה ומצורפות אסמכתאות על סכום שלא דווח")]
        public bool IsDebtorPaid { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C4", ShortName = "אחר")]
        public bool IsOther { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C5", ShortName = "מבקש ביטול ועיכוב הליכים")]
        public bool IsRequestsCancellationDelayProceedi { get; set; }


        /// <summary>
        /// T1 takes the text as given, except that a lone "_" is written as blank.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T1", ShortName = "סכום")]
        public string SumPaid { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "T2", ShortName = "")]
        public string DescOther { get; set; }
    }
}
