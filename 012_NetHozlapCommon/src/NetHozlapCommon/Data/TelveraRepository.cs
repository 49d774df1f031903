/*
 * Wraps a late-bound COM component, created by ProgID when the repository is constructed, and
 * exposes its case, party, bank, city, payment and attachment data as typed objects. The component
 * hands back each table as one string, with rows separated by NEW_LINE and columns by NEW_COLM.
 * Each query method splits that string with ConvertTelveraTableToList and
 * ConvertTelveraTableColumnToList, then passes each column array to a positional constructor of a
 * nested model class. Write calls go the other way: they join values with the same separators, or
 * they read back a two-column reply. Every call goes through the single dynamic field, so clearing
 * it in Dispose or the finalizer ends the use of that instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;
using NetHozlapCommon.Model.LegalObject;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Data
{
    /// <summary>
    /// Owns one instance of the COM component for its lifetime. Every public query and update
    /// method on this class forwards to that instance. Creating a repository therefore always
    /// starts the component, and this includes the nested repository that the array encoder
    /// creates.
    /// </summary>
    public class TelveraRepository : IDisposable
    {
        #region Helpers

        /// <summary>
        /// This is the late-bound component object created in InitTelveraJumper. Because it is
        /// dynamic, member names such as bHozlapKL, bSettings and bDocs are resolved only at
        /// runtime. A misspelled or missing member therefore throws when it is called, not when the
        /// code compiles. Once Dispose has nulled the field, any call through it fails at runtime
        /// binding.
        /// </summary>
        private dynamic oj;

        /// <summary>
        /// This is the row separator inside every table string that is exchanged with the
        /// component. Both the reading side (ConvertTelveraTableToList) and the writing side
        /// (InsertDocumentAttachmentsToMotion, ConvertArrayToTelveraTable) rely on it. A field
        /// value containing this text would split a row into two.
        /// </summary>
        private const string NEW_LINE = "!$!";
        /// <summary>
        /// This is the column separator within one row. Column positions are significant, because
        /// every model constructor reads fixed indexes. A value that contains this text would shift
        /// all later columns and misassign them.
        /// </summary>
        private const string NEW_COLM = "!@!";

        #endregion

        #region Construct

        /// <summary>
        /// The constructor starts the component right away, so even a repository used only for the
        /// static helpers pays the cost of creating a COM object.
        /// </summary>
        public TelveraRepository()
        {
            InitTelveraJumper();
        }

        /// <summary>
        /// The finalizer only drops the reference to the component, in the same way Dispose does.
        /// </summary>
        ~TelveraRepository()
        {
            oj = null;
        }

        /// <summary>
        /// Builds a repository, which creates and initialises the component, and then makes one
        /// settings call through bSettings. This exercises the whole late-bound path from start to
        /// end.
        /// </summary>
        public static void Test()
        {
            TelveraRepository tr = new TelveraRepository();
            String dirTofesFiles = tr.oj.bSettings.DirTofesFiles();
        }

        #endregion

        #region Models: Calculations for Upadte

        /// <summary>
        /// This is one case row from the component's case list table.
        /// </summary>
        public class TelveraCase
        {
            public int TelveraCaseId { get; set; }
            public String CaseHozNum { get; set; }
            public String Debitorname { get; set; }
            public String CreditorName { get; set; }
            public String UnitId { get; set; }
            public String NumberPowerOfAttorney { get; set; }
            public String CaseNum { get; set; }
            public int CaseTypeID { get; set; }
            public TelveraCase() { }

            /// <summary>
            /// Maps the case list row by position, from column 0 to column 7. The row must have at
            /// least 8 columns, or indexing throws IndexOutOfRangeException. Only the id and the
            /// case type pass through Helper's nzInt; the other columns are kept as the raw
            /// strings.
            /// </summary>
            public TelveraCase(String[] columns)
            {
                this.TelveraCaseId = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.CaseHozNum = columns[1];
                this.Debitorname = columns[2];
                this.CreditorName = columns[3];
                this.UnitId = columns[4];
                this.NumberPowerOfAttorney = columns[5];
                this.CaseNum = columns[6];
                this.CaseTypeID = NetHozlapCommon.Shared.Helper.nzInt(columns[7]);
            }
        }

        /// <summary>
        /// Holds the per-case details used for the forms: estimates, debit and credit bank
        /// accounts, form flags, and the fields grouped by the F203, F205 and F206 prefixes.
        /// </summary>
        public class TelveraCaseHozlapDetails
        {
            public int UnitId { get; set; }
            public double EstimateDebtSum { get; set; }
            public DateTime EstimateDateDebt { get; set; }
            public double EstimatePayLocalSum { get; set; }
            public DateTime EstimateDatePayLocal { get; set; }
            public int BankDebitId { get; set; }
            public String BankDebitBranch { get; set; }
            public String BankDebitAccount { get; set; }
            public int BankCreditId { get; set; }
            public String BankCreditBranch { get; set; }
            public String BankCreditAccount { get; set; }
            public int FormPayMethod { get; set; }
            public bool FormOpenOnLimited { get; set; }
            public bool FormPersonalDeliver { get; set; }
            public bool FormShortPath { get; set; }
            public bool FormFeeExempt { get; set; }
            public int F205Court { get; set; }
            public String F205CourtReason { get; set; }
            public bool F205ShtarShowed { get; set; }
            public bool F205ShtarNotShowed { get; set; }
            public String F205ShtarNotReason { get; set; }
            public DateTime F205ShtarDebtDate { get; set; }
            public bool F205AlertSent { get; set; }
            public String F205AlertNotReason { get; set; }
            public bool F205ShtarNotLoan { get; set; }
            public bool F205ShtarIsLoan { get; set; }
            public bool F205ShtarIsLoanNotRule { get; set; }
            public bool F205CaseIsSolo { get; set; }
            public bool F205CaseIsNotSolo { get; set; }
            public String F205PreviuosCaseNums { get; set; }
            public String F203Subject { get; set; }
            public DateTime F203DateWarning { get; set; }
            public String F203Reason { get; set; }
            public String F203LawNumber { get; set; }
            public String F203LawDescription { get; set; }
            public double F203Sum { get; set; }
            public String F206CourtCaseNumber { get; set; }
            public int F206CourtNumber { get; set; }
            public String F206Other { get; set; }
            public DateTime F206DateVerdict { get; set; }
            public DateTime F206DateDelivered { get; set; }
            public bool F206FeeExempt { get; set; }
            public bool F206AprovedEarly { get; set; }
            public bool F206TempSeizure { get; set; }
            public int F206CourtCaseType { get; set; }
            public DateTime F206DateToPayByVerdict { get; set; }
            public int BankCreditCertificateType { get; set; }
            public String BankCreditCertificateRefNum { get; set; }
            public String BankCreditCertificateFile { get; set; }
            public int FormPathType { get; set; }

            public TelveraCaseHozlapDetails() { }

            /// <summary>
            /// Reads columns by fixed index up to column 51, so the row needs at least 52 columns.
            /// The assignment order does not follow the property order. For example, FormPathType
            /// comes from column 32 and F203Sum from column 33, after the F206 block, and the bank
            /// certificate fields start at column 49. Check each index rather than assuming the
            /// declaration order. Only some of the text columns go through Helper's nzStr; the rest
            /// are kept raw.
            /// </summary>
            public TelveraCaseHozlapDetails(String[] columns)
            {
                this.UnitId = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.EstimateDebtSum = NetHozlapCommon.Shared.Helper.nzDbl(columns[1]);
                this.EstimateDateDebt = NetHozlapCommon.Shared.Helper.nzDateTime(columns[2]);
                this.EstimatePayLocalSum = NetHozlapCommon.Shared.Helper.nzDbl(columns[3]);
                this.EstimateDatePayLocal = NetHozlapCommon.Shared.Helper.nzDateTime(columns[4]);
                this.BankDebitId = NetHozlapCommon.Shared.Helper.nzInt(columns[5]);
                this.BankDebitBranch = columns[6];
                this.BankDebitAccount = columns[7];
                this.BankCreditId = NetHozlapCommon.Shared.Helper.nzInt(columns[8]);
                this.BankCreditBranch = columns[9];
                this.BankCreditAccount = columns[10];
                this.FormPayMethod = NetHozlapCommon.Shared.Helper.nzInt(columns[11]);
                this.FormOpenOnLimited = NetHozlapCommon.Shared.Helper.nzBool(columns[12]);
                this.FormPersonalDeliver = NetHozlapCommon.Shared.Helper.nzBool(columns[13]);
                this.FormShortPath = NetHozlapCommon.Shared.Helper.nzBool(columns[14]);
                this.FormFeeExempt = NetHozlapCommon.Shared.Helper.nzBool(columns[15]);
                this.F205Court = NetHozlapCommon.Shared.Helper.nzInt(columns[16]);
                this.F205CourtReason = columns[17];
                this.F203Subject = columns[18];
                this.F203DateWarning = NetHozlapCommon.Shared.Helper.nzDateTime(columns[19]);
                this.F203Reason = columns[20];
                this.F203LawNumber = columns[21];
                this.F203LawDescription = columns[22];
                this.F206CourtCaseNumber = columns[23];
                this.F206CourtNumber = NetHozlapCommon.Shared.Helper.nzInt(columns[24]);
                this.F206Other = columns[25];
                this.F206DateVerdict = NetHozlapCommon.Shared.Helper.nzDateTime(columns[26]);
                this.F206DateDelivered = NetHozlapCommon.Shared.Helper.nzDateTime(columns[27]);
                this.F206FeeExempt = NetHozlapCommon.Shared.Helper.nzBool(columns[28]);
                this.F206AprovedEarly = NetHozlapCommon.Shared.Helper.nzBool(columns[29]);
                this.F206TempSeizure = NetHozlapCommon.Shared.Helper.nzBool(columns[30]);
                this.F206CourtCaseType = NetHozlapCommon.Shared.Helper.nzInt(columns[31]);
                this.FormPathType = NetHozlapCommon.Shared.Helper.nzInt(columns[32]);
                this.F203Sum = NetHozlapCommon.Shared.Helper.nzDbl(columns[33]);
                this.F205ShtarShowed = NetHozlapCommon.Shared.Helper.nzBool(columns[34]);
                this.F205ShtarNotShowed = NetHozlapCommon.Shared.Helper.nzBool(columns[35]);
                this.F205ShtarNotReason = NetHozlapCommon.Shared.Helper.nzStr(columns[36]);
                this.F205ShtarDebtDate = NetHozlapCommon.Shared.Helper.nzDateTime(columns[37]);
                this.F205AlertSent = NetHozlapCommon.Shared.Helper.nzBool(columns[38]);
                this.F205AlertNotReason = NetHozlapCommon.Shared.Helper.nzStr(columns[39]);
                this.F205ShtarNotLoan = NetHozlapCommon.Shared.Helper.nzBool(columns[40]);
                this.F205ShtarIsLoan = NetHozlapCommon.Shared.Helper.nzBool(columns[41]);
                this.F205ShtarIsLoanNotRule = NetHozlapCommon.Shared.Helper.nzBool(columns[42]);
                this.F205CaseIsSolo = NetHozlapCommon.Shared.Helper.nzBool(columns[43]);
                this.F205CaseIsNotSolo = NetHozlapCommon.Shared.Helper.nzBool(columns[44]);
                this.F205PreviuosCaseNums = NetHozlapCommon.Shared.Helper.nzStr(columns[45]);
                this.F206DateToPayByVerdict = NetHozlapCommon.Shared.Helper.nzDateTime(columns[46]);
                this.BankCreditCertificateType = NetHozlapCommon.Shared.Helper.nzInt(columns[49]);
                this.BankCreditCertificateRefNum = columns[50];
                this.BankCreditCertificateFile = columns[51];
            }
        }

        /// <summary>
        /// This is an id and description pair built from a two-column row.
        /// </summary>
        public class OrderType
        {
            public int OrderTypeID { get; set; }
            public String OrderDesc { get; set; }

            public OrderType() { }

            public OrderType(String[] columns)
            {
                this.OrderTypeID = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.OrderDesc = NetHozlapCommon.Shared.Helper.nzStr(columns[1]);
            }
        }

        /// <summary>
        /// This is one row of the seizure list, as returned by both GetTelveraHozalpGoremSeizure
        /// and GetTelveraHozalpGoremSeizureGroup.
        /// </summary>
        public class TelveraGorem
        {
            public int BankCode { get; set; }
            public String BankName { get; set; }
            public int FreeFlag { get; set; }
            public int IsBank { get; set; }
            public int IsMain { get; set; }
            public int IsInsure { get; set; }
            public int IsCredit { get; set; }

            public TelveraGorem() { }

            /// <summary>
            /// Expects 7 columns. Column 0 is the code and column 1 the name. Columns 2 to 6 are
            /// integer flags, each converted with Helper's nzInt.
            /// </summary>
            public TelveraGorem(String[] columns)
            {
                this.BankCode = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.BankName = columns[1];
                this.FreeFlag = NetHozlapCommon.Shared.Helper.nzInt(columns[2]);
                this.IsBank = NetHozlapCommon.Shared.Helper.nzInt(columns[3]);
                this.IsMain = NetHozlapCommon.Shared.Helper.nzInt(columns[4]);
                this.IsInsure = NetHozlapCommon.Shared.Helper.nzInt(columns[5]);
                this.IsCredit = NetHozlapCommon.Shared.Helper.nzInt(columns[6]);
            }
        }

        /// <summary>
        /// Has no parameterless constructor, so an instance can only be built from a column array
        /// of at least two entries.
        /// </summary>
        public class TelveraCity
        {
            public int Id { get; set; }
            public String Name { get; set; }

            public TelveraCity(String[] columns)
            {
                this.Id = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.Name = columns[1];
            }
        }

        /// <summary>
        /// This is one party of a case, returned by GetTelveraHozalpCaseParties for either the
        /// creditor side or the debtor side.
        /// </summary>
        public class TelveraCaseParty
        {
            public int OrdinalNumber { get; set; }
            public String FirstName { get; set; }
            public String LastName { get; set; }
            public int AuthenticationTypeId { get; set; }
            public String AuthenticationId { get; set; }
            public String Address { get; set; }
            public String City { get; set; }
            public int CityID { get; set; }
            public String ZipCode { get; set; }
            public int ResidentTypeID { get; set; }
            public String PhoneNumber { get; set; }
            public String Email { get; set; }

            public TelveraCaseParty() { }

            /// <summary>
            /// Reads 12 columns in the same order as the properties are declared. The ordinal,
            /// authentication type, city id and resident type are converted to integers; everything
            /// else is kept as the raw string.
            /// </summary>
            public TelveraCaseParty(String[] columns)
            {
                this.OrdinalNumber = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.FirstName = columns[1];
                this.LastName = columns[2];
                this.AuthenticationTypeId = NetHozlapCommon.Shared.Helper.nzInt(columns[3]);
                this.AuthenticationId = columns[4];
                this.Address = columns[5];
                this.City = columns[6];
                this.CityID = NetHozlapCommon.Shared.Helper.nzInt(columns[7]);
                this.ZipCode = columns[8];
                this.ResidentTypeID = NetHozlapCommon.Shared.Helper.nzInt(columns[9]);
                this.PhoneNumber = columns[10];
                this.Email = columns[11];
            }
        }

        /// <summary>
        /// This has the same shape as a case party up to ZipCode. Its last three fields describe
        /// the party it assists and its role.
        /// </summary>
        public class TelveraCaseAssistant
        {
            public int OrdinalNumber { get; set; }
            public String FirstName { get; set; }
            public String LastName { get; set; }
            public int AuthenticationTypeId { get; set; }
            public String AuthenticationId { get; set; }
            public String Address { get; set; }
            public String City { get; set; }
            public int CityID { get; set; }
            public String ZipCode { get; set; }
            public int PartyAuthenticationTypeID { get; set; }
            public String PartyLegalEntityNumber { get; set; }
            public int AssistantRoleID { get; set; }

            public TelveraCaseAssistant() { }

            /// <summary>
            /// Reads 12 columns. Columns 0 to 8 match the TelveraCaseParty layout, and columns 9 to
            /// 11 hold the party authentication type, the legal entity number and the role id.
            /// </summary>
            public TelveraCaseAssistant(String[] columns)
            {
                this.OrdinalNumber = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.FirstName = columns[1];
                this.LastName = columns[2];
                this.AuthenticationTypeId = NetHozlapCommon.Shared.Helper.nzInt(columns[3]);
                this.AuthenticationId = columns[4];
                this.Address = columns[5];
                this.City = columns[6];
                this.CityID = NetHozlapCommon.Shared.Helper.nzInt(columns[7]);
                this.ZipCode = columns[8];
                this.PartyAuthenticationTypeID = NetHozlapCommon.Shared.Helper.nzInt(columns[9]);
                this.PartyLegalEntityNumber = columns[10];
                this.AssistantRoleID = NetHozlapCommon.Shared.Helper.nzInt(columns[11]);
            }
        }

        /// <summary>
        /// Holds the power-of-attorney entry for a case: license, user, the debit and credit bank
        /// accounts, firm contact details and the credit certificate.
        /// </summary>
        public class TelveraAttorneyPower
        {
            public string LicenseNumber { get; set; }
            public Guid UserId { get; set; }
            public int BankId { get; set; }
            public string BankBranchId { get; set; }
            public string BankAccountNum { get; set; }
            public int CreditBankId { get; set; }
            public string CreditBankBranchId { get; set; }
            public string CreditBankAccountNum { get; set; }
            public string CreditBankCertificateFile { get; set; }

            public String Name { get; set; }
            public String IdentityNumber { get; set; }
            public String FirmPhoneNumber { get; set; }
            public int CityID { get; set; }
            public String Street { get; set; }
            public String ZipCode { get; set; }
            public int CreditBankCertificateType { get; set; }
            public String CreditBankCertificate { get; set; }

            public TelveraAttorneyPower() { }

            /// <summary>
            /// The column order differs from the declaration order. Name and IdentityNumber sit at
            /// 5 and 6, between the debit and credit bank blocks, and the certificate file is last
            /// at 16. Column 1 goes through Guid.Parse, which throws FormatException on an empty or
            /// malformed value. The constructor therefore fails for the whole row rather than
            /// defaulting that field.
            /// </summary>
            public TelveraAttorneyPower(String[] columns)
            {
                this.LicenseNumber = columns[0];
                this.UserId = Guid.Parse(columns[1]);
                this.BankId = NetHozlapCommon.Shared.Helper.nzInt(columns[2]);
                this.BankBranchId = columns[3];
                this.BankAccountNum = columns[4];
                this.Name = columns[5];
                this.IdentityNumber = columns[6];
                this.CreditBankId = NetHozlapCommon.Shared.Helper.nzInt(columns[7]);
                this.CreditBankBranchId = columns[8];
                this.CreditBankAccountNum = columns[9];
                this.FirmPhoneNumber = columns[10];
                this.CityID = NetHozlapCommon.Shared.Helper.nzInt(columns[11]);
                this.Street = columns[12];
                this.ZipCode = columns[13];
                this.CreditBankCertificateType = NetHozlapCommon.Shared.Helper.nzInt(columns[14]);
                this.CreditBankCertificate = columns[15];
                this.CreditBankCertificateFile = columns[16];
            }
        }

        /// <summary>
        /// This is one debt line, such as a check or note, from the case debt list. It carries its
        /// payment data and the interest and indexation parameters.
        /// </summary>
        public class TelveraCheckCaseDetail
        {
            public TelveraCheckCaseDetail() { }

            /// <summary>
            /// Reads columns 2 through 24, so a row needs at least 25 columns. Columns 0, 1 and 8
            /// are not read. IsForeignBank and IsInterest are not set here, so they keep their
            /// default values of false and 0.
            /// </summary>
            public TelveraCheckCaseDetail(String[] columns)
            {
                this.PaymentDate = NetHozlapCommon.Shared.Helper.nzDateTime(columns[2]);
                this.PromissoryNoteCheckNumber = NetHozlapCommon.Shared.Helper.nzStr(columns[3]);
                this.PromissoryNoteCheckSum = NetHozlapCommon.Shared.Helper.nzDbl(columns[4]);
                this.BankID = NetHozlapCommon.Shared.Helper.nzInt(columns[5]);
                this.BankBranchID = NetHozlapCommon.Shared.Helper.nzInt(columns[6]);
                this.BankAccountNumber = columns[7];
                this.CalculationRuleTypeID = NetHozlapCommon.Shared.Helper.nzInt(columns[9]);
                this.IneterestPercent = NetHozlapCommon.Shared.Helper.nzDbl(columns[10]);
                this.InterestTableId = NetHozlapCommon.Shared.Helper.nzInt(columns[11]);
                this.LinkIndexId = NetHozlapCommon.Shared.Helper.nzInt(columns[12]);
                this.LinkIndexPercent = NetHozlapCommon.Shared.Helper.nzDbl(columns[13]);
                this.InterestCycleInMonths = NetHozlapCommon.Shared.Helper.nzInt(columns[14]);
                this.DebtTypeId = NetHozlapCommon.Shared.Helper.nzInt(columns[15]);
                this.DateDebtEnd = NetHozlapCommon.Shared.Helper.nzDateTime(columns[16]);
                this.WeekInterestFirst = NetHozlapCommon.Shared.Helper.nzDbl(columns[17]);
                this.WeekInterestFirstAfter = NetHozlapCommon.Shared.Helper.nzDbl(columns[18]);
                this.ConstIncreaseInterest = NetHozlapCommon.Shared.Helper.nzDbl(columns[19]);
                this.ConstIncreaseDate = NetHozlapCommon.Shared.Helper.nzDateTime(columns[20]);
                this.VariableInterest = NetHozlapCommon.Shared.Helper.nzDbl(columns[21]);
                this.CurrencyTableID = NetHozlapCommon.Shared.Helper.nzInt(columns[22]);
                this.PrintOut = NetHozlapCommon.Shared.Helper.nzInt(columns[23]);
                this.DateDebtRedemption = NetHozlapCommon.Shared.Helper.nzDateTime(columns[24]);
            }

            public DateTime DateDebtEnd { get; set; }
            public double WeekInterestFirst { get; set; }
            public double WeekInterestFirstAfter { get; set; }
            public double ConstIncreaseInterest { get; set; }
            public DateTime ConstIncreaseDate { get; set; }
            public double VariableInterest { get; set; }
            public int CurrencyTableID { get; set; }
            public int DebtTypeId { get; set; }
            public int CalculationRuleTypeID { get; set; }
            public double IneterestPercent { get; set; }
            public int InterestTableId { get; set; }
            public int LinkIndexId { get; set; }
            public double LinkIndexPercent { get; set; }
            public int InterestCycleInMonths { get; set; }
            public String PromissoryNoteCheckNumber { get; set; }
            public double PromissoryNoteCheckSum { get; set; }
            public DateTime PaymentDate { get; set; }
            public bool IsForeignBank { get; set; }
            public int IsInterest { get; set; }
            public int BankID { get; set; }
            public int BankBranchID { get; set; }
            public String BankAccountNumber { get; set; }
            public int PrintOut { get; set; }
            public DateTime DateDebtRedemption { get; set; }


        }

        #endregion

        #region Models: Attachment

        /// <summary>
        /// Describes one document to attach to a motion. InsertDocumentAttachmentsToMotion
        /// serialises it as fileActID, DocTypeHozlap and FileFullName, in that order.
        /// </summary>
        public class AttachMotionDoc
        {
            public int fileActID { get; set; }
            public int DocTypeHozlap { get; set; }
            public String FileFullName { get; set; }
            public AttachMotionDoc() { }
        }

        /// <summary>
        /// This is an invoice line. It has no column constructor, and GetTelveraInvoiceDetails
        /// returns an empty list of it.
        /// </summary>
        public class TelveraInvoiceDetails
        {
            public String InvoiceNumber { get; set; }
            public float InvoiceSum { get; set; }
            public DateTime PaymentDate { get; set; }
            public String CarNumber { get; set; }

            public TelveraInvoiceDetails() { }
        }
        /// <summary>
        /// קובץ מצורף עבור מקרה של הוצהל"פ שמתעדכנים אוטומאטית ב - Tims 
        /// </summary>
        public class TelveraFileAttachment
        {
            /// <summary>
            /// This is filled from column 0 of the attachments table.
            /// </summary>
            public int ActID { get; set; }
            public String FileFullName { get; set; }
            public String FileDescription { get; set; }
            public int HozDocID { get; set; }

            /// <summary>
            /// Columns 1 and 2 map to FileDescription and FileFullName in that order, which is the
            /// reverse of how the properties are declared. The ids in columns 0 and 3 go through
            /// Helper's nzInt.
            /// </summary>
            public TelveraFileAttachment(String[] columns)
            {
                this.ActID = NetHozlapCommon.Shared.Helper.nzInt(columns[0]);
                this.FileDescription = columns[1];
                this.FileFullName = columns[2];
                this.HozDocID = NetHozlapCommon.Shared.Helper.nzInt(columns[3]);
            }

        }

        #endregion

        #region Models: Hozalp Case Pledges Detail

        /// <summary>
        /// פירוט המשכונות או המחאות המשמשים בתור ערבות בתיקים הוצאה לפועל
        /// </summary>
        public class TelveraHozlapCasePledgesDetail
        {
            /// <summary>
            /// Has no column constructor in use; instances come from
            /// GetTelveraHozlapCasePledgesDetails.
            /// </summary>
            public TelveraHozlapCasePledgesDetail() { }

            public TelveraHozlapCasePledgesDetail(String[] columns)
            {

            }

            public String SourceCaseNumber { get; set; }
            public int PromissoryNoteTypeId { get; set; }
            public String PromissoryNoteID { get; set; }
            public DateTime HypothecationRegisterDate { get; set; }
            public int TotalLoan { get; set; }
            public String PropertyDetails { get; set; }
            public int PropertyRegisterPlaceId { get; set; }
            public int MakeCaseType { get; set; }
            public String Block { get; set; }
            public String Parcel { get; set; }
            public String SubParcel { get; set; }
            public String ParcelPart1 { get; set; }
            public String StreetName { get; set; }
            public int CityID { get; set; }
            public int ZipCode { get; set; }
            public String LegalEntityAddressDesc { get; set; }
            public String CarPlateNumber { get; set; }
            public String CarTypeID { get; set; }
            public int IsConstructionEquipment { get; set; }
            public int Sum { get; set; }
        }
        #endregion


        #region Models




        /// <summary>
        /// פירוט התשלומים בתיק
        /// </summary>
        public class TelveraPaymets
        {
            /// <summary>
            /// This is one local payment made on a case: its date and its amount.
            /// </summary>
            public TelveraPaymets() { }

            /// <summary>
            /// Reads only columns 0 and 1; any further columns in the row are ignored.
            /// </summary>
            public TelveraPaymets(String[] columns)
            {
                this.PaymentDate = NetHozlapCommon.Shared.Helper.nzDateTime(columns[0]);
                this.TotalSum = NetHozlapCommon.Shared.Helper.nzDbl(columns[1]);
            }

            public DateTime PaymentDate { get; set; }
            public double TotalSum { get; set; }
        }
        #endregion

        #region API

        /// <summary>
        /// Passes the case id straight to the component and returns its numeric estimate unchanged.
        /// </summary>
        public double GetTelveraHozlapCasePaidLocalTotal(int telveraCaseID)
        {
            return oj.bHozlapKL.GetCasePayLocalSumEstimate(telveraCaseID);
        }

        public string GetTelveraCalculationZipCode(string city, string adressDes)
        {
            return String.Empty;
        }

        /// <summary>
        /// Asks the component for the attachments table and builds one TelveraFileAttachment per
        /// non-empty row. A null reply gives an empty list. An empty string also gives an empty
        /// list, because the row split drops empty entries.
        /// </summary>
        public List<TelveraFileAttachment> GetTelveraHozlapCaseAttachments(int telveraCaseID)
        {
            String table = oj.bHozlapKL.GetCaseAttachments(telveraCaseID);
            List<TelveraFileAttachment> result = new List<TelveraFileAttachment>();
            if (table == null) return result;             
            
            foreach (String row in ConvertTelveraTableToList(table))
            {                
                TelveraFileAttachment ret = new TelveraFileAttachment(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;

        }

        /// <summary>
        /// Loads the case debt list and turns each row into a TelveraCheckCaseDetail. Any row
        /// shorter than 25 columns makes the constructor throw, and that aborts the whole call.
        /// </summary>
        public List<TelveraCheckCaseDetail> GetTelveraHozalpCaseCheckDetail(int telveraCaseID)
        {
            String table = oj.bHozlapKL.GetCaseDebtList(telveraCaseID);
            List<TelveraCheckCaseDetail> result = new List<TelveraCheckCaseDetail>();
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraCheckCaseDetail ret = new TelveraCheckCaseDetail(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;

        }

        /// <summary>
        /// פירוט המשכונות או המחאות המשמשים בתיק הוצאה לפועל
        /// </summary>
        /// <param name="telveraCaseID"></param>
        /// <returns></returns>
        public List<TelveraHozlapCasePledgesDetail> GetTelveraHozlapCasePledgesDetails(int telveraCaseID)
        {
            // The table starts as an empty string, so the row split yields no rows and the method
            // returns an empty list.
            String table = String.Empty;
            List<TelveraHozlapCasePledgesDetail> result = new List<TelveraHozlapCasePledgesDetail>();
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraHozlapCasePledgesDetail ret = new TelveraHozlapCasePledgesDetail(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;

        }


        public List<TelveraInvoiceDetails> GetTelveraInvoiceDetails(int telveraCaseID)
        {
            return new List<TelveraInvoiceDetails>();
        }

        /// <summary>
        /// Returns Hozlap City list
        /// </summary>
        /// <returns></returns>
        public List<TelveraCity> GetTelveraHozalpCities()
        {
            // The list is created before the component is called, so a null reply returns it
            // empty.
            List<TelveraCity> result = new List<TelveraCity>();
            String table = oj.bHozlapKL.GetCityList();
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraCity ret = new TelveraCity(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;
        }

        public String GetTelveraHozalpCourtName(int courtID)
        {
            // The court id is passed through unchanged, and the component's string is returned as
            // is, including null.
            return oj.bHozlapKL.GetCourtName(courtID);
        }

        public int GetTelveraHozalpCityId(String cityName)
        {
            // The component does the lookup by name; this method adds no trimming or case
            // handling.
            return oj.bHozlapKL.GetCityId(cityName);
        }

        /// <summary>
        /// Returns a new, empty assistant whatever arguments are passed.
        /// </summary>
        public TelveraCaseAssistant GetTelveraHozlapCaseAssistantByDebtor(int telveraCaseID, String authenticationId)
        {
            List<TelveraCaseAssistant> assistants = new List<TelveraCaseAssistant>();

            return new TelveraCaseAssistant();
        }

        /// <summary>
        /// Returns an empty list whatever case id is passed.
        /// </summary>
        public List<TelveraCaseAssistant> GetTelveraHozalpCaseAssistant(int telveraCaseID)
        {
            List<TelveraCaseAssistant> result = new List<TelveraCaseAssistant>();

            return result;
        }

        /// <summary>
        /// isCreditor is forwarded to the component, so one method serves both sides of the case.
        /// Each row must have at least 12 columns.
        /// </summary>
        public List<TelveraCaseParty> GetTelveraHozalpCaseParties(int telveraCaseID, bool isCreditor)
        {
            List<TelveraCaseParty> result = new List<TelveraCaseParty>();
            String table = oj.bHozlapKL.GetCasePartiesList(telveraCaseID, isCreditor);
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraCaseParty ret = new TelveraCaseParty(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;
        }

        /// <summary>
        /// filterByCaseID defaults to 0 and is passed unchanged to GetCaseList. The component alone
        /// decides how 0 is treated.
        /// </summary>
        public List<TelveraCase> GetTelveraHozalpCases(int filterByCaseID = 0)
        {
            List<TelveraCase> result = new List<TelveraCase>();

            String table = oj.bHozlapKL.GetCaseList(filterByCaseID);
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraCase ret = new TelveraCase(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;
        }

        /// <summary>
        /// Starts as null; that is the result when the component returns nothing or an empty table.
        /// </summary>
        public TelveraCaseHozlapDetails GetTelveraHozlapCaseHozlapDetails(int telveraCaseID)
        {
            TelveraCaseHozlapDetails result = null;

            String table = oj.bHozlapKL.GetCaseHozlapDetails(telveraCaseID);
            // A null table from the component returns null before the split.
            if (table == null) return result;
            // Only the first row is used; any further rows are ignored. An empty reply string
            // splits into zero rows, so the method returns null rather than throwing.
            String[] rows = ConvertTelveraTableToList(table);
            if(rows == null || rows.Length == 0) return result;
            
            result = new TelveraCaseHozlapDetails(ConvertTelveraTableColumnToList(rows[0]));

            return result;

        }

        /// <summary>
        /// Builds the full seizure list. Compare GetTelveraHozalpGoremSeizureGroup, which narrows
        /// it by group code.
        /// </summary>
        public List<TelveraGorem> GetTelveraHozalpGoremSeizure()
        {

            List<TelveraGorem> result = new List<TelveraGorem>();
            String table = oj.bHozlapKL.GetGoremSuizreList();
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraGorem ret = new TelveraGorem(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;            

        }

        /// <summary>
        /// Returns list of partial payments of a case stored in stored in Tims 
        /// </summary>
        /// <param name="telveraCaseID"></param>
        /// <returns></returns>
        public List<TelveraPaymets> GetPayments(int telveraCaseID)
        {
            List<TelveraPaymets> result = new List<TelveraPaymets>();

            // The component's local-payment table supplies two columns per payment: a date and a
            // total.
            String table = oj.bHozlapKL.GetCaseHozlapDebitorLocalPay(telveraCaseID);
            if (table == null) return result;

            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraPaymets ret = new TelveraPaymets(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;
        }

        /// <summary>
        /// This matches GetTelveraHozalpGoremSeizure, except that the group code is passed to a
        /// separate component call.
        /// </summary>
        public List<TelveraGorem> GetTelveraHozalpGoremSeizureGroup(int groupCodeId)
        {
            List<TelveraGorem> result = new List<TelveraGorem>();
            String table = oj.bHozlapKL.GetGoremSuizreListGroup(groupCodeId);
            if (table == null) return result;
            
            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraGorem ret = new TelveraGorem(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result;
        }

        public TelveraAttorneyPower GetTelveraAttorneyPower(int telveraCaseId)
        {

            List<TelveraAttorneyPower> result = new List<TelveraAttorneyPower>();
            // Only the first entry is returned. An empty or null table returns an empty entry.
            String table = oj.bHozlapKL.GetAttorenyPowerEntryByCaseId(telveraCaseId);
            if (table == null) return new TelveraAttorneyPower();
            // Every row is parsed before the first one is taken. A malformed Guid in any row
            // therefore throws, even when that row would not be returned.
            foreach (String row in ConvertTelveraTableToList(table))
            {
                TelveraAttorneyPower ret = new TelveraAttorneyPower(ConvertTelveraTableColumnToList(row));
                result.Add(ret);
            }
            return result.FirstOrDefault() ?? new TelveraAttorneyPower();
        }

        /// <summary>
        /// The component reports whether the case is a creditor case; the result is negated. The
        /// reply must be a bool at runtime, or the dynamic negation fails.
        /// </summary>
        public bool IsCaseTypeDebtor(String telveraCaseID)
        {
            return !oj.bHozlapKL.GetCaseTypeIsCreditor(telveraCaseID);
        }

        /// <summary>
        /// Returns a constant; the component is not called.
        /// </summary>
        public int GetNewTelveraCaseNumber()
        {
            return -8000;
        }

        /// <summary>
        /// Receives ths Act id from Tims after Transfered to Tims
        /// returns if Less then 0 for error
        /// </summary>
        /// <param name="actID"></param>
        /// <param name="assetTypeId"></param>
        /// <returns></returns>
        public int InsertActMotionID(int actID, int assetTypeId)
        {

            // Converts both outcomes to the same convention. A zero id from the component, or any
            // exception, returns the negated input. For example, actID 57 with a reply of 0 gives
            // -57. Note that an actID of 0 returns 0 in both cases.
            try
            {
                int xActId = oj.bHozlapKL.InsertMotionAssetFromUI(actID, assetTypeId);

                if (xActId == 0)
                {
                    xActId = (actID * -1);
                }
                return xActId;
            }
            catch (Exception ex)
            {
                return actID * -1;
            }
        }

        /// <summary>
        /// Retuens list of banks, default including banck number. includeBank = false,
        /// </summary>
        /// <param name="includeBank"></param>
        /// <returns></returns>
        public Dictionary<int, String> GetListBanks(bool includeBank = false)
        {
            // GetBankList's reply is split without a null check, unlike the other table readers.
            String banksList = oj.bHozlapKL.GetBankList();
            Dictionary<int, String> result = new Dictionary<int, string>();
            foreach (String row in ConvertTelveraTableToList(banksList))
            {
                String[] columns = ConvertTelveraTableColumnToList(row);
                // A repeated bank code keeps only its first row, so duplicates in the component's
                // list cannot throw on Add.
                if (!result.ContainsKey(NetHozlapCommon.Shared.Helper.nzInt(columns[0])))
                {
                    // With includeBank, the name is prefixed by the code padded to three digits.
                    // For example, code 12 and name X give "012 X". PadLeft never truncates, so
                    // code 1234 gives "1234 X".
                    result.Add(NetHozlapCommon.Shared.Helper.nzInt(columns[0]),
                        (includeBank ?
                        NetHozlapCommon.Shared.Helper.nzInt(columns[0]).ToString().PadLeft(3, '0') + " " + columns[1].ToString() : columns[1].ToString()));
                }
            }
            return result;

        }

        public string GetOfficeNameByLicenceNumber()
        {
            // Forwards -1 to the component's firm-name lookup and returns the reply as is.
            return oj.bSettings.FirmNameCurrent(-1);
        }

        public void UpdateIsCaseOpenSentToServer(int telveraCaseID)
        {
            // Tells the component that the case open was sent. Nothing is returned, so failures
            // show only as exceptions.
            oj.bHozlapKL.UpdateIsCaseOpenSentToServer(telveraCaseID);
        }

        /// <summary>
        /// Insert legal open case from SendRecievev
        /// </summary>
        /// <param name="PdfFileName"></param>
        /// <param name="telveraCaseID"></param>
        /// <param name="motionTypeID"></param>
        /// <param name="motionName"></param>
        /// <param name="creditorName"></param>
        /// <param name="debitorName"></param>
        /// <param name="motionCost"></param>
        /// <returns></returns>
        public LegalMotionAck InsertLegalMotionAck(String PdfFileName, String telveraCaseID, int motionTypeID, String motionName,
            String creditorName, string debitorName, float motionCost)
        {
            // The default ack, with ActID 0 and an empty file name, is what callers receive on any
            // failure in the reply.
            LegalMotionAck ret = new LegalMotionAck() { ActID = 0, PdfFileName = String.Empty };

            // motionCost is sent as text using float.ToString, which follows the current culture's
            // number format.
            String result = oj.bHozlapKL.InsertMotionFromUI(PdfFileName, telveraCaseID, motionTypeID, motionName, creditorName, debitorName, motionCost.ToString());

            if (result == null) return ret;

            // The reply is one row with exactly two columns: an integer act id and a PDF file
            // name. For example, "123!@!motion.pdf" gives ActID 123 and PdfFileName "motion.pdf".
            // Any other column count, or a first column that does not parse as an integer, leaves
            // the default ack in place.
            String[] arrayValues = ConvertTelveraTableColumnToList(result);
            if (arrayValues.Length != 2) return ret;

            int retVal = 0;
            if (!int.TryParse(arrayValues[0], out retVal)) return ret;

            ret.ActID = retVal;
            ret.PdfFileName = arrayValues[1];
            return ret;
        }

        /// <summary>
        /// נקרא לבד או מפעולת אחרת, 
        /// מכניס טופס פתיחת תיק מעוצב עם מספר ע"נ
        /// </summary>
        /// <param name="telveraCaseID"></param>
        /// <param name="openCaseType"></param>
        /// <returns></returns>
        public String InsertLegalOpenCasePdfFileName(String telveraCaseID, String openCaseType, int pdfTofesID)
        {
            // Uses the same two-column reply format as InsertLegalMotionAck, but only the file
            // name is returned. Every failure case returns an empty string, so callers should test
            // for it rather than for null.
            string result = oj.bHozlapKL.InsertCaseOpenFormAct(telveraCaseID, openCaseType); 
            LegalMotionAck ret = new LegalMotionAck() { ActID = 0, PdfFileName = String.Empty };

            if (result == null) return ret.PdfFileName;

            String[] arrayValues = ConvertTelveraTableColumnToList(result);
            if (arrayValues.Length != 2) return ret.PdfFileName;
            int retVal = 0;
            if (!int.TryParse(arrayValues[0], out retVal)) return ret.PdfFileName;

            ret.ActID = retVal;
            ret.PdfFileName = arrayValues[1];
            return ret.PdfFileName;
        }

        public AttachMotionDoc FileOpenAs(String telveraCaseId)
        {
            // The object initializer assigns in written order. FileOpenAs is therefore called
            // before the FileOpenAs_FromActID property is read. Reordering these two lines would
            // read the property before the call.
            return new AttachMotionDoc()
                {           
                    FileFullName =  oj.bDocs.FileOpenAs(telveraCaseId, false, 1 ),
                    fileActID = oj.bDocs.FileOpenAs_FromActID
                };
        }

        /// <summary>
        /// Flattens the documents into one table string and hands it to the component in a single
        /// call. For example, the docs (5, 2, "a.pdf") and (6, 3, "b.pdf") become
        /// "5!@!2!@!a.pdf!$!6!@!3!@!b.pdf". An empty list sends an empty string. A file name
        /// containing either separator would corrupt the row layout.
        /// </summary>
        public void InsertDocumentAttachmentsToMotion(List<AttachMotionDoc> docs, int motionActID, int telveraCaseID)
        {
            List<String> attachmentsFullString = new List<string>();
            foreach (AttachMotionDoc doc in docs)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(doc.fileActID + NEW_COLM);

                sb.Append(doc.DocTypeHozlap + NEW_COLM);

                sb.Append(doc.FileFullName);

                attachmentsFullString.Add(sb.ToString());
            }

            String xkk = String.Join(TelveraRepository.NEW_LINE, attachmentsFullString.ToArray());
            oj.bHozlapKL.InsertDocumentAttachmentsToMotion(motionActID, telveraCaseID, xkk);

        }
        #endregion



        public String LookupPdfFolder()
        {
            // This and the next two lookups return the component's folder or name strings
            // unchanged.
            return oj.bHozlapKL.LookupPdfFolder();
        }

        public String LookupXmlMotionOutErrorFolder()
        {
            return oj.bHozlapKL.LookupXmlMotionOutErrorFolder();
        }

        public String LookupLishka(int lishkaId)
        {
            return oj.bHozlapKL.LookupLishka(lishkaId);
        }

        public String GetLegalUserID()
        {
            // The user id lookups go through a second component member, bHozlapKLSendRecieve, not
            // bHozlapKL. This overload asks for the current user.
            return oj.bHozlapKLSendRecieve.GetCurrentUserIdHozKL();
        }

        public String GetLegalUserID(String licNum)
        {
            // Looks up the user id for the given license number rather than for the current user.
            return oj.bHozlapKLSendRecieve.GetUserIdHozKL(licNum);
        }


        #region Convert Methodes

        private void InitTelveraJumper()
        {
            // CreateObject creates the COM class by its ProgID at runtime. It throws if the class
            // is not registered on the machine, so constructing a repository fails there.
            // Init(true) is called immediately, before any other member is used.
            this.oj = Microsoft.VisualBasic.Interaction.CreateObject("MasTelveraJumper.TelveraJumper");
            bool initResult = this.oj.Init(true);

        }

        /// <summary>
        /// Splits a table string into rows and drops empty entries. For example, "a!$!!$!b" gives
        /// ["a", "b"], and an empty string gives no rows. A null input throws, which is why callers
        /// check for null first.
        /// </summary>
        public static String[] ConvertTelveraTableToList(String table)
        {
            return table.Split(new string[] { NEW_LINE }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Keeps empty entries so that column positions stay fixed. For example, "1!@!!@!x" gives
        /// ["1", "", "x"], so "x" stays at index 2 for the model constructors.
        /// </summary>
        public static String[] ConvertTelveraTableColumnToList(String row)
        {
            return row.Split(new string[] { NEW_COLM }, StringSplitOptions.None);
        }

        /// <summary>
        /// Encodes an array of objects as a table string. Each element becomes a row, and each of
        /// its public properties becomes a column using ToString, which is culture-formatted for
        /// numbers and dates. A null property becomes an empty column. obj must be an Array, and
        /// each element must be non-null for GetType to work.
        /// </summary>
        public String ConvertArrayToTelveraTable(object obj)
        {
            List<String> rowsList = new List<string>();
            foreach (object objRow in (Array)obj)
            {
                List<String> colmsList = new List<string>();

                foreach (PropertyInfo info in objRow.GetType().GetProperties())
                {
                    object objInfoValue = info.GetValue(objRow, null);
                    String value = String.Empty;

                    // A property that is itself an array is encoded as a nested table and then
                    // Base64-wrapped. Its own separators therefore cannot break the outer row and
                    // column layout.
                    if (objInfoValue != null && objInfoValue.GetType().IsArray)
                    {
                        value = ConvertArrayToTelveraTableGetArray(objInfoValue);
                    }
                    else
                    {
                        value = objInfoValue == null ? String.Empty : objInfoValue.ToString();
                    }

                    colmsList.Add(value);
                }
                String row = String.Join(NEW_COLM, colmsList.ToArray());
                rowsList.Add(row);
            }

            return String.Join(NEW_LINE, rowsList.ToArray());
        }

        /// <summary>
        /// Creates a new repository, which also creates and initialises another COM instance, just
        /// to reuse the instance encoder. The nested table text is then converted to UTF-16 bytes
        /// and Base64-encoded.
        /// </summary>
        private static String ConvertArrayToTelveraTableGetArray(object array)
        {
            TelveraRepository tr = new TelveraRepository();
            String result = tr.ConvertArrayToTelveraTable(array);
            return Convert.ToBase64String(UnicodeEncoding.Unicode.GetBytes(result));
        }
        #endregion


        /// <summary>
        /// Only clears the component reference. Later calls on this instance fail at runtime
        /// binding.
        /// </summary>
        public void Dispose()
        {
            oj = null;
        }

   
    }



}
