/*
 * Declares no data fields. Its two methods return true and an empty string whatever the input.
 */
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class BeeriWithAttachment
    {
        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
