// Stand-in for the host COM object's bLegalTimer: the LegalTimer switches of the current user, from settings.json.
namespace MasTelveraJumper
{
    public class bLegalTimer : JumperObject
    {
        public bool IsLegalTimerEnabledForCurrentUser => Store.Bool(Store.Setting("LegalTimerEnabled"));
        public bool IsSyncTimeReady => Store.Bool(Store.Setting("LegalTimerSyncTimeReady"));
    }
}
