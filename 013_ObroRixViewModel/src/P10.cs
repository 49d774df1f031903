/*
 * Form view model: each Display Name is the PDF field that PdfTasks fills from that property.
 */
namespace ObroRix.ViewModel
{
    public class P10 : BaseMotion
    {
        public P10()
        {
            Arguments = new BaseMotionArguments();
        }
        public BaseMotionArguments Arguments { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "C3", ShortName = "")]
        public bool IsMotion988 { get; set; }

    }
}
