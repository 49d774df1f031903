using System;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using System.IO;

namespace LegalPdf.Helper
{
    /// <summary>Self-signed signer certificates (with their private key) kept as base64 PKCS#12.</summary>
    public class X509Certificate2Builder
    {
        /// <summary>Loads a certificate with its key from base64 PKCS#12 content; throws when the content is no certificate.</summary>
        public static X509Certificate2 CreateCertificateX509(string contentBase64)
        {
            return new X509Certificate2(Convert.FromBase64String(contentBase64), (string)null, X509KeyStorageFlags.Exportable);
        }

        /// <summary>A new self-signed RSA-2048 certificate, CN=subject, valid from now to expiry, as base64 PKCS#12.</summary>
        public static string CreateCertificateBase64(string subject, DateTime expiry)
        {
            var random = new SecureRandom();
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var name = new X509Name(new[] { X509Name.CN }, new[] { subject });
            var gen = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            gen.SetIssuerDN(name);
            gen.SetSubjectDN(name);
            gen.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
            gen.SetNotAfter(expiry.ToUniversalTime());
            gen.SetPublicKey(pair.Public);
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            var cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));

            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry(subject, new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            using (var ms = new MemoryStream())
            {
                store.Save(ms, new char[0], random);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
