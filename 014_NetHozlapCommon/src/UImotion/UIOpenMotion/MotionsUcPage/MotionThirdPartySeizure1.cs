// MotionThirdPartySeizure1.UIMotionThirdParty: what the third-party seizure page gathers about the assets to seize
// (written here: in no file of the tree; members as MotionThirdPartySeizure reads them).
namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public class MotionThirdPartySeizure1
    {
        public class UIMotionThirdParty
        {
            public string OtherProperty { get; set; }
            public string OtherPropertyID { get; set; }
            public string Total { get; set; }
            public bool IsAllAssets { get; set; }
            public bool IsFinance { get; set; }
        }
    }
}
