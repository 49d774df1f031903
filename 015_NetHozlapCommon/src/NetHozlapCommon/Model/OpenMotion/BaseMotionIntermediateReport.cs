/*
 * Intermediate report that names a car by number, with its type as an int.
 */
using System;

namespace NetHozlapCommon.Model.OpenMotion
{
    public class BaseMotionIntermediateReport
    {
        public String CarNumber { get; set; }

        public int CarType { get; set; }
    }
}
