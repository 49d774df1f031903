namespace NetHozlapCommon.Model.WebApi
{   
    /// <summary>
    /// Adds the state text and its numeric code to an execution proceeding.
    /// </summary>
    public class WebApiExecutionProceedingModelWithState : WebApiExecutionProceedingModel
    {        
        public string ExecutionProceedingState { get; set; }
        /// <summary>
        /// מספר רשום חוקי אותו מקבלים בשדה 19
        /// </summary>
        public int StateId { get; set; }
    }
}
