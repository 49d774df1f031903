/*
 * Response wrapper pairing an object type name with its content string.
 */
using NetHozlapCommon.Model.OpenMotion;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiResponse
    {
        public string ObjectType { get; set; }
        public string Content { get; set; }        
    }
}
