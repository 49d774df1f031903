/*
 * Describes one financial-asset reply as a flat set of public fields with Hebrew Display labels.
 * Lookup-backed members are int ids. Two of them use a GroupName of the form table.column, such as
 * rt_FinancialAssetType.FinancialAssetTypeID, with a separate description column name, while the
 * others use a bare name and the column Value. MustUpdate and GetPreviewString return constants,
 * so nothing here depends on the field values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Shared.DataTypes;
using NetHozlapCommon.Model.Argility;
using NetHozlapCommon.Model.Events.Data_Types;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class ReplyFinancialAsset
    {
        [Display(Name = ("מספר צו בתיק"))]
        public string OrderId;

        [Display(Name = ("סוג נכס"), GroupName = "rt_FinancialAssetType.FinancialAssetTypeID", Description = "FinancialAssetTypeDesc")]
        public int FinancialAssetTypeId;

        /// <summary>
        /// Money amounts here are float, which holds about seven significant digits; 1234567.89 is
        /// stored as 1234567.875.
        /// </summary>
        [Display(Name = ("שווי נכס"))]
        public float AssetValue;

        [Display(Name = ("תאריך ערך"))]
        public DateTime ValueDate;

        [Display(Name = ("מטבע"), GroupName = "rt_FinancialAssetCurrencyType", Description = "Value")]
        public int CurrencyTypeId;

        [Display(Name = ("מספר בנק/קופת גמל"))]
        public int BankFundId;

        [Display(Name = ("סניף"))]
        public string BranchId;

        [Display(Name = ("חשבון"))]
        public string AccountId;

        /// <summary>
        /// Unset dates stay DateTime.MinValue, so that is how an absent second payment date looks.
        /// </summary>
        [Display(Name = ("מועד פירעון 1"))]
        public DateTime PaymentDate1;

        [Display(Name = ("מועד פירעון 2"))]
        public DateTime PaymentDate2;

        [Display(Name = ("סך הפקדות"))]
        public float TotalDeposits;

        /// <summary>
        /// Kept as a string, not a number, so any percentage arithmetic needs a parse, which can
        /// fail on text or an empty value.
        /// </summary>
        [Display(Name = ("אחוז מס "))]
        public string  TaxPercentage;

        [Display(Name = ("סטאטוס תשובה"), GroupName = "rt_EntityAnswerStatus.EntityAnswerStatusID", Description = "EntityAnswerStatusDesc")]
        public int EntityAnswerStatusId;

        [Display(Name = ("מעמד תעסוקתי"), GroupName = "rt_OccupetinalState", Description = "Value")]
        public int OccupetinalStateId;
        
        [Display(Name = ("סכום קיצבה"))]
        public float StipendSum;

        [Display(Name = ("סוג קיצבה"), GroupName = "rt_StipendType", Description = "Value")]
        public int StipendTypeId;

        [Display(Name = ("מידע נוסף 1"))]
        public string AdditionalData1;

        [Display(Name = ("מידע נוסף 2"))]
        public string AdditionalData2;

        [Display(Name = ("מזהה קופה"))]
        public string CashFundId;

        [Display(Name = ("סכום פידיון"))]
        public float CashIncomeSum;

        [Display(Name = ("תגמולים משנת 2008"))]
        public float IncomeSince2008;

        public bool MustUpdate()
        {
            return true;
        }

        public string GetPreviewString(string sql)
        {
            return "";
        }
    }
}
