/*
 * Holds a guarantee deposit for a debtor in a case. It records the reason and status codes, the
 * sum, the creation, deadline and status-change dates, a remark, and bank-guarantee details. It
 * also records payment, voiding and repayment data.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace NetHozlapCommon.Model.Events.Entity
{
    public class FinancialGuarantee
    {
        [Display(Name = "מספר חייב בתיק")] 
        public int OrdinalNumber;

        /// <summary>
        /// Both this reason code and the status code below pair an rt_ name with Value.
        /// GuaranteeOrCancelDepositData uses the same reason GroupName.
        /// </summary>
        [Display(Name = " סיבת עירבון", GroupName = "rt_FinancialGuaranteeReasonType", Description = "Value")]
        public int GuaranteeReasonTypeID;

        [Display(Name = "סכום עירבון")] 
        public float GuaranteeSum;

        [Display(Name = "תאריך יצירת העירבון")]
        public DateTime GuaranteeCreationDate;

        [Display(Name = "תאריך אחרון לתשלום")]
        public DateTime LastPaymentDate;

        [Display(Name = " סטטוס עירבון", GroupName = "rt_FinancialGuaranteeStatusType", Description = "Value")]
        public int GuaranteeStatusTypeID;

        [Display(Name = "תאריך סטאטוס עירבון")]
        public DateTime GuaranteeStatusChangeDate;

        [Display(Name = "הערות")] 
        public String Remark;

        /// <summary>
        /// The bank guarantee flag is a Boolean, and its reference is kept as separate free text in
        /// BankGuarantee.
        /// </summary>
        [Display(Name = "אינדיקציה לערבות בנקאית")]
        public Boolean IsBankGuarantee;

        [Display(Name = "אסמכתא לערבות בנקאית")] 
        public String BankGuarantee;

        [Display(Name = "תאריך תשלום עירבון")]
        public DateTime PaymentDate;

        /// <summary>
        /// This void flag is a String rather than a bool, so the type does not limit the values it
        /// can hold.
        /// </summary>
        [Display(Name = "דגל תשלום בוטל")] 
        public String IsPaymentVoid;

        /// <summary>
        /// Like the other DateTime fields, this holds DateTime.MinValue when no repayment date is
        /// assigned.
        /// </summary>
        [Display(Name = "תאריך תשלום מחדש")]
        public DateTime NewPaymentDate;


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
