/*
 * Describes the XML reply of a sittings-by-case query for XML serialization: a header with a
 * message id and text, the echoed case identification, and a list of sittings. FromXml turns the
 * reply text into this object tree through the project's Serializer helper.
 * CaseSittingsResponseHelper keeps int-keyed tables of Hebrew display labels for the sitting type,
 * activity status and rejection reason ids. Each sitting carries those ids as strings, so a caller
 * parses an id before looking it up.
 */
using NetHameshpatDll.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NetHameshpatDll.Responses
{
    /// <summary>
    /// The document element must be named GetSittingsByCaseID and carry no namespace.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "GetSittingsByCaseID", IsNullable = true)]
    public class CaseSittingsResponse
    {
        [XmlElement("ResponseHeader")]
        public CaseSittingResponseHeader ResponseHeader { get; set; }

        [XmlElement("ResponseData")]
        public CaseSittingResponseData ResponseData { get; set; }

        public CaseSittingsResponse()
        {
            // A response built with new has a non-null header whose error fields are empty
            // strings, so readers can test ErrorId without a null check.
            this.ResponseHeader = new CaseSittingResponseHeader { ErrorId = string.Empty, ErrorDescription = string.Empty };
        }


        public static CaseSittingsResponse FromXml(string xml)
        {
            try
            {
                // The object returned by Serializer.FromXml is cast to this type, and any
                // exception from parsing reaches the caller.
                return (CaseSittingsResponse)Serializer.FromXml(xml, typeof(CaseSittingsResponse));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

    public class CaseSittingResponseHeader
    {
        public string RequestId { get; set; }
        /// <summary>
        /// The reply's MessageId and MessageDesc elements fill ErrorId and ErrorDescription.
        /// RequestId has no attribute, so its element name is the property name.
        /// </summary>
        [XmlElement("MessageId")]
        public string ErrorId { get; set; }
        [XmlElement("MessageDesc")]
        public string ErrorDescription { get; set; }
    }

    public class CaseSittingResponseData
    {
        [XmlElement("RequestedData")]
        public CaseSittingRequestedData RequestedData { get; set; }

        /// <summary>
        /// With no attribute, the list is read from a Sittings element whose items are named
        /// Sitting because of the XmlType on CaseSitting.
        /// </summary>
        public List<CaseSitting> Sittings { get; set; }
    }

    public class CaseSittingRequestedData
    {
        [XmlElement("CaseIdentification")]
        public CaseSittingCaseIdentification CaseIdentification { get; set; }
    }

    public class CaseSittingCaseIdentification
    {
        [XmlElement("NewCaseIdentification")]
        public CaseSittingCaseIdentificationNewCaseIdentification NewCaseIdentification { get; set; }
    }

    public class CaseSittingCaseIdentificationNewCaseIdentification
    {
        public int NumeratorGroupID { get; set; }
        public int CaseNumber { get; set; }
        public int CaseMonth { get; set; }
        public int CaseYear { get; set; }
    }


    [XmlType("Sitting")]
    public class CaseSitting
    {
        /// <summary>
        /// Read as an XML date-time value, unlike the other sitting fields, which stay as text.
        /// </summary>
        public DateTime SittingDate { get; set; }
        public string SittingTime { get; set; }
        public string SittingTypeID { get; set; }
        public string RemarkSittingType { get; set; }
        public string JudgeName { get; set; }
        /// <summary>
        /// These ids are strings here while the helper tables use int keys; for example "3" must
        /// become 3 before looking it up in SittingActivityStatus.
        /// </summary>
        public string SittingActivityStatusID { get; set; }
        public string SittingRejectionReasonID { get; set; }
        public string SittingID { get; set; }
        public string CourtID { get; set; }
        public string CourtName { get; set; }
    }

    public class CaseSittingsResponseHelper
    {
        /// <summary>
        /// Keys skip some numbers (there is no 2 or 4), so indexing with an unlisted id throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, string> SittingRejectionReason = new Dictionary<int, string>()
        {
            {1, "מטעמי בית משפט"},
            {3,"אי התייצבות או מחדל אחר של בעל דין"},
            {5,"הליך גישור"},
            {6,"התיק נסגר"},
            {7,"הועבר לשופט אחר"},
            {8,"לא ידוע - מההסבה"},
            {9,"תיקון טעות"},
            {10,"לבקשת הצדדים"},
            {11,"גישור צלח"},
            {12,"נסיבות אישיות של בעל דין או בא כוחו"},
            {13,"טרם הסתיימו ההליכים המקדמיים בתיק"},
            {14,"קיומו של דיון מקביל"},
            {15,"מילואים, חופשת לידה או סיבות רפואיות"},
            {16,"קיומם של הליכי מומ בין בעלי הדין"},
            {17,"הדיון התייתר"},
            {18,"תיק לא מוכן לדיון"}
        };

        public static Dictionary<int, string> SittingActivityStatus = new Dictionary<int, string>()
        {
            {1,"נקבע"},
            {2,"בוטל"},
            {3,"נדחה"},
            {4,"התקיים"},
            {5,"לא התקיים"},
            {6,"דיון היסטורי מהסבה"}
        };

        public static Dictionary<int, string> SittingType = new Dictionary<int, string>()
        {
            {1,"קדם משפט"},
            {2,"הוכחות"},
            {3,"סיכומים"},
            {4,"תזכורת בנוכחות הצדדים"},
            {5,"דיון"},
            {6,"דיון בבקשה"},
            {8,"דיון מוקדם"},
            {9,"הקראה"},
            {11,"השמעת"},
            {12,"טיעונים לעונש"},
            {14,"השמעת פסק דין/החלטה"},
            {15,"השמעת גזר דין"},
            {17,"ישיבת גישור"},
            {18,"ישיבת הערכה מוקדמת"},
            {19,"ישיבת פישור"},
            {20,"תסקיר"},
            {21,"דיון המשך"},
            {22,"דיון בהתנגדות"},
            {23,"השלמת טיעונים בעפ"},
            {24,"דיון מקדמי"},
            {25,"המשך הוכחות"},
            {26,"ישיבת גישור פלילי"},
            {28,"ישיבה מקדמית"},
            {29,"תזכורת פנימית"},
            {30,"קדם משפט - 1"},
            {31,"ישיבה מקדמית - 1"},
            {32,"הוכחות - 1"},
            {33,"דיון בבקשה - 1"},
            {34,"דיון - 1"},
            {35,"השמעת הכרעת דין"},
            {36,"בקשה לפי פקודת הביזיון"},
            {37,"בקשה לצו ביניים"},
            {38,"סיכומים בעפ"},
            {39,"תזכורת במעמד המאשימה בלבד"},
            {40,"דיון מעקב"}
        };
    }
}
