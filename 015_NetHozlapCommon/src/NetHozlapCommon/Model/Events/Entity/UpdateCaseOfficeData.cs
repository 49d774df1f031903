using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// Represents an update case office data.
    /// ישות זוגי עדכון לשכת משרד
    /// </summary>
   public class UpdateCaseOfficeData
    {
        ///<summary>
        ///Represents Unit Id.
        ///מזהה יחידה
        ///</summary>
        [Display(Name = " לשכה חדש",GroupName = "dt_OrganizationUnit", Description = "Value")]

        public int UnitId;
        /// <summary>
        /// Always returns true; no field of this record is checked before an update.
        /// </summary>
        public bool MustUpdate()
        {
            return true;
        }
        /// <summary>
        /// Ignores the sql argument and always returns an empty string as the preview.
        /// </summary>
        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
