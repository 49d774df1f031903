/*
 * Form view model that holds only the shared motion arguments.
 */
namespace ObroRix.ViewModel
{
    public class P174 : BaseMotion
    {
        public P174()
        {
            Arguments = new BaseMotionArguments();
        }
        public BaseMotionArguments Arguments { get; set; }
    }
}
