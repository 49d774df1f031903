/*
 * Reads and writes settings in two stores: rows of tblBankReg keyed by rdbKey, and string values
 * under HKEY_CURRENT_USER. A table read creates a missing row with the default value, so a key
 * exists after its first read. Per-user table keys append the current user name, which itself
 * comes from the registry. Two settings are kept encrypted through LegalCypherLib.Crypto.
 */
using System;
using System.Data;

namespace LegalNetLib.Data
{
    public class RegData
    {
        /// <summary>
        /// Member names, through ToString, are the rdbKey strings; the numbers in the comments are
        /// the members' ordinal values.
        /// </summary>
        private enum enumRepositoryKeyStore //rdbKey of tblBankReg 
        {
            OFFICEID,  // 0
            CurrentLicNumHozKL,    // 1
            ShowSubjectToEmail,    // 2
        }

        public static string CurrentUserName
        {
            get
            {
                // The parent application key is read first, and the LM subkey only if that is
                // empty. The setter writes only the parent key.
                string currentUserName = RegGetCU("CurrentUser");
                if (string.IsNullOrEmpty(currentUserName))
                {
                    currentUserName = RegGet("CurrentUser");
                }
                return currentUserName;
            }
            set
            {
                RegSetCU("CurrentUser", value);
            }
        }

        public static string OfficeGuid
        {
            get 
            {
                string val = GetValue(enumRepositoryKeyStore.OFFICEID.ToString());
                // Stored encrypted, and decrypted on each read.
                return new LegalCypherLib.Crypto().Decrypt(val); ;
            }
            set 
            {
                string val = new LegalCypherLib.Crypto().Encrypt(value);
                SetValue(enumRepositoryKeyStore.OFFICEID.ToString(), val);
            }
        }

        public static string AutenticationIdCurrentUser
        {
            get
            {
                // Per-user setting: the current user name is appended to the key before lookup.
                string val = GetValueProfile(enumRepositoryKeyStore.CurrentLicNumHozKL.ToString());
                return new LegalCypherLib.Crypto().Decrypt(val); ;
            }
            set
            {
                string val = new LegalCypherLib.Crypto().Encrypt(value);
                SetValueProfile(enumRepositoryKeyStore.CurrentLicNumHozKL.ToString(), val);
            }
        }

        public static string GetValue(string key, string defaultValue = "")
        {
            // Each call runs on its own connection: a count, an insert with the default if the row
            // is missing, then a select.
            using (DataAccess db = new DataAccess())
            {
                if (Shared.Helper.nzInt(db.ExecuteScalar(string.Format("SELECT COUNT(*) FROM tblBankReg WHERE rdbKey=N'{0}'", key.Replace("'", "''")))) == 0)
                    db.ExecuteNonQuery(string.Format("INSERT INTO tblBankReg (rdbKey,rdbValue) VALUES (N'{0}',N'{1}')", key.Replace("'", "''"), defaultValue.Replace("'", "''")));
                return db.ExecuteScalar(string.Format("SELECT rdbValue FROM tblBankReg WHERE rdbKey=N'{0}'", key.Replace("'", "''")));
            }
        }

        public static void SetValue(string key, string value)
        {
            // Creates the row, with value as its default, if missing, so the UPDATE below always
            // has a row to change.
            GetValue(key, value);
            using (DataAccess db = new DataAccess())
            {
                db.ExecuteScalar(string.Format("UPDATE tblBankReg SET rdbValue=N'{0}' WHERE rdbKey=N'{1}'", value.Replace("'", "''"), key.Replace("'", "''")));
            }
        }

        public static string GetValueProfile(string key, string defaultValue = "")
        {
            string CurrentUserName = RegData.CurrentUserName;
            // For key CurrentLicNumHozKL and user user1, the stored key is
            // CurrentLicNumHozKL_user1.
            return GetValue(key + "_" + CurrentUserName, defaultValue);
        }

        public static void SetValueProfile(string key, string value)
        {
            string CurrentUserName = RegData.CurrentUserName;
            SetValue(key + "_" + CurrentUserName, value);
        }

        public static string GetValueMemo(string key, string defaultValue = "")
        {
            return string.Empty;
        }

        public static void SetValueMemo(string key, string value)
        {
        }

        public static void RegSet(string key, string value)
        {
            string rootKey = @"HKEY_CURRENT_USER";
            string companyKey = @"Software\Telrizo\Telvera\LM";
            // Registry.SetValue creates the key path if needed.
            Microsoft.Win32.Registry.SetValue(rootKey + "\\" + companyKey, key, value, Microsoft.Win32.RegistryValueKind.String);
        }

        public static string RegGet(string key, string defaultValue = "")
        {
            string rootKey = @"HKEY_CURRENT_USER";
            string companyKey = @"Software\Telrizo\Telvera\LM";
            // Registry.GetValue returns null when the key is missing and defaultValue when only
            // the value is missing; both paths yield defaultValue.
            return (Microsoft.Win32.Registry.GetValue(rootKey + "\\" + companyKey, key, defaultValue) ?? defaultValue).ToString();
        }

        public static void RegSetDWORD(string key, string value)
        {
            string rootKey = @"HKEY_CURRENT_USER";
            string companyKey = @"Software\Telrizo\Telvera\LM";
            // Same location as RegSet, but written with the DWORD value kind.
            Microsoft.Win32.Registry.SetValue(rootKey + "\\" + companyKey, key, value, Microsoft.Win32.RegistryValueKind.DWord);
        }

        public static void RegSetCU(string key, string value)
        {
            string rootKey = @"HKEY_CURRENT_USER";
            string companyKey = @"Software\Telrizo\Telvera";
            Microsoft.Win32.Registry.SetValue(rootKey + "\\" + companyKey, key, value, Microsoft.Win32.RegistryValueKind.String);
        }

        public static string RegGetCU(string key, string defaultValue = "")
        {
            string rootKey = @"HKEY_CURRENT_USER";
            string companyKey = @"Software\Telrizo\Telvera";   
            return (Microsoft.Win32.Registry.GetValue(rootKey + "\\" + companyKey, key, defaultValue) ?? defaultValue).ToString();
        }

        public static string RegGetCUFromPath(string path, string key, string defaultValue = "")
        {
            // path is relative to HKEY_CURRENT_USER, and a missing key gives an empty string
            // rather than defaultValue.
            object ret = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER" + "\\" + path, key, defaultValue);
            if (ret != null) { return ret.ToString(); }
            return "";
        }

    }
}
