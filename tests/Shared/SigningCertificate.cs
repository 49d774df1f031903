using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

/// Test helper for the signing tests: a self-signed certificate with its key and the Net HaMishpat signing usage, as a
/// smart card would hold it, added to the current user's Mono store (of the HOME in force) as a user would with certmgr.
internal static class SigningCertificate
{
    internal static X509Certificate2 AddToStore(string dir)
    {
        // Mono does not load some persisted RSA keys back (about one in eight): such a certificate is removed and another made.
        for (int attempt = 0; ; attempt++)
        {
            var cert = Make();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite); store.Add(cert); store.Close();
            string pfx = Path.Combine(dir, "lawyer.pfx");
            File.WriteAllBytes(pfx, cert.Export(X509ContentType.Pfx, "pw"));
            using (var certmgr = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("certmgr", $"-importKey -c -p pw My \"{pfx}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            { certmgr.StandardOutput.ReadToEnd(); certmgr.WaitForExit(); }
            if (attempt == 5 || KeyLoadsBack(cert.Thumbprint)) return cert;
        }
    }

    static X509Certificate2 Make()
    {
        var kpg = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
        kpg.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new Org.BouncyCastle.Security.SecureRandom(), 2048));
        var kp = kpg.GenerateKeyPair();
        var name = new Org.BouncyCastle.Asn1.X509.X509Name("CN=Test Lawyer 012345678");
        var gen = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
        gen.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.Now.Ticks));
        gen.SetIssuerDN(name); gen.SetSubjectDN(name); gen.SetPublicKey(kp.Public);
        gen.SetNotBefore(DateTime.UtcNow.AddDays(-1)); gen.SetNotAfter(DateTime.UtcNow.AddDays(30));
        gen.AddExtension(Org.BouncyCastle.Asn1.X509.X509Extensions.ExtendedKeyUsage, false,
            new Org.BouncyCastle.Asn1.X509.ExtendedKeyUsage(new[] { new Org.BouncyCastle.Asn1.DerObjectIdentifier("1.3.6.1.4.1.311.20.2.2") }));
        var bc = gen.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WITHRSA", kp.Private));
        var p12 = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
        p12.SetKeyEntry("k", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(kp.Private), new[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(bc) });
        var ms = new MemoryStream();
        p12.Save(ms, "pw".ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
        return new X509Certificate2(ms.ToArray(), "pw", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
    }

    static bool KeyLoadsBack(string thumbprint)
    {
        var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadWrite);
        bool ok = false;
        foreach (var c in store.Certificates.Cast<X509Certificate2>().ToList())
        {
            bool loads;
            try { loads = c.PrivateKey != null; } catch { loads = false; }
            if (!loads) store.Remove(c); else if (c.Thumbprint == thumbprint) ok = true;
        }
        store.Close();
        return ok;
    }
}
