/*
 * Assembles a complete BaseOpenCase request in one pass from records the caller has already
 * loaded. It fills the request header and case details, then attaches documents and adds numbered
 * creditor, debtor and assistant entries, and finishes with the lawyer's contact and bank details.
 * Throughout, the source placeholders "0" and "_" are mostly turned into empty strings. Creditor
 * and debtor dictionary keys are ignored: each list is renumbered from 1 in enumeration order.
 */
using static NetHozlapCommon.Model.OpenCase.BaseCaseDetail;
using NetHozlapCommon.Shared;
using ObroRix.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Model.OpenCase;

namespace NetHozlapCommon.UImotion.UIOpenCase
{
    /// <summary>
    /// יצירת המודל OpenCase
    /// </summary>
    public class BaseInsertXmlFile
    {
        /// <summary>
        /// Every argument object and collection is dereferenced without a null check, so none may
        /// be null, and lawyerDetails.LicenseNum must be non-null because it is padded
        /// unconditionally further down. The returned object is new on each call and is not kept
        /// here.
        /// </summary>
        public NetHozlapCommon.Model.OpenCase.BaseOpenCase InsertXmlBaseOpenCase(TelveraCaseHozlapDetails caseHozlapDitails, Dictionary<int, string> documents, BaseOpenCaseAttorney lawyerDetails, string type, string caseTypeID, string telveraCaseID, string unitID, Dictionary<int, WinCasesNode> listCreditor, Dictionary<int, CaseDebtor> listDebtor, List<TelveraCaseAssistant> listAssistant, TelveraAttorneyPower attorneyPower)
        {
            try
            {
                NetHozlapCommon.Model.OpenCase.BaseOpenCase OpenCase = new NetHozlapCommon.Model.OpenCase.BaseOpenCase();
                OpenCase.RequestHeader.RequestId = 0;
                OpenCase.RequestHeader.UserType = "תז";
                // An IdNum of "0" means no identity number, giving an empty UserId. Any other
                // value goes through FormatHelper.
                OpenCase.RequestHeader.UserId = lawyerDetails.IdNum == "0" ? "" : FormatHelper.FormatAuthenticationTypeIDPad9(lawyerDetails.IdNum);
                OpenCase.Message.Type = type;
                // Pads to five digits, for example "123" becomes "00123", while "0" becomes empty.
                // Values of five or more characters are left as they are.
                OpenCase.Message.CaseDetail.Lawyer_License_ID = lawyerDetails.LicenseNum == "0" ? "" : lawyerDetails.LicenseNum.PadLeft(5, '0');
                // Joins the company index and the case ID with an underscore, for example index 7
                // and case "4521" give "7_4521".
                OpenCase.Message.CaseDetail.SourceCaseNumber = NetHozlapCommon.Shared.Helper.SoftwareCompanyIndex + "_" + telveraCaseID;
                OpenCase.Message.CaseDetail.UnitID = !string.IsNullOrEmpty(unitID) ? unitID : string.Empty;
                OpenCase.Message.CaseDetail.CaseTypeID = caseTypeID == "0" ? "" : caseTypeID;
                // Uses local time in 24-hour form, for example "05/03/2024 14:07:09" style.
                OpenCase.Message.CaseDetail.CreationDate = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                OpenCase.Message.CaseDetail.PrivilegeID = "2";
                OpenCase.Message.CaseDetail.Remarks = "";
                OpenCase.Message.CaseDetail.IsFeePostponement = 0;
                OpenCase.Message.CaseDetail.IsFeeExempt = caseHozlapDitails.FormFeeExempt ? 1 : 0; // input
                // "#0.00" keeps at least one integer digit and exactly two decimals, so 1234.5
                // gives "1234.50" and 0 gives "0.00". The decimal separator follows the current
                // culture.
                OpenCase.Message.CaseDetail.OpeningDebtCoverPayments = caseHozlapDitails.EstimatePayLocalSum.ToString("#0.00");
                OpenCase.Message.CaseDetail.IsShortPath = caseHozlapDitails.FormShortPath ? 1 : 0;
                // A path type of 0 is sent as empty text. Any other value is sent as its number in
                // text form.
                OpenCase.Message.CaseDetail.CasePathType = caseHozlapDitails.FormPathType == 0 ? "" : caseHozlapDitails.FormPathType.ToString(); // input
                foreach (var p in documents)
                {
                    // The dictionary key becomes the document type ID, and each value is wrapped
                    // into an envelope by a fresh HelperTorsaRa.
                    OpenCase.Message.CaseDetail.Documents.Add(new NetHozlapCommon.Model.OpenCase.BaseCaseDetail.Document { DocumentTypeID = p.Key, DocumentEnvelope = new HelperTorsaRa().GetDocumentModel(p.Value) });
                }
                // WinCaseID runs 1, 2, 3… in the order the creditor dictionary enumerates.
                int runningNumber = 1;
                foreach (var p in listCreditor)
                {
                    // When LastName is "_" and FirstName is set, the name moves to LastName and
                    // FirstName is cleared. For example, First "Acme" with Last "_" gives First ""
                    // and Last "Acme". IsCheckedInRegistery is 1 only for authentication type 99,
                    // and IsTerritories is 1 only when the source value is 2.
                    OpenCase.Message.CaseDetail.WinCases.Add(new NetHozlapCommon.Model.OpenCase.BaseCaseDetail.WinCasesNode()
                    {
                        WinCaseID = runningNumber++,
                        AuthenticationTypeID = p.Value.AuthenticationTypeID,
                        LegalEntityNumber = string.IsNullOrEmpty(p.Value.LegalEntityNumber) || p.Value.LegalEntityNumber == "0" ? "" : FormatHelper.FormatAuthenticationTypeIDPad9(p.Value.LegalEntityNumber),
                        FirstName = (p.Value.LastName == "_" || string.IsNullOrEmpty(p.Value.FirstName) ||p.Value.FirstName == "_")? "": p.Value.FirstName,
                        LastName = ( p.Value.LastName == "_" && !string.IsNullOrEmpty(p.Value.FirstName) )? p.Value.FirstName : (p.Value.LastName == "_") ? "" : p.Value.LastName,
                        IsCheckedInRegistery = p.Value.AuthenticationTypeID == 99 ? 1 : 0,
                        UnknownIdentificationReason = "",
                        StreetName = p.Value.StreetName,
                        CityID = p.Value.CityID == "0" ? "" : p.Value.CityID,
                        ZipCode = p.Value.ZipCode == "0" || p.Value.ZipCode == "_" ? "" : p.Value.ZipCode,
                        MailBox = p.Value.MailBox,
                        EntityAddressDesc = string.Empty,
                        Recipient = p.Value.Recipient,
                        IsTerritories = p.Value.IsTerritories == 2 ? 1 : 0, // input
                        BankID = "", // Not relevant to this flow.
                        BankBranchID = "", // Not relevant to this flow.
                        AccountNumber = "", // Not relevant to this flow.
                        Prefix1 = p.Value.Prefix1,
                        Telephone = p.Value.Telephone
                    });
                }

                // The counter is reset so that debtor numbers also start at 1. Unlike creditors,
                // only a ZipCode of "0" is blanked here; "_" passes through.
                runningNumber = 1;
                foreach (var p in listDebtor)
                {
                    OpenCase.Message.CaseDetail.CaseDebtor.Add(new NetHozlapCommon.Model.OpenCase.BaseCaseDetail.CaseDebtorNode()
                    {
                        CaseDebtorRunningNumber = runningNumber++,
                        AuthenticationTypeID = p.Value.AuthenticationTypeID,
                        LegalEntityNumber = string.IsNullOrEmpty(p.Value.LegalEntityNumber) || p.Value.LegalEntityNumber == "0" ? "" : FormatHelper.FormatAuthenticationTypeIDPad9(p.Value.LegalEntityNumber),
                        FirstName = (p.Value.LastName == "_" || string.IsNullOrEmpty(p.Value.FirstName) || p.Value.FirstName == "_") ? "" : p.Value.FirstName,
                        LastName = (p.Value.LastName == "_" && !string.IsNullOrEmpty(p.Value.FirstName)) ? p.Value.FirstName : (p.Value.LastName == "_") ? "" : p.Value.LastName,
                        StreetName = p.Value.StreetName,
                        CityID = p.Value.CityID == "0" ? "" : p.Value.CityID,
                        ZipCode = p.Value.ZipCode == "0" ? "" : p.Value.ZipCode,
                        MailBox = p.Value.MailBox,
                        AddressDesc = string.Empty,
                        Recipient = p.Value.Recipient,
                        IsTerritories = p.Value.IsTerritories == 2 ? 1 : 0 // input
                    });
                }

                // Assistants are optional. When there are some, they get their own numbering from
                // 1.
                if (listAssistant.Count != 0)
                {
                    runningNumber = 1;
                    foreach (var p in listAssistant)
                    {
                        // Each assistant carries a single-entry party list built from its own
                        // Party fields, which are copied without formatting.
                        List <CaseAssistantNode.PartyByAssistant> listPartyByAssist = new List<CaseAssistantNode.PartyByAssistant>();
                        listPartyByAssist.Add(new CaseAssistantNode.PartyByAssistant()
                        {
                            PartyAuthenticationTypeID = p.PartyAuthenticationTypeID,
                            PartyLegalEntityNumber = p.PartyLegalEntityNumber,
                        });
                        // The name handling and the type-99 rule match the creditor block. CityID
                        // is an int here, so 0 becomes empty, and IsTerritories is fixed to the
                        // string "0".
                        OpenCase.Message.CaseDetail.CaseAssistant.Add(new NetHozlapCommon.Model.OpenCase.BaseCaseDetail.CaseAssistantNode()
                        {
                            CaseAssistantRunningNumber = runningNumber++,
                            AuthenticationTypeID = p.AuthenticationTypeId,
                            LegalEntityNumber = string.IsNullOrEmpty(p.AuthenticationId) || p.AuthenticationId == "0" ? "" : FormatHelper.FormatAuthenticationTypeIDPad9(p.AuthenticationId),
                            FirstName = (p.LastName == "_" || string.IsNullOrEmpty(p.FirstName) || p.FirstName == "_") ? "" : p.FirstName,
                            LastName = (p.LastName == "_" && !string.IsNullOrEmpty(p.FirstName)) ? p.FirstName : (p.LastName == "_") ? "" : p.LastName,
                            IsCheckedInRegistery = p.AuthenticationTypeId == 99 ? 1 : 0,
                            StreetName = p.Address,
                            CityID = p.CityID == 0 ? "" : p.CityID.ToString(),
                            ZipCode = p.ZipCode == "0" || p.ZipCode == "_" ? "" : p.ZipCode,
                            Recipient = "",
                            IsTerritories = "0",
                            AssistantRoleID = p.AssistantRoleID.ToString(),
                            PartiesByAssistantList = listPartyByAssist
                        });
                    }
                }

                // Unlike the earlier Lawyer_License_ID, "0" is not blanked here and becomes
                // "00000".
                OpenCase.Message.CaseDetail.LawyerDetails.LicenseNumber = lawyerDetails.LicenseNum.PadLeft(5, '0');
                OpenCase.Message.CaseDetail.LawyerDetails.MailBox = "";
                OpenCase.Message.CaseDetail.LawyerDetails.LegalEntityAddressDesc = "";
                OpenCase.Message.CaseDetail.LawyerDetails.Recipient = "";
                // A dictionary's FirstOrDefault returns a default pair with Key 0 when document 51
                // is absent, so a key of 0 means missing. With document 51 present, Attached is 1
                // and Deposited is 0, and the reverse holds without it, so the two flags are
                // always opposite.
                OpenCase.Message.CaseDetail.LawyerDetails.PowerOfAttorneyIsAttached = documents.FirstOrDefault(m => m.Key == 51).Key == 0 ? 0 : 1; // 51  מיפוי מסמך ייפוי כח
                OpenCase.Message.CaseDetail.LawyerDetails.PowerOfAttorneyIsDeposited = documents.FirstOrDefault(m => m.Key == 51).Key == 0 ? 1 : 0; // 51  מיפוי מסמך ייפוי כח
                // FormatHelper splits the firm phone string into a prefix and a number, which go
                // into Prefix2 and Telephone.
                var phoneNumberData = FormatHelper.ConvertPhoneStrToPrefixNumber(attorneyPower.FirmPhoneNumber);
                OpenCase.Message.CaseDetail.LawyerDetails.Prefix2 = phoneNumberData.Prefix;
                OpenCase.Message.CaseDetail.LawyerDetails.Telephone = phoneNumberData.Number;

                // Winner and billing bank details are copied from lawyerDetails unchanged, with no
                // placeholder mapping.
                OpenCase.Message.CaseDetail.LawyerDetails.WinnerBankDetail.BankID = lawyerDetails.WinnerBankID;
                OpenCase.Message.CaseDetail.LawyerDetails.WinnerBankDetail.BankBranchID = lawyerDetails.WinnerBankBranch;
                OpenCase.Message.CaseDetail.LawyerDetails.WinnerBankDetail.AccountNumber = lawyerDetails.WinnerBankAccount;
                OpenCase.Message.CaseDetail.LawyerDetails.BillingBankAccountDetails.BankID = lawyerDetails.BillingBankID;
                OpenCase.Message.CaseDetail.LawyerDetails.BillingBankAccountDetails.BankBranchID = lawyerDetails.BillingBankBranch;
                OpenCase.Message.CaseDetail.LawyerDetails.BillingBankAccountDetails.AccountNumber = lawyerDetails.BillingBankAccount;
                OpenCase.Message.CaseDetail.LawyerDetails.CityID = attorneyPower.CityID == 0 ? "" : attorneyPower.CityID.ToString();
                // A ZipCode of "0" or "_" becomes empty. Any other value is reformatted by
                // ZipCodeFormat, whereas the creditor and debtor zip codes are copied raw.
                OpenCase.Message.CaseDetail.LawyerDetails.ZipCode = attorneyPower.ZipCode == "0" || attorneyPower.ZipCode == "_" ? "" : FormatHelper.ZipCodeFormat(attorneyPower.ZipCode);
                OpenCase.Message.CaseDetail.LawyerDetails.StreetName = attorneyPower.Street != "_" ? attorneyPower.Street : ""; 
                
                return OpenCase;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the failure exactly as raised.
                throw;
            }
        }
    }
}
