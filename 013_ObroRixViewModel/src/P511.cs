/*
 * Carries only the shared BaseMotionArguments, which the constructor creates so it is not null on
 * a new instance.
 */
namespace ObroRix.ViewModel
{
    public class P511 : BaseMotion
    {
        public P511()
        {
            this.Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }
    }
}
