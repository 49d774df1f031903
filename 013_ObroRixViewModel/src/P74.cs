namespace ObroRix.ViewModel
{
    /// <summary>
    /// ייפוי כח מטעם גוף שאינו תאגיד
    /// </summary>
    public class P74 : BaseMotion
    {
        /// <summary>
        /// This form adds no fields of its own beyond the shared arguments.
        /// </summary>
        public P74()
        {
            Arguments = new BaseMotionArguments();
        }
        public BaseMotionArguments Arguments { get; set; }
    }
}
