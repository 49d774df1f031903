/*
 * Holds a fixed lookup table of organizations as TelveraCaseParty records, keyed by small
 * integers. The using static directive lets TelveraCaseParty be named without its
 * TelveraRepository prefix. The table is a static field, so callers read it through the class name
 * and never need an instance. The runtime fills it once, the first time the type is used. Every
 * value is built with an object initializer. Each entry sets the party fields of TelveraCaseParty,
 * and its text values are in Hebrew.
 */
using static NetHozlapCommon.Data.TelveraRepository;
using System.Collections.Generic;

namespace NetHozlapCommon.Data.SysTable
{
    /// <summary>
    /// Has no instance state. Its one member is the shared static dictionary, and every caller in
    /// the process sees the same object.
    /// </summary>
    public class ThirdPartyInvestigationSeizure
    {
        /// <summary>
        /// The constructor does nothing. It has no effect on the static table, which is filled
        /// whether or not any instance is ever made.
        /// </summary>
        public ThirdPartyInvestigationSeizure() {
            
        }
    
        
        /// <summary>
        /// Keys run from 1 to 29 without gaps, plus key -1, whose entry has empty text fields,
        /// AuthenticationTypeId 1 and CityID 0. Each organization's name sits in LastName, and
        /// FirstName is empty in all entries. AuthenticationTypeId is 3 in every entry except -1
        /// (1) and 6 (0). Within this table the same City text is always paired with the same
        /// CityID. Reading a missing key through the indexer, e.g. 0 or 30, throws
        /// KeyNotFoundException, while TryGetValue returns false instead.
        /// </summary>
        public static Dictionary<int, TelveraCaseParty> listTherParty = new Dictionary<int, TelveraCaseParty>() {
            { -1, new TelveraCaseParty(){FirstName ="",LastName="",AuthenticationTypeId = 1,AuthenticationId="",Address="",City="",CityID=0,ZipCode="",}},
            { 1, new TelveraCaseParty(){FirstName ="",LastName="בנק דיסקונט",AuthenticationTypeId = 3,AuthenticationId="520007030",Address="יהודה הלוי 23",City="תל אביב - יפו",CityID=5000,ZipCode="6513601",} },
            { 2, new TelveraCaseParty(){FirstName ="",LastName="בנק מרכנתיל דיסקונט בע\"מ ",AuthenticationTypeId = 3,AuthenticationId="520029281 ",Address="דרך בגין 125 ",City="תל אביב - יפו",CityID=5000,ZipCode="6701201",} },
            { 3, new TelveraCaseParty(){FirstName ="",LastName="בנק אוצר החייל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520016106 ",Address="דרך מנחם בגין 11",City="רמת גן",CityID=8600,ZipCode="5268104",} },
            { 4, new TelveraCaseParty(){FirstName ="",LastName="בנק הפועלים",AuthenticationTypeId = 3,AuthenticationId="520000118 ",Address="מרכז תפעול בנקאי- מנחם בגין 5 ",City="בית דגן",CityID=466,ZipCode="50200",} },
            { 5, new TelveraCaseParty(){FirstName ="",LastName="בנק לאומי לישראל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520018078 ",Address="יהודה הלוי 34",City="תל אביב - יפו",CityID=5000,ZipCode="65546",} },
            { 6, new TelveraCaseParty(){FirstName ="",LastName="חברת בנק הדואר בע\"מ ",AuthenticationTypeId = 0,AuthenticationId="",Address="יפו 217",City="ירושלים",CityID=3000,ZipCode="919908",} },
            { 7, new TelveraCaseParty(){FirstName ="",LastName="בנק מסד בע\"מ",AuthenticationTypeId = 3,AuthenticationId="510762263 ",Address="דרך אבא הלל 12 ",City="רמת גן",CityID=8600,ZipCode="5250606",} },
            { 8, new TelveraCaseParty(){FirstName ="",LastName="בנק ירושלים בע\"מ",AuthenticationTypeId = 3,AuthenticationId="",Address="הרברט סמואל 2",City="ירושלים",CityID=3000,ZipCode="94632",} },
            { 9, new TelveraCaseParty(){FirstName ="",LastName="הבנק הבינלאומי הראשון לישראל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520029083",Address="רוטשילד 42",City="תל אביב - יפו",CityID=5000,ZipCode="66883",} },
            { 10, new TelveraCaseParty(){FirstName ="",LastName="בנק אגוד לישראל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520018649",Address="אחוזת בית 6",City="תל אביב - יפו",CityID=5000,ZipCode="6514304",} },
            { 11, new TelveraCaseParty(){FirstName ="",LastName="בנק יהב לעובדי המדינה בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520020421",Address="ירמיהו 80",City="ירושלים",CityID=3000,ZipCode="9446759",} },
            { 12, new TelveraCaseParty(){FirstName ="",LastName="בנק מזרחי טפחות בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520000522",Address="ז'בוטינסקי 7",City="רמת גן",CityID=8600,ZipCode="5252007",} },
            { 13, new TelveraCaseParty(){FirstName ="",LastName="שומרה חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="510015951",Address="הסיבים 23",City="פתח תקווה",CityID=7900,ZipCode="4959381",} },
            { 14, new TelveraCaseParty(){FirstName ="",LastName="איי. דיי. איי חברה לביטוח בע\"מ (ביטוח ישיר)",AuthenticationTypeId = 3,AuthenticationId="513910703",Address="אפעל 35",City="פתח תקווה",CityID=7900,ZipCode="4951132",} },
            { 15, new TelveraCaseParty(){FirstName ="",LastName="איי אי ג'י ישראל חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="512304882",Address="הסיבים 25",City="פתח תקווה",CityID=7900,ZipCode="4959383",} },
            { 16, new TelveraCaseParty(){FirstName ="",LastName="הפניקס חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520023185",Address="דרך השלום 53",City="גבעתיים",CityID=6300,ZipCode="5345433",} },
            { 17, new TelveraCaseParty(){FirstName ="",LastName="הראל חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520004078,",Address="דרך אבא הלל 3",City="רמת גן",CityID=8600,ZipCode="5252202",} },
            { 18, new TelveraCaseParty(){FirstName ="",LastName="הכשרה חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520042177,",Address="המלאכה 6",City="חולון",CityID=6600,ZipCode="5881503",} },
            { 19, new TelveraCaseParty(){FirstName ="",LastName="מנורה מבטחים ביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520042540,",Address="ז'בוטינסקי 23",City="רמת גן",CityID=8600,ZipCode="5251102",} },
            { 20, new TelveraCaseParty(){FirstName ="",LastName="מגדל חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520004896",Address="אפעל 4",City="פתח תקווה",CityID=7900,ZipCode="4951104",} },
            { 21, new TelveraCaseParty(){FirstName ="",LastName="כלל חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520024647",Address="ולנברג ראול 36 קריית עתידית מגדל 8",City="תל אביב - יפו",CityID=5000,ZipCode="",} },
            { 22, new TelveraCaseParty(){FirstName ="",LastName="איילון חברה לביטוח בע\"מ",AuthenticationTypeId = 3,AuthenticationId="520042169",Address="דרך אבא הלל 12",City="רמת גן",CityID=8600,ZipCode="5250606",} },
            { 23, new TelveraCaseParty(){FirstName ="",LastName="מנורה מבטחים פנסיה וגמל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="512245812",Address="ז'בוטינסקי 23",City="רמת גן",CityID=8600,ZipCode="5251102",} },
            { 24, new TelveraCaseParty(){FirstName ="",LastName="מגדל מקפת קרנות פנסיה וקופות גמל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="512237744",Address="אפעל 4",City="פתח תקווה",CityID=7900,ZipCode="4951104",} },
            { 25, new TelveraCaseParty(){FirstName ="",LastName="הראל פנסיה וגמל בע\"מ",AuthenticationTypeId = 3,AuthenticationId="512267592",Address="דרך אבא הלל 3",City="רמת גן",CityID=8600,ZipCode="5252202",} },
            { 26, new TelveraCaseParty(){FirstName ="",LastName="כרטיסי אשראי לישראל בע\"מ (ויזה כאל)",AuthenticationTypeId = 3,AuthenticationId="510827678",Address="תפוצות ישראל 13",City="גבעתיים",CityID=6300,ZipCode="5358331",} },
            { 27, new TelveraCaseParty(){FirstName ="",LastName="ישראכרט בע\"מ",AuthenticationTypeId = 3,AuthenticationId="510706153",Address="המסגר 40",City="תל אביב - יפו",CityID=5000,ZipCode="6721122",} },
            { 28, new TelveraCaseParty(){FirstName ="",LastName="לאומי שירותי שוק ההון",AuthenticationTypeId = 3,AuthenticationId="",Address="ששת הימים 30",City="בני ברק",CityID=6100,ZipCode="5120261 ",} },
            { 29, new TelveraCaseParty(){FirstName ="",LastName="הנהלת בתי המשפט",AuthenticationTypeId = 3,AuthenticationId="",Address="כנפי נשרים 22",City="ירושלים",CityID=3000,ZipCode="9546434",} }

        };
    }
}
