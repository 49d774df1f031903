/*
 * Records which asset kinds a form covers, the details of each, and one text date under code T13.
 * As in the sibling forms, strings carry T codes and bools carry C codes in their Display
 * attributes, with a Hebrew caption in ShortName. The constructor creates every nested node and
 * empties every string, so nothing starts null. The T codes run from 1 to 13 and the C codes from
 * 1 to 8 across the outer class and its nodes, with no gaps and no repeats.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P232 : BaseMotion
    {
        /// <summary>
        /// There is only one outer string here, so the rest of the constructor's work is creating
        /// the three nodes.
        /// </summary>
        public P232()
        {
            Arguments = new BaseMotionArguments();
            TheDateOfAppointmentOfTheReceiver = string.Empty;
            ModelRealty = new RealtyNode();
            ModelCar = new CarNode();
            ModelOther = new OtherNode();
        }

        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// Each asset flag sits just above the node it governs. The node exists whether or not the
        /// flag is set.
        /// </summary>
        [Display(Name = "C1", ShortName = "מקרקעין")]
        public bool IsRealty { get; set; }
        public RealtyNode ModelRealty { get; set; }

        [Display(Name = "C2", ShortName = "רכב")]
        public bool IsCar { get; set; }
        public CarNode ModelCar { get; set; }

        [Display(Name = "C3", ShortName = "אחר")]
        public bool IsOther { get; set; }
        public OtherNode ModelOther { get; set; }

        /// <summary>
        /// The appointment date is plain text, and this class does no date parsing.
        /// </summary>
        [Display(Name = "T13", ShortName = "מועד מינוי כונס הנכסים")]
        public string TheDateOfAppointmentOfTheReceiver { get; set; }

        /// <summary>
        /// This realty node has the same members as P228's realty node but different codes (T1–T8,
        /// C4–C8), and it is a separate type.
        /// </summary>
        public class RealtyNode
        {
            public RealtyNode()
            {
                Block = string.Empty;
                Lot = string.Empty;
                SubLot = string.Empty;
                Units = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                OtherDescriptions = string.Empty;
                Address = string.Empty;
            }

            [Display(Name = "T1", ShortName = "גוש")]
            public string Block { get; set; }
            [Display(Name = "T2", ShortName = "חלקה")]
            public string Lot { get; set; }
            [Display(Name = "T3", ShortName = "תת חלקה")]
            public string SubLot { get; set; }
            [Display(Name = "T4", ShortName = "חלקים")]
            public string Units { get; set; }
            [Display(Name = "T5", ShortName = "כתובת")]
            public string Address { get; set; }
            [Display(Name = "T6", ShortName = "עיר")]
            public string City { get; set; }
            [Display(Name = "T7", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            [Display(Name = "C4", ShortName = "דירת מגורים")]
            public bool IsApartment { get; set; }
            [Display(Name = "C5", ShortName = "מגרש")]
            public bool IsPlot { get; set; }
            [Display(Name = "C6", ShortName = "נכס עסקי")]
            public bool IsBusinessProperty { get; set; }
            [Display(Name = "C7", ShortName = "אדמה חקלאית")]
            public bool IsAgriculturalLand { get; set; }
            [Display(Name = "C8", ShortName = "אחר")]
            public bool IsOther { get; set; }
            [Display(Name = "T8", ShortName = "פירוט אחר")]
            public string OtherDescriptions { get; set; }
        }

        /// <summary>
        /// A car node numbered T9–T11, without the storage field found in P228's car node.
        /// </summary>
        public class CarNode
        {
            public CarNode()
            {
                TypeCar = string.Empty;
                NumberOfCar = string.Empty;
                CarYear = string.Empty;
            }

            [Display(Name = "T9", ShortName = "סוג רכב")]
            public string TypeCar { get; set; }
            [Display(Name = "T10", ShortName = "מס' רכב")]
            public string NumberOfCar { get; set; }
            [Display(Name = "T11", ShortName = "שנת יצור")]
            public string CarYear { get; set; }
        }

        public class OtherNode
        {
            public OtherNode()
            {
                OtherDescriptions = string.Empty;
            }

            [Display(Name = "T12", ShortName = "פירות אחר")]
            public string OtherDescriptions { get; set; }
        }
    }
}
