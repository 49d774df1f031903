/*
 * View model for a form with check boxes C1 to C11 and text fields T1 and T2. The second group, C5
 * to C11 with T2, is declared before the first. Field names, not declaration order, decide where
 * values land, since PdfTasks keys each value by its Display Name.
 */
namespace ObroRix.ViewModel
{
    public class P352 : BaseMotion
    {
        public P352()
        {
            // Strings start empty, so the form gets blank fields.
            Arguments = new BaseMotionArguments();
            DescOther = string.Empty;
            DescOther_2 = string.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }



        /// <summary>
        /// ShortName holds the form's label text; PdfTasks reads only Name and GroupName.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "C5", ShortName = "לא התקיימו התנאים להכיר בחייב כ\"חייב משלם\" לפי סעיף 7א 3 (א) (חובה לצרף תצהיר)")]
        public bool IsMotion352_2 { get; set; }


        /// <summary>
        /// CheckBox1 to CheckBox5 map to C6 to C10 in order.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "C6", ShortName = "החל ממועד ההכרה בחייב כ\"חייב משלם\", החייב לא שילם במועד, תשלום אחד לפחות לפי הסדר התשלומים המיוחד.")]
        public bool CheckBox1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C7", ShortName = "לחייב יש יכולת כלכלית לפרוע את החוב.")]
        public bool CheckBox2 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "C8", ShortName = "החייב מנצל לרעה את הליך הסדר התשלומים המיוחד וקיים חשש להברחת נכסים.")]
        public bool CheckBox3 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "C9", ShortName = "לזוכה ולחייב היה הסדר זהה לתשלום המיוחד, טרם פתיחת התיק, והחייב לא עמד בו.")]
        public bool CheckBox4 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "C10", ShortName = "החייב לא שילם 3 תשלומים")]
        public bool CheckBox5 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C11", ShortName = "אחר")]
        public bool IsOther_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "T2", ShortName = "")]
        public string DescOther_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C1", ShortName = "")]
        public bool IsMotion352 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C2", ShortName = "לא התקיימו התנאים להכיר בחייב")]
        public bool IsThereWereNoConditionsToRecognizeDebtor { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "C3", ShortName = "החייב לא שילם 3 תשלומים")]
        public bool IsDebtorNotPay3Payments { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C4", ShortName = "אחר")]
        public bool IsOther { get; set; }

        /// <summary>
        /// As with every string here, a value of "_" is written as blank.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T1", ShortName = "")]
        public string DescOther { get; set; }


    }
}
