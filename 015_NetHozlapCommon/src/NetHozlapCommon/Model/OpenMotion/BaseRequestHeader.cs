using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// Written on every motion. RequestId is an int and is written as 0 when unset.
    /// </summary>
    public class BaseRequestHeader
    {
        public BaseRequestHeader() { }
        /// <summary>
        ///מזהה אתר ויתן ניהול 
        /// </summary>
        public int RequestId { get; set; }
        /// <summary>
        ///סוג משתמש(ת"ז,ח.פ)
        /// </summary>
        public string UserType { get; set; }
        /// <summary>
        ///מזהה המשתמש 
        /// </summary>
        public string UserId { get; set; }
    }
}
