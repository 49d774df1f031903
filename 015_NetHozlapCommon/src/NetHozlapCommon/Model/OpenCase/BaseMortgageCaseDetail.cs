using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenCase
{
    /// <summary>
    /// HypothecationRegisterDate is a DateTime, so XmlSerializer writes it in xs:dateTime form, and
    /// an unset value is written as DateTime.MinValue.
    /// </summary>
    public class BaseMortgageCaseDetail
    {

        /// <summary>
        /// מספר תיק מקור
        /// </summary>
        public string SourceCaseNumber { get; set; }
        /// <summary>
        /// סוג שטר 
        /// </summary>
        public int PromissoryNoteTypeId { get; set; }
        /// <summary>
        /// מספר שטר 
        /// </summary>
        public string PromissoryNoteID { get; set; }
        /// <summary>
        /// תאריך רישום משכון 
        /// </summary>
        public DateTime HypothecationRegisterDate { get; set; }
        /// <summary>
        /// סכום השטר 
        /// </summary>
        public string TotalLoan { get; set; }
        /// <summary>
        /// תאור המשכון
        /// </summary>
        public string PropertyDetails { get; set; }
        /// <summary>
        /// קוד משרד רישום משכן
        /// </summary>
        public string PropertyRegisterPlaceId { get; set; }

        /// <summary>
        /// Neither list is created by the class, so both stay null until assigned, and a null list
        /// is left out of the XML.
        /// </summary>
        public List<RealEstateDetailsNode> RealEstateDetails { get; set; }
        /// <summary>
        /// Each real-estate entry is numbered by PropertyDetailsNumber and identified by block,
        /// parcel and sub-parcel, all kept as strings.
        /// </summary>
        public class RealEstateDetailsNode
        {
            public RealEstateDetailsNode() { }
            /// <summary>
            /// מספר סידורי ייחודי של רישום העסקה בהסכם
            /// </summary>
            public int PropertyDetailsNumber { get; set; }
            /// <summary>
            /// מספר גוש
            /// </summary>
            public string Block { get; set; }
            /// <summary>
            /// מספר חלקה 
            /// </summary>
            public string Parcel { get; set; }
            /// <summary>
            /// מספר תת חלקה
            /// </summary>
            public string SubParcel { get; set; }
            /// <summary>
            /// חלק 1 מספר רישום
            /// </summary>
            public string ParcelPart1 { get; set; }
            /// <summary>
            /// חלק 2 מספר רישום
            /// </summary>
            public string ParcelPart2 { get; set; }
            /// <summary>
            /// מספר בית, מספר דירה ומספר כניסה
            /// </summary>
            public string StreetAndBuilding { get; set; }
            /// <summary>
            /// קוד עיר
            /// </summary>
            public string CityID { get; set; }
            /// <summary>
            /// מיקוד לביצוע
            /// </summary>
            public string ZipCode { get; set; }
            /// <summary>
            /// תיאור כתובת 
            /// </summary>
            public string AddressDesc { get; set; }


        }
        public List<CarDetailsNode> CarDetails { get; set; }
        /// <summary>
        /// IsConstructionEquipment and Sum are strings, so a flag or amount is never type-checked
        /// here.
        /// </summary>
        public class CarDetailsNode
        {
            public CarDetailsNode() { }
            /// <summary>
            /// מספר סידורי ייחודי של הרכב
            /// </summary>
            public int CarDetailsNumber { get; set; }
            /// <summary>
            /// מספר רישוי
            /// </summary>
            public string CarPlateNumber { get; set; }
            /// <summary>
            /// סוג רכב
            /// </summary>
            public string CarTypeID { get; set; }
            /// <summary>
            /// האם ציוד הנדסה
            /// </summary>
            public string IsConstructionEquipment { get; set; }
            /// <summary>
            /// סכום
            /// </summary>
            public string Sum { get; set; }
        }

        /// <summary>
        /// Type and Version are public fields written as XML attributes on the root element, with
        /// fixed default values.
        /// </summary>
        [XmlAttribute("Type")]
        public string Type = "MortgageCaseDetail";
        [XmlAttribute("Version")]
        public string Version = "1.0.0.1";
    }
}
