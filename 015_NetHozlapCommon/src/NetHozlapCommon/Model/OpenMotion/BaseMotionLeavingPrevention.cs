/*
 * Leaving-prevention details for a person: names, passport citizenship and dates, and a seizure
 * sum, all text with no format checks.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionLeavingPrevention
    {
        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string PassportCitizenship { get; set; }
        public string PassportIssueDate { get; set; }
        public string PassportExpirationDate { get; set; }
        public string SeizureSum { get; set; }
    }
}
