/*
 * Debtor node for opening a case, extended with a phone number.
 */
namespace NetHozlapCommon.UImotion.UIOpenCase
{
    public class CaseDebtor : Model.OpenCase.BaseCaseDetail.CaseDebtorNode
    {
        public string PhoneNumber { get; set; }
    }
}
