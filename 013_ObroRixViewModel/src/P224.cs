/*
 * Holds the data of a motion form made of many independent check-box flags and free-text fields,
 * plus two nested nodes. Motion131Node carries a list of vehicle rows, and Motion132Node describes
 * a property by block, lot and address fields. Each simple member carries a DataAnnotations
 * Display attribute with a field code as Name. Several ShortName values are empty, so for those
 * members the code is the only label. The constructor creates Arguments, both nodes and an empty
 * vehicle list and blanks every string, so a fresh instance has no null members. Nothing here
 * links a flag to the text it refers to.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P224 : BaseMotion
    {
        /// <summary>
        /// The order of these assignments does not matter, since each sets one property on its own.
        /// </summary>
        public P224()
        {
            Arguments = new BaseMotionArguments();

            // Creating Motion131 also creates its empty CarList. A caller can add rows straight
            // away, and enumerating a new instance yields zero items.
            Motion131 = new Motion131Node();
            Motion132 = new Motion132Node();

            OtherDiscriptions1 = string.Empty;
            OtherDiscriptions2 = string.Empty;
            OtherDiscriptions3 = string.Empty;
            OtheDetails = string.Empty;
            ApplicationExtracts = string.Empty;
            ConsentDescription = string.Empty;
            DateTimeWarning = string.Empty;

            Bank = string.Empty;
            BankBranch = string.Empty;
            AccountNumber = string.Empty;

            CreditorFullName = string.Empty;
            CreditorIDNum = string.Empty;

            DebtorFullName1 = string.Empty;
            DebtorFullName2 = string.Empty;
            DebtorIDNum1 = string.Empty;
            DebtorIDNum2 = string.Empty;

            StreetAndBuilding = string.Empty;
            City = string.Empty;

            CarNumber = string.Empty;
        }
        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// IsMotion131 and IsMotion132 mark the two sub-requests. Both nodes exist from
        /// construction whatever these flags hold, and changing a flag does not clear its node.
        /// </summary>
        [Display(Name = "C1", ShortName = "")]
        public bool IsMotion131 { get; set; }
        
        public Motion131Node Motion131 { get; set; }

        [Display(Name = "C2", ShortName="")]
        public bool IsMotion132 { get; set; }

        public Motion132Node Motion132 { get; set; }

        /// <summary>
        /// IsOther has two detail strings, OtherDiscriptions1 and OtherDiscriptions2. They are not
        /// tied to the flag, so text may be stored while it is false.
        /// </summary>
        [Display(Name = "C17", ShortName = "")]
        public bool IsOther { get; set; }

        [Display(Name = "T24", ShortName = "")]
        public string OtherDiscriptions1 { get; set; }

        [Display(Name = "T25", ShortName = "")]
        public string OtherDiscriptions2 { get; set; }

        /// <summary>
        /// C9, C18, C21, C25 and C26 are separate bools with no grouping in code, so any number of
        /// them can be set together.
        /// </summary>
        [Display(Name = "C9", ShortName = "משכון")]
        public bool IsPledge { get; set; }

        [Display(Name = "C18", ShortName = "פס\"ד כספי")]
        public bool IsMonetaryJudgment { get; set; }

        [Display(Name = "C21", ShortName = "שטרות")]
        public bool IsBanknotes { get; set; }

        [Display(Name = "C25", ShortName = "תובענות")]
        public bool IsActions { get; set; }

        [Display(Name = "C26", ShortName = "ביצוע בעין")]
        public bool IsSpecificPerformance { get; set; }

        /// <summary>
        /// The flags C27 to C30 are likewise independent. OtherDiscriptions3 holds the detail text
        /// for IsAnotherWinner, whatever that flag's value.
        /// </summary>
        [Display(Name = "C27", ShortName = "נושה מובטח ")]
        public bool IsSecuredCreditor { get; set; }

        [Display(Name = "C28", ShortName = "מעקל ")]
        public bool IsTraverse { get; set; }

        [Display(Name = "C29", ShortName = "הערה אזהרה ")]
        public bool IsCautionaryNote { get; set; }

        [Display(Name = "C30", ShortName = "אחר מעמד הזוכה ")]
        public bool IsAnotherWinner { get; set; }

        [Display(Name = "T26", ShortName = "מעמד הזוכה פירוט")]
        public string OtherDiscriptions3 { get; set; }

        /// <summary>
        /// These two opposite answers are held in two bools. Nothing here prevents both being true
        /// or both false, so all four combinations can occur in a stored instance.
        /// </summary>
        [Display(Name = "C11", ShortName = " קיים עיקול")]
        public bool IsThereIsForeclosure { get; set; }

        [Display(Name = "C31", ShortName = "לא קיים עיקול ")]
        public bool IsNoThereIsForeclosure { get; set; }

        [Display(Name = "C32", ShortName = "שיעבוד ")]
        public bool IsProcess { get; set; }

        [Display(Name = "C33", ShortName = "הערה ")]
        public bool IsNotes { get; set; }

        [Display(Name = "C12", ShortName = "מונה נכסים על הנכס")]
        public bool IsAppointedApartmentsOnTheProperty { get; set; }

        [Display(Name = "C13", ShortName = "זכויות החייב בנכס")]
        public bool IsRightsOfTheDebtorInProperty { get; set; }

        [Display(Name = "T20", ShortName = "פירוט אחר")]
        public string OtheDetails { get; set; }

        [Display(Name = "C34", ShortName = "חכירה ")]
        public bool IsLease { get; set; }

        [Display(Name = "C35", ShortName = "שכירות ")]
        public bool IsRentals { get; set; }

        [Display(Name = "C36", ShortName = "הערה אזהרה ")]
        public bool IsCautionaryNote2 { get; set; }

        [Display(Name = "C37", ShortName = "הערה ")]
        public bool IsOther2 { get; set; }

        /// <summary>
        /// ApplicationExtracts is free text. No length or format attribute is applied here, only
        /// Display.
        /// </summary>
        [Display(Name = "T22", ShortName = "תמציה הבקשה")]
        public string ApplicationExtracts { get; set; }

        [Display(Name = "C19", ShortName = "תצהיר הזוכה")]
        public bool IsDepositionCreditor { get; set; }

        [Display(Name = "C20", ShortName = "דף חשבון עדכני")]
        public bool IsRecentStatement { get; set; }

        /// <summary>
        /// IsConsent has its detail text in ConsentDescription, and the flag does not require that
        /// text to be filled.
        /// </summary>
        [Display(Name = "C22", ShortName = "הסכמת עוייד")]
        public bool IsConsent { get; set; }

        [Display(Name = "T23", ShortName = "פירות הסכמה")]
        public string ConsentDescription { get; set; }

        [Display(Name = "C23", ShortName = "כתב התחייבות כונס")]
        public bool IsCommitment { get; set; }

        [Display(Name = "C24", ShortName = "כתב התייבות זוכה ")]
        public bool IsLetterCommitmentCreditor { get; set; }

        [Display(Name = "C15", ShortName = "נסה רישום")]
        public bool IsZipCode { get; set; }

        [Display(Name = "C16", ShortName = "מועד לקיחת ההלוואה")]
        public bool IsDateOfTakingTheLoane { get; set; }

        /// <summary>
        /// Codes C38 to C46 run in sequence here, but property order across the class does not
        /// follow code order. C10 and C14, for example, come after C46.
        /// </summary>
        [Display(Name = "C38", ShortName = "  אישור מסירה")]
        public bool IsProofOfDelivery { get; set; }

        [Display(Name = "C39", ShortName = "  כתב הסמכת זוכה")]
        public bool IsReceivesWrittenCertification { get; set; }

        [Display(Name = "C40", ShortName = "  אישור רישום עיקול")]
        public bool IsOKForeclosureListing { get; set; }

        [Display(Name = "C41", ShortName = "  דו\"ח רשם משכונות")]
        public bool IsReportRegistrarNeighborhoods { get; set; }

        [Display(Name = "C42", ShortName = "  דוח מקוון ")]
        public bool IsOnlineReport { get; set; }

        [Display(Name = "C43", ShortName = "  דוח רשם משכונות")]
        public bool IsReportRegistrarOfPledges { get; set; }

        [Display(Name = "C44", ShortName = " עותק רישון רכב ")]
        public bool IsCopyLicenseCar { get; set; }

        /// <summary>
        /// IsBeforeWarning and IsAfterWarning are two independent bools. DateTimeWarning is text,
        /// so no date is parsed or validated and any string is stored as entered.
        /// </summary>
        [Display(Name = "C45", ShortName = "בטרם אזהרה ")]
        public bool IsBeforeWarning { get; set; }

        [Display(Name = "C46", ShortName = "לאחר אזהרה ")]
        public bool IsAfterWarning { get; set; }

        [Display(Name = "T27", ShortName = " מועד מסירה אזהרה")]
        public string DateTimeWarning { get; set; }

        /// <summary>
        /// Bank, branch and account numbers are strings, so values with leading zeros keep them.
        /// </summary>
        [Display(Name = "T28", ShortName = " בנק לזיכוח")]
        public string Bank { get; set; }

        [Display(Name = "T29", ShortName = " סניף")]
        public string BankBranch { get; set; }

        [Display(Name = "T30", ShortName = " מספר חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "C10", ShortName = "פקודת המיסים גבייה")]
        public bool IsTaxCollectionOrdinance { get; set; }

        [Display(Name = "C14", ShortName = "אחר(מזונות....(")]
        public bool IsOtherCase { get; set; }

        [Display(Name = "C52", ShortName = "שטר משכון/משכנתה")]
        public bool IsMortgage { get; set; }

        [Display(Name = "C4", ShortName = "כתב התחייבות כונס")]
        public bool IsLetterOfCommitment { get; set; }

        [Display(Name = "C53", ShortName = "אישור זכויות")]
        public bool IsConfirmationOfRights { get; set; }

        [Display(Name = "C54", ShortName = "אישור על רשום")]
        public bool IsConfirmationOfRegistration { get; set; }

        /// <summary>
        /// These identity fields have empty ShortName values, so the Name code is their only label.
        /// They form fixed slots: one creditor and two debtors, each with a name and ID string, and
        /// no property exists for a third debtor.
        /// </summary>
        [Display(Name = "T16", ShortName = "")]
        public string CreditorFullName { get; set; }

        [Display(Name = "T17", ShortName = "")]
        public string CreditorIDNum { get; set; }

        [Display(Name = "T18", ShortName = "")]
        public string DebtorFullName1 { get; set; }

        [Display(Name = "T19", ShortName = "")]
        public string DebtorIDNum1 { get; set; }

        [Display(Name = "T2", ShortName = "")]
        public string DebtorFullName2 { get; set; }

        [Display(Name = "T21", ShortName = "")]
        public string DebtorIDNum2 { get; set; }


        [Display(Name = "T32", ShortName = "")]
        public string StreetAndBuilding { get; set; }
        
        [Display(Name = "T33", ShortName = "")]
        public string City { get; set; }

        /// <summary>
        /// Holds a variable number of vehicle rows. Its Display attribute uses Name "w" with
        /// GroupName "table" instead of the C or T codes used elsewhere.
        /// </summary>
        public class Motion131Node
        {
            public Motion131Node()
            {
               CarList = new List<Motion131CarDetails>();
            }

            [Display(Name = "w", GroupName = "table")]
            public List<Motion131CarDetails> CarList { get; set; }
           
            /// <summary>
            /// Unlike the other properties, a row's fields carry no Display attribute. Type, number
            /// and year are text, so a year is not range-checked. Rows are not deduplicated either,
            /// so adding the same vehicle twice gives two entries.
            /// </summary>
            public class Motion131CarDetails
            {
                public Motion131CarDetails()
                {
                    CarType = string.Empty;
                    CarNumber = string.Empty;
                    CarYear = string.Empty;
                }

                public string CarType { get; set; }
                public string CarNumber { get; set; }
                public string CarYear { get; set; }
            }
        }

        /// <summary>
        /// This single top-level CarNumber is separate from the CarNumber in each
        /// Motion131CarDetails row, and setting one does not change the other.
        /// </summary>
        [Display(Name = "T35", ShortName = "")]
        public string CarNumber { get; set; }

        /// <summary>
        /// Block, Lot, SubLot and Lots are plain strings, so values such as sub-lot numbers with
        /// letters or leading zeros are stored unchanged. The address fields follow them.
        /// </summary>
        public class Motion132Node
        {
            public Motion132Node()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Lots = string.Empty;
                StreetAndHourse = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                OtherDescriptions = string.Empty;
                DebtArrears = string.Empty;
            }

            [Display(Name = "T7", ShortName = "גוש")]
            public string Block { get; set; }

            [Display(Name = "T8", ShortName = "חלקה")]
            public string Lot { get; set; }

            [Display(Name = "T9", ShortName = "תת חלקה")]
            public string SubLot { get; set; }

            [Display(Name = "T10", ShortName = "חלקים")]
            public string Lots { get; set; }

            [Display(Name = "T11", ShortName = "רכוב ומס' בית")]
            public string StreetAndHourse { get; set; }

            [Display(Name = "T12", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T13", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            /// <summary>
            /// The property-type flags C47 to C51 and the node's own IsOther (C3) are independent,
            /// so several types can be marked at once. This IsOther is a different property from
            /// the top-level IsOther (C17).
            /// </summary>
            [Display(Name = "C50", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; }

            [Display(Name = "C51", ShortName = "מגרש")]
            public bool IsPlot { get; set; }

            [Display(Name = "C49", ShortName = "נכס עסקי")]
            public bool IsBusinessProperty { get; set; }

            [Display(Name = "C47", ShortName = "אדמה חקלאית")]
            public bool IsAgriculturalLand { get; set; }

            [Display(Name = "C3", ShortName = "אחר")]
            public bool IsOther { get; set; }

            /// <summary>
            /// OtherDescriptions holds detail text for the node's IsOther and is kept even when
            /// that flag is false.
            /// </summary>
            [Display(Name = "T1", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; }

            [Display(Name = "C48", ShortName = "בדיקת מגורים")]
            public bool IsVerifyApartament { get; set; }

            /// <summary>
            /// DebtArrears is text, so an amount is neither parsed nor checked for sign or range.
            /// It is also independent of IsVerifyApartament.
            /// </summary>
            [Display(Name = "T14", ShortName = "חוב פיגורים")]
            public string DebtArrears { get; set; }
        }
    }
}
