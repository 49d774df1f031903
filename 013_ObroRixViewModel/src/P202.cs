/*
 * Carries the values of a case form about property to act on, as a view model derived from
 * BaseOpenCase. It has flags choosing movables, vehicle, land or other property; single vehicle
 * and land-parcel identifiers; attachment flags; a debtor selection; and the same
 * interest-calculation text fields that P201 uses. Each property has a Display attribute pairing a
 * key, mostly c for flags and T for text, with Hebrew label text. Members are plain
 * auto-properties, and nothing validates or parses them.
 */
using System.Data;
namespace ObroRix.ViewModel
{
    public class P202 : BaseOpenCase
    {
        /// <summary>
        /// Empties every string except NumberDebtor, so NumberDebtor starts null on a new object
        /// while the other strings start as string.Empty. Booleans start false.
        /// </summary>
        public P202()
        {
            SumDebtCredit = string.Empty;
            CarNum = string.Empty;
            ModelOrManufacturer = string.Empty;
            TypeCar = string.Empty;
            Block = string.Empty;
            Lot = string.Empty;
            Lots = string.Empty;
            SubLot = string.Empty;
            AddressProperty = string.Empty;
            ZipCodeProperty = string.Empty;
            CityProperty = string.Empty;
            Total = string.Empty;
            FromDateTime = string.Empty;
            EveryFewMonths = string.Empty;
            Rule = string.Empty;
            IndexationPercentage = string.Empty;
            PercentFromTable = string.Empty;
            PercentInterest = string.Empty;
            PercentVariable = string.Empty;
            LinkedIndex = string.Empty;
            IsOthreDescriptions = string.Empty;
            DetailsOfTheMovableProperty = string.Empty;
            Other = string.Empty;
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "c5", ShortName = "פרטי המיטלטלין")]
        public bool IsMovablesDetails { get; set; }
        /// <summary>
        /// The vehicle is stored as single fields, not as a list like P201's CarDetailsTable, so
        /// this form holds exactly one vehicle's number, model and type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c6", ShortName = "פרטי הרכב")]
        public bool IsCarDetails { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T5", ShortName = "מסי הרכב")]
        public string CarNum { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T6", ShortName = "דגם או יצרן")]
        public string ModelOrManufacturer { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T7", ShortName = "סוג רכב")]
        public string TypeCar { get; set; }
        /// <summary>
        /// Yes and no are two separate booleans rather than one. Both false (unanswered) and both
        /// true can be stored, and nothing keeps them opposite.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c7", ShortName = "צמייה כן")]
        public bool IsHeavyEquipmentYES { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c8", ShortName = "צמייה לא")]
        public bool IsHeavyEquipmentNO { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c9", ShortName = "פרטי מקרקעין")]
        public bool IsLandDetails { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c10", ShortName = "דירה מגורים")]
        public bool IsResidentialApartment { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c11", ShortName = "אחר מקרקעין")]
        public bool IsLandOther { get; set; }
        /// <summary>
        /// Block, lot, sub-lot and parts are strings, so values such as fractions or leading zeros
        /// stay as entered.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T8", ShortName = "גוש")]
        public string Block { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T9", ShortName = "חלקה")]
        public string Lot { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T10", ShortName = "תת חלקה")]
        public string SubLot { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T11", ShortName = "חלקים")]
        public string Lots { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T12", ShortName = "כתובת הנכס")]
        public string AddressProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T13", ShortName = "הנכס ישוב")]
        public string CityProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T14", ShortName = " הנכס מיקוד")]
        public string ZipCodeProperty { get; set; }
        /// <summary>
        /// These attachment flags are independent. Their keys (c19, c20, c12) are not in order with
        /// the neighbouring members.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c19", ShortName = " עתק דו\"ח עיקול מיטלטלין")]
        public bool IsCopyMovableForeclosureReport { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c20", ShortName = " תעודת עובד ציבור")]
        public bool IsCertificateOfPublicWorks { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c12", ShortName = "פריטי נכס אחר")]
        public bool IsDetailsPropertyOther { get; set; }
        /// <summary>
        /// The calculation inputs repeat P201's set under T keys. All except IsQuarter are free
        /// text with no numeric or date checking.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T15", ShortName = "סכום")]
        public string Total { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T16", ShortName = "מתאריך")]
        public string FromDateTime { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c16", ShortName = "מכירת המטלטלין")]
        public bool IsSaleOfMovableProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c18", ShortName = "מכתב דרישה חוב")]
        public bool IsLetterDebt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T17", ShortName = "כלל חישוב")]
        public string Rule { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T18", ShortName = "ריבית")]
        public string PercentInterest { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T19", ShortName = "מספר טבלה")]
        public string PercentFromTable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T20", ShortName = "אחוז משתנה")]
        public string PercentVariable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T21", ShortName = "הצמדה")]
        public string LinkedIndex { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T22", ShortName = "אחוז הצמדה")]
        public string IndexationPercentage { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T23", ShortName = "מדי כמה חודשים ")]
        public string EveryFewMonths { get; set; }
        /// <summary>
        /// This boolean uses a T key, so the key prefix alone does not tell a flag from a text
        /// field in this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T24", ShortName = "רבעון")]
        public bool IsQuarter { get; set; }
        /// <summary>
        /// The debt sum is kept as text and starts as string.Empty, so any total must be parsed
        /// before use.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "T25", ShortName = "רבעון")]
        public string SumDebtCredit { get; set; }
        /// <summary>
        /// Selecting all debtors and naming one debtor are separate flags. NumberDebtor has no
        /// default from the constructor.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c22", ShortName = "כל החייבים")]
        public bool IsAllDebtors { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c23", ShortName = "חייב")]
        public bool IsDebtor { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T26", ShortName = "חייב מספר")]
        public string NumberDebtor { get; set; }
        /// <summary>
        /// The property-type flags c24 to c27 are not exclusive. The text for the other type is in
        /// IsOthreDescriptions, which is a string despite its Is prefix.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c24", ShortName = "סוג הנכס - מקרקעין")]
        public bool IsPropertyRealEstate { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c25", ShortName = "סוג הנכס - מיטלטלין")]
        public bool IsPropertyMovable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c26", ShortName = "סוג הנכס - רכב")]
        public bool IsPropertyCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c27", ShortName = "סוג הנכס - אחר")]
        public bool IsPropertyOther { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T27", ShortName = "פרוט - אחר")]
        public string IsOthreDescriptions { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T28", ShortName = "פרטי המיטלטלין")]
        public string DetailsOfTheMovableProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "T29", ShortName = "אחר")]
        public string Other { get; set; }
    }
}
