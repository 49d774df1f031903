using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using X509Certificate2UI = Stubs.X509Certificate2UI.X509Certificate2UI;

namespace NetHameshpatDll
{
    /// <summary>
    /// The client certificate sent with the court requests. Registry value NetCertStore "1" takes it
    /// from the user's store (asking when several fit; NetCertStoreShowAll "1" lists expired ones
    /// too), otherwise from the Telvera certificate file (StaticVariables.CertPath). The choice made
    /// in the store is kept for the sync in LocalcertTempFile (the file holds its thumbprint) unless
    /// NetCertStoreSelectEveryIter is "1"; ResetSyncProgressCertificate clears it.
    /// </summary>
    public class CertificateClass
    {
        public static string LocalcertTempFile = string.Empty;
        public X509Certificate Localcert;

        public X509Certificate GetCertificate() => GetCertificate(StaticVariables.LogMethodRun);

        public X509Certificate GetCertificate(Action<string> logMethod)
        {
            if (StaticVariables.GetCertGetType() != "1")
                return GetCertificateTelveraFile();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                var certs = store.Certificates;
                bool keep = StaticVariables.GetCertFlagStoreSelectEveryIter() != "1";
                if (keep && File.Exists(LocalcertTempFile))
                {
                    var kept = certs.Find(X509FindType.FindByThumbprint, File.ReadAllText(LocalcertTempFile).Trim(), false);
                    if (kept.Count > 0) return Localcert = kept[0];
                }
                if (StaticVariables.GetCertFlagStoreShowAll() != "1")
                    certs = certs.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                logMethod?.Invoke("נמצאו " + certs.Count + " תעודות");
                var chosen = certs.Count == 1 ? certs : X509Certificate2UI.SelectFromCollection(certs, "בחר תעודה", "בחר את תעודת נט המשפט", X509SelectionFlag.SingleSelection);
                if (chosen.Count == 0) { logMethod?.Invoke("לא נבחרה תעודה"); return Localcert = null; }
                if (keep)
                {
                    LocalcertTempFile = Path.GetTempFileName();
                    File.WriteAllText(LocalcertTempFile, chosen[0].Thumbprint);
                }
                logMethod?.Invoke("נבחרה תעודה " + chosen[0].Subject);
                return Localcert = chosen[0];
            }
            finally { store.Close(); }
        }

        public X509Certificate GetCertificateTelveraFile()
        {
            Localcert = File.Exists(StaticVariables.CertPath) ? new X509Certificate2(StaticVariables.CertPath) : null;
            return Localcert;
        }
    }
}
