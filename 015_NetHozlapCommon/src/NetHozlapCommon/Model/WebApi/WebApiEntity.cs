using System;

namespace NetHozlapCommon.Model.WebApi
{
    /// <summary>
    /// Carries an entity as a type name plus a blob, so the receiver can rebuild it from the
    /// string.
    /// </summary>
    public class WebApiEntity
    {
        public string EntityTypeDescription { get; set; }
        /// <summary>
        /// אודות האובייקט אים סטרינג \ טיפוסי
        /// היה מסתדר עם גאזון כי גם זה כתוב אם סי טיפוסי
        /// </summary>
        public string EntityTypeString { get; set; }
        public string EntityZipBlob { get; set; }
        /// <summary>
        /// Resolved on every read; Type.GetType returns null when the name cannot be found in the
        /// loaded assemblies, and throws when EntityTypeString is null.
        /// </summary>
        public Type EntityType { get { return Type.GetType(EntityTypeString); } }
    }
}
