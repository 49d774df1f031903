/*
 * Models a request with a single motion flag, IsMotion52, whose amount, personal-delivery choice
 * and address inputs live in Motion52Node. The constructor builds that node, and the node's own
 * constructor empties all five of its strings, so nothing reachable from a new object is null.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P510 : BaseMotion
    {
        public P510()
        {
            this.Arguments = new BaseMotionArguments();
            this.Motion52 = new Motion52Node();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "צו מאסר")]
        public bool IsMotion52 { get; set; }

        public Motion52Node Motion52 { get; set; }

        /// <summary>
        /// IsNo and IsYes are separate bools, so both or neither may be true. SumPrison is text, so
        /// no numeric or range check is made here.
        /// </summary>
        public class Motion52Node
        {
            public Motion52Node()
            {
                SumPrison = string.Empty;
                StreetAndNumberHome = string.Empty;
                City = string.Empty;
                ZipCode = string.Empty;
                PhoneNumber = string.Empty;
            }

            [Display(Name = "T1", ShortName = "סכום למאסר")]
            public string SumPrison { get; set; }

            [Display(Name = "C2", ShortName = " מסירה אישית לא")]
            public bool IsNo { get; set; }

            [Display(Name = "C3", ShortName = "מסירה אישית כן")]
            public bool IsYes { get; set; }

            [Display(Name = "T2", ShortName = "רח' ומס' בית")]
            public string StreetAndNumberHome { get; set; }

            [Display(Name = "T3", ShortName = "ישוב")]
            public string City { get; set; }

            [Display(Name = "T4", ShortName = "מיקוד")]
            public string ZipCode { get; set; }

            [Display(Name = "T5", ShortName = "מספר טלפון")]
            public string PhoneNumber { get; set; }

        }
    }
}
