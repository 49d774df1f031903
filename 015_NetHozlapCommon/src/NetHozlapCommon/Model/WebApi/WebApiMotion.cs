using System;

namespace NetHozlapCommon.Model.WebApi
{
    /// <summary>
    /// מודל שמכיל את הבקשה במקום להחזיר טבלה 
    /// </summary>
    public class WebApiMotion
    {
        /// <summary>
        /// The motion body travels Base64-encoded so XML or binary content survives transport as
        /// plain text.
        /// </summary>
        public string BodyBase64 { get; set; }
        public string LicenseNumber { get; set; }
        public DateTime DateCreated { get; set; }
        public string CaseHozlapID { get; set; }
        public string SystemID { get; set; }
    }
}
