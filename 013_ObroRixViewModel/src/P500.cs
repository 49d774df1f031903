/*
 * Holds one motion's form data: a flag, the argument object and a detail node, with the
 * constructor creating the last two. The node keeps an address, three date-like strings and an
 * operator field as text, plus two answer bools.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P500 : BaseMotion
    {
        public P500()
        {
            Arguments = new BaseMotionArguments();
            Motion988 = new Motion988Node();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = "")]
        public bool IsMotion988 { get; set; }

        public Motion988Node Motion988 { get; set; }
        /// <summary>
        /// All five strings start empty. FromDate, ToDate and DateDeliveryWarning are text, so no
        /// date format is checked and nothing requires FromDate to come before ToDate.
        /// </summary>
        public class Motion988Node
        {
            public Motion988Node()
            {
                EvacuationAddress = String.Empty;
                FromDate = String.Empty;
                ToDate = String.Empty;
                DateDeliveryWarning = String.Empty;
                EvacuationOperation = String.Empty;
            }

            [Display(Name = "T1", ShortName = "מען הפינוי")]
            public string EvacuationAddress { get; set; }

            [Display(Name = "T2", ShortName = "")]
            public string FromDate { get; set; }

            [Display(Name = "T3", ShortName = "")]
            public string ToDate { get; set; }

            [Display(Name = "T4", ShortName = "מועד מסירת אזהרה")]
            public string DateDeliveryWarning { get; set; }

            [Display(Name = "T5", ShortName = "מבצע הפינוי")]
            public string EvacuationOperation { get; set; }

            /// <summary>
            /// IsYes and IsNo are two separate bools, so both may be true or both false at once.
            /// Nothing here keeps them opposite.
            /// </summary>
            [Display(Name = "C3", ShortName = "")]
            public bool IsYes { get; set; }

            [Display(Name = "C4", ShortName = "")]
            public bool IsNo { get; set; }
        }


    }
}
