/*
 * Holds the entered values of one case form as a view model derived from BaseOpenCase. It has
 * flags for which kinds of collateral and attachments apply, text fields for deed, pledge, amount
 * and interest-calculation details, a nested Realty object for real-estate specifics, and two row
 * lists for vehicle and land-parcel tables. Each property carries a DataAnnotations Display
 * attribute that pairs a short key in Name with Hebrew label text in ShortName. Booleans use keys
 * starting with c, r or d, strings use keys starting with t, and both lists share the key w with
 * GroupName table. The constructor gives every string and collection of the outer class a non-null
 * starting value.
 */
using System.Collections.Generic;
using System.Data;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// Every member is a plain auto-property with no validation. Amounts, dates and percentages are
    /// kept as free text exactly as entered, and nothing here parses them or checks that a flag and
    /// its related text agree, for example IsCar true with an empty NumberDeedCar.
    /// </summary>
    public class P201 : BaseOpenCase
    {
        /// <summary>
        /// Sets each outer string to string.Empty and creates both lists and a Realty, so a new
        /// P201 has no null outer members. Booleans stay false. Realty's strings and the row
        /// classes' strings are not touched here, so they start null.
        /// </summary>
        public P201()
        {
            CarDetailsTable = new List<CarDetails201>();
            BanknoteDetailsTable = new List<BanknoteDetails>();
            DocumentType = string.Empty;
            NumberDeed = string.Empty;
            NumberDeedCar = string.Empty;
            DateOfRegistrationPledgeCar = string.Empty;
            AmountCreditCar = string.Empty;
            PlaceOfRegistrationOfTheProperty = string.Empty;
            DateOfRegistrationPledge = string.Empty;
            DateOfRegistrationPledgeOther = string.Empty;
            NumberDeedOther = string.Empty;
            DetailsPropertyOther = string.Empty;
            AddressProperty = string.Empty;
            ExistFilePower = string.Empty;
            Total = string.Empty;
            FromDateTime = string.Empty;
            Rule = string.Empty;
            PercentInterest = string.Empty;
            LinkedIndex = string.Empty;
            EveryFewMonths = string.Empty;
            PercentFromTable = string.Empty;
            PercentVariable = string.Empty;
            IndexationPercentage = string.Empty;
            TypeOfBillCar = string.Empty;
            PlaceOfPledgeRegistrationCar = string.Empty;
            PlaceOfPledgeRegistrationDuds = string.Empty;
            NumberDebtor = string.Empty;
            RevaluedAmount = string.Empty;
            RealtyModel = new Realty();
        }
        /// <summary>
        /// Holds one CarDetails201 per vehicle row and starts empty. Nothing limits the row count
        /// or rejects a repeated car number. This list and BanknoteDetailsTable both use Name w and
        /// GroupName table, so the attribute alone does not tell the two tables apart; the property
        /// name or element type does.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "w", GroupName = "table")]
        public List<CarDetails201> CarDetailsTable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "w", GroupName = "table")]
        public List<BanknoteDetails> BanknoteDetailsTable { get; set; }
        /// <summary>
        /// The collateral-kind flags c1 to c4 are independent booleans. Nothing makes them
        /// exclusive, so any number of them, including none, may be true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c1", ShortName = "רכב")]
        public bool IsCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c2", ShortName = "דירה מגורים")]
        public bool IsResidentialApartment { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c3", ShortName = "אחר מיטלטלין")]
        public bool IsMovablesOther { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c4", ShortName = "אחר מקרקעין")]
        public bool IsLandOther { get; set; }
        /// <summary>
        /// An empty string here means the value was not entered, because the constructor starts
        /// every outer string empty rather than null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "t1", ShortName = "סוג המסמך")]
        public string DocumentType { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t2", ShortName = "מס' השטר")]
        public string NumberDeed { get; set; }
        /// <summary>
        /// The vehicle deed number, pledge date and loan amount (t16 to t18) are kept apart from
        /// the general NumberDeed and DateOfRegistrationPledge fields. The date and the amount are
        /// strings, so no date or number format is enforced.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "t16", ShortName = "מס' השטר-רכב")]
        public string NumberDeedCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t17", ShortName = "מועד רישום המשכון-רכב")]
        public string DateOfRegistrationPledgeCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t18", ShortName = "רכב-סכום ההלוואה")]
        public string AmountCreditCar { get; set; }
        /// <summary>
        /// Created by the constructor, so it is non-null on a new object, but the public setter
        /// allows it to be replaced, including with null.
        /// </summary>
        public Realty RealtyModel { get; set; }
        /// <summary>
        /// Groups the real-estate details in a separate object with its own keys. It has no
        /// constructor, so its strings stay null and its flags false until they are assigned.
        /// </summary>
        public class Realty
        {
            [System.ComponentModel.DataAnnotations.Display(Name = "c7", ShortName = "דירה מגורים")]
            public bool IsApartment { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Name = "c8", ShortName = "אחר מקרקעין")]
            public bool IsMovables { get; set; }
            /// <summary>
            /// The seven property-type flags r1 to r7 are plain booleans with no exclusivity
            /// between them. Only the last type has a matching free-text field, Realty_Type_7_Desc.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Display(Name = "r1", ShortName = "מגרש פנוי/תפוס")]
            public bool IsRealty_Type_1 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r2", ShortName = "נכס צמוד קרקע")]
            public bool IsRealty_Type_2 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r3", ShortName = "נחלה")]
            public bool IsRealty_Type_3 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r4", ShortName = "קרקע של המנהל")]
            public bool IsRealty_Type_4 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r5", ShortName = "נכס עסקי מסחרי")]
            public bool IsRealty_Type_5 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r6", ShortName = "קרקע חלקאית")]
            public bool IsRealty_Type_6 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "r7", ShortName = "אחר")]
            public bool IsRealty_Type_7 { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t37", ShortName = "פירוט אחר")]
            public string Realty_Type_7_Desc { get; set; }            
            /// <summary>
            /// The registration flags c19 and c32 to c35 are independent. Each of c32, c34 and c35
            /// pairs with a description string (t38, t39, t40), while c19 and c33 have no text
            /// field.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Display(Name = "c19", ShortName = "נכס הרשמה ")]
            public bool IsAssetWrite { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "c32", ShortName = "פנקס הזכויות בלשכת רישום המקרקעין")]
            public bool IsRegisterRights { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t38", ShortName = "פנקס הזכויות בלשכת רישום המקרקעין )טאבו( ב")]
            public string RegisterRightsDesc { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "c33", ShortName = "ברשות מקרקעי ישראל")]
            public bool IsIsraelLandsAuthority { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "c34", ShortName = "חברה משכנת שפרטיה")]
            public bool IsHostingCompany { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t39", ShortName = "חברה משכנת שפרטיה פירוט")]
            public string HostingCompanyDesc { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "c35", ShortName = "אחר")]
            public bool IsOther { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t40", ShortName = "אחר פירוט")]
            public string OtherDesc { get; set; }            
            /// <summary>
            /// The loan amount and the submitted amount are strings, so separators, currency signs
            /// or blanks pass through unchanged, and any arithmetic must parse them first.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Display(Name = "t5", ShortName = "סכום ההלוואה")]
            public string AmountCredit { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t29", ShortName = "סכום המוגש ")]
            public string AmountSubmitted { get; set; }            
            [System.ComponentModel.DataAnnotations.Display(Name = "t41", ShortName = "כתובת הנכס / תיאור הכתובת")]
            public string AddressOfTheProperty { get; set; }
        }
        [System.ComponentModel.DataAnnotations.Display(Name = "t3", ShortName = "מקום רישום הנכס")]
        public string PlaceOfRegistrationOfTheProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t4", ShortName = "מועד רישום המשכון")]
        public string DateOfRegistrationPledge { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t12", ShortName = "כתובת הנכס")]
        public string AddressProperty { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t13", ShortName = "פריטי נכס אחר")]
        public string DetailsPropertyOther { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t19", ShortName = "מס' השטר-מטלטלין")]
        public string NumberDeedOther { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t20", ShortName = "מועד רישום המשכון-מטלטלין")]
        public string DateOfRegistrationPledgeOther { get; set; }
        /// <summary>
        /// Flags c9 to c15 each record whether one attachment or request applies. They are set
        /// independently of each other and of any related text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c9", ShortName = "פטור מאגרה עפיי' דין")]
        public bool IsFeeExempt { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c10", ShortName = "בקשה לדחיית תשלום")]
        public bool IsAskDelayFee { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c11", ShortName = "תדפיס לאימות החוב")]
        public bool IsCheckIndebtedness { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c12", ShortName = "שטר משכון")]
        public bool IsDeedOfPledge { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c13", ShortName = "נסח טאבו")]
        public bool IsLandRegistry { get; set; }
        /// <summary>
        /// IsExistFilePowerNum marks the power-of-attorney item, and ExistFilePower holds its
        /// number as text. Either can be set without the other.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c14", ShortName = "יפוי כח")]
        public bool IsExistFilePowerNum { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t15", ShortName = "יפוי כח כלל מספר")]
        public string ExistFilePower { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c15", ShortName = "טופס נתוני חישוב קרן")]
        public bool IsExistFileCalculation { get; set; }
        /// <summary>
        /// The principal-calculation inputs t22 to t31 are all free text. The same property names
        /// appear in P202 and in each P203 TableDebtFund row.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "t22", ShortName = "סכום")]
        public string Total { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t23", ShortName = "מתאריך")]
        public string FromDateTime { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t24", ShortName = "כלל חישוב")]
        public string Rule { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t25", ShortName = "ריבית")]
        public string PercentInterest { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t26", ShortName = "מספר טבלה")]
        public string PercentFromTable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t30", ShortName = "אחוז משתנה")]
        public string PercentVariable { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t31", ShortName = "אחוז הצמדה")]
        public string IndexationPercentage { get; set; }
        /// <summary>
        /// The quarter option is the only boolean among the calculation inputs; the rest of that
        /// group is string data.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c16", ShortName = "רבעון")]
        public bool IsQuarter { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t27", ShortName = "הצמדה")]
        public string LinkedIndex { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t28", ShortName = "מדי כמה חודשים ")]
        public string EveryFewMonths { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c17", ShortName = "נכס ")]
        public bool IsAsset { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c18", ShortName = "מחירון רכב")]
        public bool IsPricesCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c20", ShortName = "משכון")]
        public bool IsPledges { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c21", ShortName = "משכנתא")]
        public bool IsMortgage { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t32", ShortName = "סוג שטר - רכב")]
        public string TypeOfBillCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t33", ShortName = "מקום רשום המשכון - רכב")]
        public string PlaceOfPledgeRegistrationCar { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c29", ShortName = "סוג שטר - מטלטלין")]
        public bool IsTypeOfBillDuds { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t35", ShortName = "מקום רשום המשכון - מטלטלין")]
        public string PlaceOfPledgeRegistrationDuds { get; set; }
        /// <summary>
        /// IsDebtors and IsDebtor are separate flags, so both or neither may be true. NumberDebtor
        /// is text and is not checked against any list of debtors.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c26", ShortName = "כל החייבים")]
        public bool IsDebtors { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c27", ShortName = "חייב")]
        public bool IsDebtor { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "t36", ShortName = "חייב מספר")]
        public string NumberDebtor { get; set; }
        /// <summary>
        /// The revalued amount is text like the other amounts, so no value is computed here from
        /// Total, the rate fields or the dates.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "t37", ShortName = "סכום משוערך למועד הגשה")]
        public string RevaluedAmount { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c28", ShortName = "מצורף שטר")]
        public bool IsAttachBill { get; set; }
        /// <summary>
        /// These two flags reuse the Hebrew labels of IsPledges and IsMortgage but have their own
        /// keys, c31 and c30, so they are stored separately from c20 and c21.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "c31", ShortName = "משכון")]
        public bool IsPledgesCase { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "c30", ShortName = "משכנתא")]
        public bool IsMortgageCase { get; set; }
        /// <summary>
        /// One vehicle row. Its constructor sets nothing, so CarNum and TypeCar start null until
        /// assigned, unlike the outer class's strings.
        /// </summary>
        public class CarDetails201
        {
            public CarDetails201()
            {
            }
            public string CarNum{get;  set;}
            public string TypeCar{ get; set; }
        }
        /// <summary>
        /// One land-parcel row. The identifiers are strings, which keeps leading zeros or compound
        /// values exactly as typed. All four start null because the constructor is empty.
        /// </summary>
        public class BanknoteDetails
        {
            public BanknoteDetails()
            {
            }
            public string Block{ get; set; }
            public string Lot{  get; set; }
            public string SubLot { get; set; }
            public string Lots { get; set; }
        }
        /// <summary>
        /// The d1 to d8 flags carry an empty ShortName, unlike every other property in this class,
        /// so they have no label text to show.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "d1", ShortName = "")]
        public bool IsDoc50 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d2", ShortName = "")]
        public bool IsDoc271 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d3", ShortName = "")]
        public bool IsDoc271_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d4", ShortName = "")]
        public bool IsDoc240 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d5", ShortName ="")]
        public bool IsDoc240_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d6", ShortName = "")]
        public bool IsDoc270 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d7", ShortName = "")]
        public bool IsDoc51 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "d8", ShortName ="")]
        public bool IsDoc271_3 { get; set; }   

    }
}
