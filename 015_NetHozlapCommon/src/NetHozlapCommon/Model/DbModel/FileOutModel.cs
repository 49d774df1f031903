namespace NetHozlapCommon.Model.DbModel
{
    /// <summary>Table and column names of FileOut (the numbered envelope files), as created by 012 DataAccess.CreateTables.</summary>
    public class FileOutModel
    {
        public const string _DBTABLE = "FileOut";
        public const string _F_dbID = "dbID";
        public const string _F_NumeratorYearIter = "NumeratorYearIter";
        public const string _F_Year = "Year";
        public const string _F_Numerator = "Numerator";
        public const string _F_FileName = "FileName";
        public const string _F_NumberOfEvents = "NumberOfEvents";
        public const string _F_DateCreator = "DateCreator";
        public const string _F_Interface = "Interface";
        public const string _F_IsUpdateMotion = "IsUpdateMotion";
    }
}
