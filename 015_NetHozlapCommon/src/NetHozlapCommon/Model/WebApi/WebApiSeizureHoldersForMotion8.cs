namespace NetHozlapCommon.Model.WebApi
{  
    /// <summary>
    /// A seizure holder as offered for the motion type in the class name; its three properties map
    /// to fields 1 to 3.
    /// </summary>
    public class WebApiSeizureHoldersForMotion8 
    {
        /// <summary>
        /// שדה 1
        /// </summary>
        public int HolderID { get; set; }
        /// <summary>
        /// שדה 2
        /// </summary>
        public int CentralHolderID { get; set; }
        /// <summary>
        /// שדה 3
        /// </summary>
        public string HolderDesc { get; set; }
                                   
    }
}
