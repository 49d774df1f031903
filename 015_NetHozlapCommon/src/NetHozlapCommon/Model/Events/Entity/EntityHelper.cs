namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// מחלקת עזר לטבלת EventEntity
    /// </summary>
    public class EntityHelper
    {

        /// <summary>
        /// מחזירה את הערך של העמודה Value לפי אובייקט זה
        /// </summary>
        public string ConvertEntityToText(object entity)
        {
            // Returns an empty string for any entity, including null, since the argument is never
            // read.
            return "";
        }

         
    }
}
