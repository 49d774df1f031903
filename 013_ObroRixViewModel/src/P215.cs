/*
 * Holds the fields of one request form as a view model derived from BaseMotion. It has boolean
 * flags named after motions and payment methods, string fields for bank, vehicle and address
 * details, and nested node objects that hold the extra fields of particular motions. Every bool
 * carries a Display Name starting with C and every string one starting with T, each usually with a
 * Hebrew ShortName label. Within this class and its nested nodes no two properties share a Name.
 * The class only holds data: no code here reads, checks or links the flags and nodes, so any
 * combination of values can be set.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P215 : BaseMotion
    {
        #region ctor
        /// <summary>
        /// Creates every nested node and sets every string property to string.Empty, so on a fresh
        /// instance a chain such as Motion14.PropertyInformation.Block reads "" instead of throwing
        /// NullReferenceException. Bool properties stay at their default of false. A string or node
        /// property added later stays null unless it is also initialised here.
        /// </summary>
        public P215()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion21 = new Motion21Node();
            this.Motion11 = new Motion11Node();
            this.Motion24 = new Motion24Node();
            this.Motion14 = new Motion14Node();
            this.Motion32 = new Motion32Node();
            this.Motion13 = new Motion13Node();
            DescCar = string.Empty;
            BankId = string.Empty;
            BankBranchId = string.Empty;
            AccountNumber = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            StreetAndBuilding = string.Empty;
            AddressDesc = string.Empty;
            Year = string.Empty;
        }

        #endregion ctor

        #region P215

        public BaseMotionArguments Arguments { set; get; }

        [Display(Name = "C1", ShortName = "רישום עיקול מטלטלין")]
        public bool IsMotion01 { get; set; }

        /// <summary>
        /// The flag and its Motion21 node are independent properties. The node exists and keeps
        /// whatever was written into it whether the flag is true or false, and clearing the flag
        /// does not clear the node.
        /// </summary>
        [Display(Name = "C2", ShortName = "הוצאת מעוקלים")]
        public bool IsMotion21 { get; set; }
        public Motion21Node Motion21 { get; set; }

        [Display(Name = "C3", ShortName = "הודעת פינוי")]
        public bool IsMotion11 { get; set; }
        public Motion11Node Motion11 { get; set; }

        [Display(Name = "C4", ShortName = "פינוי")]
        public bool IsMotion24 { get; set; }
        public Motion24Node Motion24 { get; set; }

        [Display(Name = "C9", ShortName = "עשיית מעשה")]
        public bool IsMotion8 { get; set; }

        [Display(Name = "C10", ShortName = "הודעה בדבר עשיית מעשה")]
        public bool IsMotion9 { get; set; }

        [Display(Name = "C11", ShortName = "זכויות הנובעות מהערת אזהרה")]
        public bool IsMotion15 { get; set; }

        [Display(Name = "C5", ShortName = "רישום עיקול מקרקעין")]
        public bool IsMotion14 { get; set; }
        public Motion14Node Motion14 { get; set; }

        /// <summary>
        /// IsVoucher, IsCreditCard and IsDirectDebitAuthorization are three separate bools. Nothing
        /// in this class makes them exclusive, so all three can be true at once, or none.
        /// </summary>
        [Display(Name = "C12", ShortName = "שובר")]
        public bool IsVoucher { get; set; }

        [Display(Name = "C13", ShortName = "כרטיס אשראי")]
        public bool IsCreditCard { get; set; }

        [Display(Name = "C14", ShortName = "הרשאה לחיוב חשבון")]
        public bool IsDirectDebitAuthorization { get; set; }

        /// <summary>
        /// Bank fields are plain strings, empty by default, with no format or length check here, so
        /// a value such as "012" keeps its leading zero.
        /// </summary>
        [Display(Name = "T25", ShortName = "מס' בנק")]
        public string BankId { get; set; }

        [Display(Name = "T26", ShortName = "מס' סניף")]
        public string BankBranchId { get; set; }

        [Display(Name = "T27", ShortName = "מס'חשבון")]
        public string AccountNumber { get; set; }

        [Display(Name = "C15", ShortName = "רישום עיקול רכב")]
        public bool IsMotion13 { get; set; }
        public Motion13Node Motion13 { get; set; }

        [Display(Name = "C16", ShortName = "תפיסת רכב")]
        public bool IsMotion32 { get; set; }
        public Motion32Node Motion32 { get; set; }

        [Display(Name = "C17", ShortName = "תדפיס רשם המשכונות")]
        public bool IsReprstring { get; set; }

        [Display(Name = "C18", ShortName = "תדפיס רשם המשכונות")]
        public bool ISPrintInformationAboutTheVehicle { get; set; }

        /// <summary>
        /// Year is kept as text, so an empty value and a non-numeric value are both accepted as
        /// they stand.
        /// </summary>
        [Display(Name = "T31", ShortName = "שנת יצור")]
        public string Year { get; set; }

        [Display(Name = "T32", ShortName = "הערות שווי רכב")]
        public string DescCar { get; set; }

        [Display(Name = "C24", ShortName = "תדפיס רשם החברות")]
        public bool ISPrintRegistrarOfCompanies { get; set; }

        [Display(Name = "C20", ShortName = "פקיד הוצלפ")]
        public bool IsClerkHozlap { get; set; }

        [Display(Name = "C21", ShortName = "בא כח זוכה")]
        public bool IsRepresentativeCreditor { get; set; }

        [Display(Name = "C22", ShortName = "בעל תפקיד מטעם  הלשכה")]
        public bool ISAnOfficialFromTheBureau { get; set; }

        [Display(Name = "C23", ShortName = "בא כח בעל תפקיד מטעם")]
        public bool ISAnOfficialFromTheCreditor { get; set; }

        /// <summary>
        /// IsTerritories and the four address strings below have an empty ShortName, unlike most
        /// fields. Their Names run T36, T37, T35, T38 in declaration order, so the codes do not
        /// follow property order.
        /// </summary>
        [Display(Name = "C30", ShortName = "")]
        public bool IsTerritories { get; set; }

        [Display(Name = "T36", ShortName = "")]
        public string City { get; set; }

        [Display(Name = "T37", ShortName = "")]
        public string ZipCode { get; set; }

        [Display(Name = "T35", ShortName = "")]
        public string StreetAndBuilding { get; set; }

        [Display(Name = "T38", ShortName = "")]
        public string AddressDesc { get; set; }
        #endregion P215

        #region Motion32

        /// <summary>
        /// Holds the extra fields for IsMotion32. Motion21Node and Motion24Node each have their own
        /// NumberOfPreliminaryProceedings property, so a value entered on one node is not seen by
        /// the others.
        /// </summary>
        public class Motion32Node
        {
            public Motion32Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                NumberCar = string.Empty;
            }

            [Display(Name = "T28", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { set; get; }

            [Display(Name = "T29", ShortName = "מס' רכב")]
            public string NumberCar { get; set; }
        }

        #endregion Motion32

        #region Motion13

        /// <summary>
        /// Holds the extra fields for IsMotion13. IsCar, IsMechanicalEquipment, IsVessel and
        /// IsAircraft are independent bools, so several kinds can be marked at once, or none.
        /// </summary>
        public class Motion13Node
        {
            public Motion13Node()
            {
                NumberCar = string.Empty;
                ID = string.Empty;
            }

            [Display(Name = "T9", ShortName = "מס' רכב")]
            public string NumberCar { set; get; }

            [Display(Name = "T10", ShortName = "ת.ז")]
            public string ID { get; set; }

            [Display(Name = "C25", ShortName = "רכב")]
            public bool IsCar { get; set; }

            [Display(Name = "C26", ShortName = "ציוד מכני ")]
            public bool IsMechanicalEquipment { get; set; }

            [Display(Name = "C27", ShortName = "כלי שיט")]
            public bool IsVessel { get; set; }

            [Display(Name = "C28", ShortName = "כלי טיס")]
            public bool IsAircraft { get; set; }
        }

        #endregion Motion13

        #region Motion14

        public class Motion14Node
        {
            /// <summary>
            /// Besides emptying the strings, this creates the nested PropertyInformation node, so
            /// the two-level path from P215 down to the block and lot fields never starts out null.
            /// </summary>
            public Motion14Node()
            {
                PropertyInformation = new PropertyInformationNode();
                PlaceRegistration = string.Empty;
                Name = string.Empty;
                StreetAndNumberOfHome = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
            }

            [Display(Name = "T11", ShortName = "מקום רישום העיקול")]
            public string PlaceRegistration { set; get; }

            [Display(Name = "T12", ShortName = "שם")]
            public string Name { get; set; }

            [Display(Name = "T13", ShortName = "רחי ומס' בית")]
            public string StreetAndNumberOfHome { get; set; }

            [Display(Name = "T14", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T15", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            public PropertyInformationNode PropertyInformation { get; set; }


            #region PropertyInformationNode

            /// <summary>
            /// Block, Lot, SubLot and Lots are strings, so land identifiers keep whatever
            /// formatting they were entered with and are never parsed here.
            /// </summary>
            public class PropertyInformationNode
            {
                public PropertyInformationNode()
                {
                    Block = string.Empty;
                    Lot = string.Empty;
                    SubLot = string.Empty;
                    Lots = string.Empty;
                }

                [Display(Name = "T21", ShortName = "גוש")]
                public string Block { set; get; }

                [Display(Name = "T22", ShortName = "חלקה")]
                public string Lot { get; set; }

                [Display(Name = "T23", ShortName = "תת חלקה")]
                public string SubLot { get; set; }

                [Display(Name = "T24", ShortName = "חלקים")]
                public string Lots { get; set; }

                /// <summary>
                /// IsYes and IsNo are two separate bools rather than one value. Nothing here stops
                /// both being true or both being false, so code that reads them can meet all four
                /// combinations.
                /// </summary>
                [Display(Name = "C6", ShortName = "זכויות כן")]
                public bool IsYes { get; set; }

                [Display(Name = "C7", ShortName = "זכויות לא")]
                public bool IsNo { get; set; }

                [Display(Name = "C8", ShortName = "נסח רישום מקרקעין")]
                public bool IsRegistration { get; set; }
            }
            #endregion PropertyInformationNode

        }

        #endregion Motion14

        #region Motion21

        public class Motion21Node
        {
            public Motion21Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
            }

            [Display(Name = "T1", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { set; get; }
        }

        #endregion Motion21

        #region Motion11

        public class Motion11Node
        {
            public Motion11Node()
            {
                MessageDateEvacuation = string.Empty;
            }

            /// <summary>
            /// The date is held as a string, not a DateTime, so this class does no parsing or range
            /// check on it.
            /// </summary>
            [Display(Name = "T2", ShortName = "מועד פינוי")]
            public string MessageDateEvacuation { set; get; }
        }

        #endregion Motion11

        #region Motion24

        public class Motion24Node
        {
            public Motion24Node()
            {
                NumberOfPreliminaryProceedings = string.Empty;
                FromDate = string.Empty;
                ToDate = string.Empty;
            }

            [Display(Name = "T5", ShortName = "מס' הליך מקדים")]
            public string NumberOfPreliminaryProceedings { set; get; }

            /// <summary>
            /// FromDate and ToDate are independent strings. Nothing here checks that either is a
            /// valid date or that FromDate comes before ToDate.
            /// </summary>
            [Display(Name = "T6", ShortName = "מתאריך ")]
            public string FromDate { set; get; }

            [Display(Name = "T7", ShortName = "עד תאריך")]
            public string ToDate { set; get; }
        }

        #endregion Motion24
    }

}
