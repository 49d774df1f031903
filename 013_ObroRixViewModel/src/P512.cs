/*
 * Holds shared BaseMotionArguments and two bool flags whose Display attributes set only Name, with
 * codes C25 and C26 and no ShortName.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P512 : BaseMotion
    {
        public P512()
        {
            this.Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C25")]
        public bool IsMotion340 { get; set; }

        [Display(Name = "C26")]
        public bool IsMotion341 { get; set; }
    }
}
