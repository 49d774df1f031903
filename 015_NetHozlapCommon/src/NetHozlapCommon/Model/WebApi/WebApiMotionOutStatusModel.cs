/*
 * Motion status row holding a response flag, error text, change time, system id, process number
 * and motion type.
 */
using System;

namespace NetHozlapCommon.Model.WebApi
{
    public class WebApiMotionOutStatusModel
    {
        public int ResponseFlagType { get; set; }
        public string ErrorDescription { get; set; }
        public DateTime DateChanged { get; set; }
        public int SystemID { get; set; }
        public string ProcessNumber { get; set; }
        public string MotionType { get; set; }
    }
}
