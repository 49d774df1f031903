using LegalNetLib.Shared;

namespace LegalNetLib.Data
{
    /// <summary>
    /// This computer's LegalNetLib settings, in the registry beside the other Legal values (HKCU\Software\Telrizo\Telvera\LM).
    /// </summary>
    public static class Settings
    {
        /// <summary>The Legal database: a SQL Server connection string, or an OleDb one (with Provider=) for Access.</summary>
        public static string ConnectionString()
        {
            string conStr = RegData.RegGet("ConnectionString");
            if (string.IsNullOrEmpty(conStr))
                conStr = "Server=127.0.0.1;Database=Telvera;Trusted_Connection=True;";
            return conStr;
        }

        public static bool IsSQLDB()
        {
            return ConnectionString().IndexOf("Provider=", System.StringComparison.OrdinalIgnoreCase) < 0;
        }

        public static bool UseSaveWithListDialog()
        {
            return Helper.nzBool(RegData.RegGet("UseSaveWithListDialog"));
        }
    }
}
