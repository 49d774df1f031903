/*
 * Per-license totals: case count and total payment as a double.
 */
namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiCoutCases
    {
        public string LicenseNumber { get; set; }
        public int CaseCount { get; set; }
        public double TotalPay { get; set; }
    }
}
