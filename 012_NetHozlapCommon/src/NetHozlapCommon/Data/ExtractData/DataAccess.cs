namespace NetHozlapCommon.Data.ExtractData
{
    /// <summary>
    /// The DataAccess that the case-information pages open (same database as NetHozlapCommon.Data.DataAccess);
    /// their long reads pass HOZLAPI_CTR as the command timeout in seconds.
    /// </summary>
    public class DataAccess : Data.DataAccess
    {
        public const int HOZLAPI_CTR = 120;
    }
}
