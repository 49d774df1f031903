using static NetHozlapCommon.Model.Events.Entity.PaymentsFromMasav;

namespace NetHozlapCommon.Model.ReadObject
{
    /// <summary>
    /// These are public fields rather than properties, so only MasavOrdinal will bind in code that
    /// looks only at properties.
    /// </summary>
    public class MasavPaymentInfoWithMasavOrdinal
    {
        public string CaseDisplayIdentifier;
        public float ReceiptSum;
        public int OrdinalNumber;
        public string PaymentRequestTypeDescription;

        /// <summary>
        /// מזהה מקור שהגדיר לנו המרכז, המכיל את ה id של הרשומה שמתוך הקבצים שנקלטים בזירה
        /// </summary>
        public int MasavOrdinal { get; set; }
    }
}
