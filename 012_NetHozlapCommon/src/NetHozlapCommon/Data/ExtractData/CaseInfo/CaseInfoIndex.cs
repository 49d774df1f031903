
/*
 * Maps a tab number to the page builder that renders that part of a case and returns its HTML.
 * Each call creates a new builder instance, while the static counterStatus is shared across calls.
 */
namespace NetHozlapCommon.Data.ExtractData.CaseInfo
{
    public class CaseInfoIndex
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process. GetCaseDetails zeroes it before
        /// dispatch, and CreditPage.GetAllEntityByCaseID sets it to the entity row count of its
        /// latest query.
        /// </summary>
        public static int counterStatus = 0;

        public CaseInfoIndex()
        {

        }
        public string GetCaseDetails(int tabID, string ParamEx, string caseNumber, string licId)
        {
            counterStatus = 0;
            string html = string.Empty;
            // Tabs 1 to 13 each map to one builder call; 8 and 9 both use MotionPage but call two
            // different methods. Any other tabID leaves html empty, so the caller gets an empty
            // string.
            switch (tabID)
            {
                case 1:
                    html += new CaseInfo.AccountPage().GetAccountPage(caseNumber, licId);
                    break;
                case 2:
                    html += new CaseInfo.BeeriPage().GetBeeriPage(caseNumber, licId);
                    break;
                case 3:
                    html += new CaseInfo.CreditPage().GetCreditPage(caseNumber, licId);
                    break;
                case 4:
                    html += new CaseInfo.ExtraInfoLimitationPage().GetExtraInfoLimitationPage(caseNumber, licId);
                    break;
                case 5:
                    html += new CaseInfo.FinancialDebtFundPage().GetFinancialDebtFundPage(caseNumber, licId);
                    break;
                case 6:
                    html += new CaseInfo.HomePage().GetCaseHomePage(caseNumber, licId);
                    break;
                case 7:
                    html += new CaseInfo.ExecutionProceedingPage().GetListExecutionProceedingPage(caseNumber, licId);
                    break;
                case 8:
                    html += new CaseInfo.MotionPage().GetMotionPage(caseNumber, licId);
                    break;
                case 9:
                    html += new CaseInfo.MotionPage().GetDicision(caseNumber, licId);
                    break;
                case 10:
                    html += new CaseInfo.SittingProtocolPage().GetSittingProtocolPage(caseNumber, licId);
                    break;
                case 11:
                    html += new CaseInfo.PaymentsToMasavPage().GetPaymentsToMasavPage(caseNumber, licId);
                    break;
                case 12:
                    html += new CaseInfo.DocumentPage().GetDocumentsPage(caseNumber, licId);
                    break;
                case 13:
                    html += new CaseInfo.SubmissionTaskPage().GetSubmissionTaskPage(caseNumber, licId);
                    break;
            }
            return html;
        }
    }
}
