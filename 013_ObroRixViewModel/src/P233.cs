/*
 * Models a form with one top-level check box, IsMotion50, and a Motion50Node holding that motion's
 * details. The constructor builds the node whatever the flag's value, so Motion50 can be written
 * before IsMotion50 is set, or without setting it. Field codes follow the usual scheme: C for
 * bools, T for strings.
 */
using System.ComponentModel.DataAnnotations;


namespace ObroRix.ViewModel
{
    public class P233 : BaseMotion
    {
        public P233()
        {
            Arguments = new BaseMotionArguments();
            Motion50 = new Motion50Node();
        }
        public BaseMotionArguments Arguments { get; set; }


        [Display(Name = "C1", ShortName = "בקשה למתן צו חיוב בתשלום")]
        public bool IsMotion50 { get; set; }
        public Motion50Node Motion50 { get; set; }


        public class Motion50Node
        {
            public Motion50Node()
            {
                DateOfMonth = string.Empty;
                MonthlyAmount = string.Empty;
                DateOpenCourt = string.Empty;
            }

            [Display(Name = "T1", ShortName = "סכום חודשי")]
            public string MonthlyAmount { get; set; }

            [Display(Name = "T2", ShortName = "כל היום לחודש")]
            public string DateOfMonth { get; set; }

            /// <summary>
            /// The node has its own IsMotion50 under code C2, separate from the outer one under C1.
            /// Setting one does not change the other.
            /// </summary>
            [Display(Name = "C2", ShortName = "בקשה למתן צו חיוב בתשלום")]
            public bool IsMotion50 { get; set; }

            [Display(Name = "T3", ShortName = "אם כן יש לציין את תאריך הפנייה לבימ\"ש")]
            public string DateOpenCourt { get; set; }

            [Display(Name = "C3", ShortName = "האם פנית בעבר לבימ\"ש לצורך פריסת החוב כן")]
            public bool IsYes { get; set; }

            [Display(Name = "C4", ShortName = "האם פנית בעבר לבימ\"ש לצורך פריסת החוב לא")]
            public bool IsNo { get; set; }


        }

    }
}
