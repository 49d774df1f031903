namespace NetHameshpatDll
{
    /// <summary>The message text of a court error ID, from rt_ErrorMessage.</summary>
    public class errHandler
    {
        public static string getErrStrNetCourt(string errorID) => new NetMishpatDataAdaptor().GetErrorDescByErrorID(errorID);
    }
}
