// Stand-in for the host COM object's bLegalSender: the LegalSender switches of the current user, from settings.json.
namespace MasTelveraJumper
{
    public class bLegalSender : JumperObject
    {
        public bool UseSmsAlertsDateToCustomer => Store.Bool(Store.Setting("UseSmsAlertsDateToCustomer"));
        public bool IsLegalSenderEnabledForCurrentUser => Store.Bool(Store.Setting("LegalSenderEnabled"));
        public bool IsSyncTimeReady => Store.Bool(Store.Setting("LegalSenderSyncTimeReady"));
    }
}
