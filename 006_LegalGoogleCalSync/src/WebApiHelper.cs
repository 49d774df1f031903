/*
 * Empty class with only a public parameterless constructor and no state.
 */
using System.Web;

namespace LegalGoogleCalSync
{
    public class WebApiHelper
    {
        public WebApiHelper()
        { }

    }

}
