/*
 * Numbers four web service request kinds, 0 to 3.
 */
namespace NetHozlapCommon.Model
{
    public enum RequestWebServiceType
    {
        GetSystemTable = 0,
        OpenCase = 1,
        OpenMotion = 2,
        GetInformationService = 3
    }
}
