/*
 * View model for a change-of-address request that also records delivery status and an optional
 * debt increase. All of these are flat properties rather than nested nodes. The constructor
 * creates the shared arguments and empties every string, so the ten text fields start empty and
 * the three flags start false.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    /// <summary>
    /// בקשת שינוי כתובת
    /// </summary>
    public class P75 : BaseMotion
    {
        public P75()
        {
            Arguments = new BaseMotionArguments();
            DeliveryMode = string.Empty;
            DeliveryDate = string.Empty;
            Address = string.Empty;
            City = string.Empty;
            ZipCode = string.Empty;
            AddressDesc = string.Empty;
            Sum = string.Empty;
            AsOfTheDate = string.Empty;
            Cause = string.Empty;
            Description = string.Empty;
        }

        public BaseMotionArguments Arguments { get; set; }

        /// <summary>
        /// Going by their labels, each flag heads a group: IsEditAddress goes with the address
        /// fields, and IsIncreasingDebt goes with Sum and AsOfTheDate. The class does not enforce
        /// these pairings.
        /// </summary>
        [Display(Name = "C1", ShortName = "האם הכתובת שונתה")]
        public bool IsEditAddress { get; set; }
        [Display(Name = "C2", ShortName = "שטחים")]
        public bool IsTerritories { get; set; }
        [Display(Name = "C3", ShortName = "האם הגדלת חוב")]
        public bool IsIncreasingDebt { get; set; }
        [Display(Name = "T1", ShortName = "מצב מסירה")]
        public string DeliveryMode { get; set; }
        [Display(Name = "T2", ShortName = "תאריך מסירה")]
        public string DeliveryDate { get; set; }
        [Display(Name = "T3", ShortName = "רחוב ומסי בית")]
        public string Address { get; set; }
        [Display(Name = "T4", ShortName = "יישוב")]
        public string City { get; set; }
        [Display(Name = "T5", ShortName = "מיקוד")]
        public string ZipCode { get; set; }
        [Display(Name = "T6", ShortName = "תאור כתובת")]
        public string AddressDesc { get; set; }
        /// <summary>
        /// Sum is a string, so the increase amount is neither parsed nor range-checked here.
        /// </summary>
        [Display(Name = "T7", ShortName = "סכום הגדלה")]
        public string Sum { get; set; }
        [Display(Name = "T8", ShortName = "נכון לתאריך")]
        public string AsOfTheDate { get; set; }
        [Display(Name = "T9", ShortName = "סיבה")]
        public string Cause { get; set; }
        [Display(Name = "T10", ShortName = "הערות")]
        public string Description { get; set; }
    }
}
