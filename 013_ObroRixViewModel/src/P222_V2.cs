/*
 * Form model with two check boxes, IsCancelDeclaration (C1) and IsChangeDeclaration (C2), and one
 * text field, Description (T1). It also holds the shared Arguments object, which the constructor
 * creates so it is not null on a new instance.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P222_V2 : BaseMotion
    {
        public P222_V2()
        {
            Arguments = new BaseMotionArguments();
            Description = string.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "ביטול הכרזה")]
        public bool IsCancelDeclaration { get; set; }

        [Display(Name = "C2", ShortName = "שינוי הכרזה")]
        public bool IsChangeDeclaration { get; set; }

        [Display(Name = "T1", ShortName = "נימוקי השינוי")]
        public string Description { get; set; }

    }
}
