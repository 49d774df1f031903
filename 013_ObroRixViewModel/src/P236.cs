/*
 * The smallest form model here. It holds the shared Arguments object, built in the constructor,
 * and two check boxes coded C1 and C2 that both start false.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P236 : BaseMotion
    {
        public P236()
        {
            Arguments = new BaseMotionArguments();
        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "בקשה בטענת פרעתי")]
        public bool IsMotion119 { get; set; }

        [Display(Name = "C2", ShortName = "מצ\"ב בקשה מנומקת + תצהיר")]
        public bool IsDescriptionsWithDoc { get; set; }

    }
}
