// Stand-in for the host COM object's bHozlapKLSendRecieve: the execution-office user IDs, from settings.json and
// hozlap_users.json (LicNum, UserID).
namespace MasTelveraJumper
{
    public class bHozlapKLSendRecieve : JumperObject
    {
        public string GetCurrentUserIdHozKL() => Store.Setting("HozKLUserId");
        public string GetUserIdHozKL(string licNum) => Store.Get(Store.Find("hozlap_users", "LicNum", licNum), "UserID");
    }
}
