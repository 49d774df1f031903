namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// 46	בדיקת תוקף הסדר פשרה
    /// </summary>
    public class BaseMotionCompromiseSettlementValidity
    {
        /// <summary>
        /// Holds a single date, kept as a string.
        /// </summary>
        public BaseMotionCompromiseSettlementValidity()
        {
        }
        /// <summary>
        /// התראה מחודש
        /// </summary>
        public string WarningDate { get; set; }
    }
}
