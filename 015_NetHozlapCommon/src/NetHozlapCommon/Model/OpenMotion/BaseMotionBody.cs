/*
 * Empty motion body type with only a parameterless constructor and no members.
 */
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionBody
    {
        public BaseMotionBody()
        {
        }
    }
}
