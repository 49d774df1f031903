/*
 * Carries shared BaseMotionArguments and two independent bool flags tagged C1 and C2. The
 * constructor only creates the arguments object, so both flags start false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P501 : BaseMotion
    {
        public P501()
        {
            this.Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "הפקת אזרה חוזרת")]
        public bool IsMotion200 { get; set; }

        [Display(Name = "C2", ShortName = "מסירה אישית של אזהרה")]
        public bool IsMotion201 { get; set; }

    }
}
