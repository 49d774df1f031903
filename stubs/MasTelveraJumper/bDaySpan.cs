// Stand-in for the host COM object's bDaySpan: whether DaySpan is installed (settings.json) and the local transfer
// request, logged to dayspan.log.
namespace MasTelveraJumper
{
    public class bDaySpan : JumperObject
    {
        public bool IsInstalled => Store.Bool(Store.Setting("DaySpanInstalled"));
        public void TransferDataToServerLocal() => Store.Log("dayspan", "TransferDataToServerLocal");
    }
}
