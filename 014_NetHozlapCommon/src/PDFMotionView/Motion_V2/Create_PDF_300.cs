/*
 * Fills a P300 form model straight from the UI motion model and flags it as motion 56. The case
 * number and unit come from the current case, and the names and ordinal numbers from the creditor
 * and debtor. The agent's name, licence number and optional bank details come from the attorney
 * power.
 */
using System.Linq;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_300
    {
        /// <summary>
        /// The agent name is split at its first space. For 'Ab Cd Ef', AgentsFirstName is 'Ab' and
        /// AgentsLastName is ' Cd Ef', keeping the leading space. A name with no space fills both
        /// fields with the whole name.
        /// </summary>
        public object InsertPdfP300_56(UIModelMotion model)
        {
            // CaseNum and UnitName turn a null source into an empty string. The creditor and
            // debtor names pass through as they are, so a null name stays null. UnitName comes
            // from the unit whose Key equals the Helper.nzInt form of UnitId, and a null Value
            // becomes an empty string.
            var motion = new P300()
            {
                DateOfMotion = System.DateTime.Now, CaseNum =
                    (model.CurrentCase.CaseHozNum != null)
                        ? model.CurrentCase.CaseHozNum
                        : string.Empty,
                UnitName =
                    (model.CurrentCase.UnitId != null)
                        ? Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(model.CurrentCase.UnitId)).Value ?? string.Empty
                        : string.Empty,
                IsMotion56 = true,
                SideNumber =
                    (model.Creditor.OrdinalNumber.ToString() != string.Empty)
                        ? model.Creditor.OrdinalNumber.ToString()
                        : string.Empty,
                CreditorFirstName =
                    (model.Creditor.FirstName != string.Empty)
                        ? model.Creditor.FirstName
                        : string.Empty,
                CreditorLastName =
                    (model.Creditor.LastName != string.Empty)
                        ? model.Creditor.LastName
                        : string.Empty,
                DebtorFirstName =
                    (model.Debtor.FirstName != string.Empty)
                        ? model.Debtor.FirstName
                        : string.Empty,
                DebtorLastName =
                    (model.Debtor.LastName != string.Empty)
                        ? model.Debtor.LastName
                        : string.Empty,
                DebtorNumber =
                    (model.Debtor.OrdinalNumber.ToString() != string.Empty)
                        ? model.Debtor.OrdinalNumber.ToString()
                        : string.Empty,
                AgentsFirstName =
                    (model.AttorneyPower.Name.IndexOf(' ') != -1)
                        ? model.AttorneyPower.Name.Substring(0, model.AttorneyPower.Name.IndexOf(' '))
                        : model.AttorneyPower.Name,
                AgentsLastName =
                    (model.AttorneyPower.Name.IndexOf(' ') != -1)
                        ? model.AttorneyPower.Name.Substring(model.AttorneyPower.Name.IndexOf(' '))
                        : model.AttorneyPower.Name,
                NumberLicenseAdvocate = Helper.nzInt(model.AttorneyPower.LicenseNumber).ToString()
            };
            // Bank fields are written only when both ids are positive after Helper.nzInt and the
            // account number has at least two characters; otherwise P300 keeps its defaults.
            if (Helper.nzInt(model.AttorneyPower.BankId) > 0
                && Helper.nzInt(model.AttorneyPower.BankBranchId) > 0
                && model.AttorneyPower.BankAccountNum.Length > 1)
            {
                // BankId goes out through its own ToString, while the branch id goes through
                // Helper.nzInt first.
                motion.BankId = model.AttorneyPower.BankId.ToString();
                motion.BankBranchId = Helper.nzInt(model.AttorneyPower.BankBranchId).ToString();
                motion.AccountNumber = model.AttorneyPower.BankAccountNum;
            }
            motion.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            motion.FullNameLaw = model.AttorneyPower.Name;
            return motion;
        }
    }
}
