/*
 * Forwards a user, license and station id to the News service's pairing calls and returns its
 * boolean answer. Each call opens and disposes its own adaptor, and exceptions reach the caller
 * because nothing catches them.
 */
using NetHozlapCommon.NetHozlapWebService;

namespace NetHozlapCommon.WebApi
{
    public  class wsRepositoryUsers
    {
        public static bool SetPairing(string userId, string licenseId, string stationId)
        {
            wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            var outval=dataadaptor.NewsService.SetPairing(userId, licenseId, stationId);
            dataadaptor.Dispose();

            return outval;

        }

        public static bool SetPairingTester(string userId, string licenseId, string stationId)
        {
            wsDataAdaptor dataadaptor = new wsDataAdaptor(wsDataAdaptor.ServicesEnum.News);
            var outval = dataadaptor.NewsService.SetPairingTester(userId, licenseId, stationId);
            dataadaptor.Dispose();

            return outval;

        }
    }
}
