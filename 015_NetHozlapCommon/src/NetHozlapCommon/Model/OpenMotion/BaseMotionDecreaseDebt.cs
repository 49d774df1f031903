/*
 * Debt-decrease motion: the sum and date are kept as text, and the reason is an int that defaults
 * to 0.
 */
namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionDecreaseDebt
    {
        public string DecreaseSum { get; set; }

        public string DecreaseDate { get; set; }

        public int ReasonID { get; set; }
    }
}
