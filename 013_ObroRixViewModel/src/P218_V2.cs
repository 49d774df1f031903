/*
 * Holds the fields of one BaseMotion form: four motion-type check boxes, two scope check boxes
 * (IsComplete, IsPartial) and three text fields. Each property has a Display attribute. Its Name
 * is a field code, C for the bools and T for the strings. Its ShortName holds the label text.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P218_V2 : BaseMotion
    {
        public P218_V2()
        {
            // Strings start empty rather than null, so a fresh instance can be read or bound
            // without null checks. The bools start false, so no box is ticked.
            Arguments = new BaseMotionArguments();
            WillBeDiscussed = string.Empty;
            SumResistance = string.Empty;
            LegalClaim = string.Empty;

        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "התנגדות לביצוע שטר")]
        public bool IsMotion105 { get; set; }

        [Display(Name = "C2", ShortName = "התנגדות לביצוע תביעה")]
        public bool IsMotion106 { get; set; }

        [Display(Name = "C3", ShortName = "הארכת מועד והתנגדות לביצוע שטר")]
        public bool IsMotion135 { get; set; }

        [Display(Name = "C4", ShortName = "הארכת מועד והתנגדות לביצוע תביעה")]
        public bool IsMotion136 { get; set; }

        [Display(Name = "C5", ShortName = "מלא")]
        public bool IsComplete { get; set; }

        [Display(Name = "C6", ShortName = "חלקי")]
        public bool IsPartial { get; set; }

        [Display(Name = "T1", ShortName = "בימייש בו יתקיים הדיון")]
        public string WillBeDiscussed { get; set; }

        [Display(Name = "T3", ShortName = "סכום ההתנגדות")]
        public string SumResistance { get; set; }

        [Display(Name = "T2", ShortName = "תובענות")]
        public string LegalClaim { get; set; }


    }
}
