namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// 45	בקשה להזרמת הוראת קבע
    /// </summary>
    public class BaseMotionDebitOrderPayment
    {
        /// <summary>
        /// The monthly payment is kept as a string and is not checked here.
        /// </summary>
        public BaseMotionDebitOrderPayment()
        {
        }
        public string MonthlyPayment { get; set; }
    }
}
