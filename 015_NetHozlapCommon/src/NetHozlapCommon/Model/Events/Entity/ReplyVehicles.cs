/*
 * Defines a vehicle registry reply and the detail rows it carries: previous owners, attachments
 * and limitations, plus seizures from ReplyVehiclesSeizure. ReplyVehicles owns one list per kind
 * of row, each created empty when the object is built. Next to the lists it has int counters for
 * seizures, attachments, limitations and previous owners, which are set independently of the list
 * sizes. The detail classes here are plain field holders with no methods, so only the outer class
 * has MustUpdate and GetPreviewString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NetHozlapCommon.Model.Events.Entity
{
    /// <summary>
    /// One previous-owner entry; every member is a string, including the id.
    /// </summary>
    public class ReplyVehiclesAdditionalOwner
    {
        [Display(Name = "שם")]
        public string OwnerName;

        [Display(Name = "מספר זיהוי")]
        public string OwnerId;

        [Display(Name = "כתובת")]
        public string OwnerAddress;


    }

    /// <summary>
    /// One attachment on the vehicle. Apart from its date, every member is a string, so branch and
    /// loan numbers keep leading zeros.
    /// </summary>
    public class ReplyVehiclesAttachment
    {

        [Display(Name = "גורם משעבד")]
        public string AttachmentOwner;

        [Display(Name = "יישוב שיעבוד")]
        public string AttachmentCity;

        [Display(Name = "תאריך שיעבוד")]
        public DateTime AttachmentDate;

        [Display(Name = "זיהוי מלווה")]
        public string LoanerId;

        [Display(Name = "מס' סניף")]
        public string BranchId;

        [Display(Name = "מס' הלוואה")]
        public string LoanId;


    }

    /// <summary>
    /// One limitation entry; LimitationId is a string, not a number.
    /// </summary>
    public class ReplyVehiclesLimitation
    {

        [Display(Name = "מהות הגבלה")]
        public string LimitationEssence;

        [Display(Name = "תאריך הגבלה")]
        public DateTime LimitationDate;

        [Display(Name = "מספר הגבלה")]
        public string LimitationId;

        [Display(Name = "מקום הגבלה")]
        public string LimitationLocation;

    }

   

    public class ReplyVehicles
    {
        [Display(Name = "מספר צו בתיק")]
        public string OrderId;

        [Display(Name = "מזהה רכב")]
        public int ReplyVehicleId;

        [Display(Name = "מספר רכב")]
        public string CarId;

        [Display(Name = "סוג רכב")]
        public string CarType;

        [Display(Name = "יצרן")]
        public string Manufacturer;

        [Display(Name = "דגם")]
        public string Model;

        /// <summary>
        /// The manufacture year is a string while RegistryDate is a DateTime, so comparing the two
        /// needs a parse first.
        /// </summary>
        [Display(Name = "שנת ייצור")]
        public string ManufacturDate;

        [Display(Name = "תאריך רישוי")]
        public DateTime RegistryDate;

        /// <summary>
        /// Engine volume is an int and defaults to 0 when not set, which looks the same as a real
        /// zero.
        /// </summary>
        [Display(Name = "נפח  מנוע")]
        public int EngineVolume;

        [Display(Name = "מספר מנוע")]
        public string EngineNumber;

        [Display(Name = "מספר שילדה")]
        public string ChassisNumber;

        [Display(Name = "מקוריות רכב")]
        public string VehicleOriginality;

        [Display(Name = "מונה עיקולים")]
        public int SeizuresCounter;

        [Display(Name = "מונה שיעבודים")]
        public int AttachmentsCounter;

        [Display(Name = "מונה הגבלות")]
        public int LimitiationsCounter;

        [Display(Name = "מונה בעלים קודמים")]
        public int PreviousOwnersCounter;


        [Display(Name = "מידע עיקולים נוספים ")]
        public List< ReplyVehiclesSeizure >  ReplyVehiclesSeizursList = new List<ReplyVehiclesSeizure>();

        [Display(Name = "מידע שיעבודים נוספים")]
        public List<ReplyVehiclesAttachment> ReplyVehiclesAttachmentsList = new List<ReplyVehiclesAttachment>();

        [Display(Name = "מידע הגבלות נוספות ")]
        public List<ReplyVehiclesLimitation> ReplyVehiclesLimitationsList = new List<ReplyVehiclesLimitation>();

        [Display(Name = "מידע בעלים קודמים ")]
        public List<ReplyVehiclesAdditionalOwner> ReplyVehiclesAdditionalOwnersList = new List<ReplyVehiclesAdditionalOwner>();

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
