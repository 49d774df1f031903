/*
 * A form of three bool choices, C1 to C3. The third choice also owns a nested node with two more
 * flags, C4 and C5. Every ShortName is a single space. The constructor creates the node up front,
 * so it exists whatever IsMotion353 holds.
 */
using System.ComponentModel.DataAnnotations;

namespace ObroRix.ViewModel
{
    public class P333 : BaseMotion
    {
        public P333()
        {
            Motion353 = new Motion353Node();
            Arguments = new BaseMotionArguments();
        }

        public BaseMotionArguments Arguments { get; set; }

        [Display(Name = "C1", ShortName = " ")]
        public bool IsMotion350 { get; set; }

        [Display(Name = "C2", ShortName = " ")]
        public bool IsMotion351 { get; set; }

        [Display(Name = "C3", ShortName = " ")]
        public bool IsMotion353 { get; set; }
        public Motion353Node Motion353 { get; set; }

        public class Motion353Node
        {
            /// <summary>
            /// There is nothing to set, because both members are bools and start as false.
            /// </summary>
            public Motion353Node()
            {
            }

            [Display(Name = "C4", ShortName = " ")]
            public bool IsFix { get; set; }

            [Display(Name = "C5", ShortName = " ")]
            public bool IsDelete { get; set; }
        }
    }
}
