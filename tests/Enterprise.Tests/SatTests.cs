/*
 * Covers the FIEL login screen and its signing helper. The first test seeds aud_fieltemporal and
 * two attachment rows, then checks that opening the screen writes the certificate and key under
 * Dir/Temp, shows the wait form, keeps the screen open without an error, and deletes both files on
 * close. The second runs Program.Main without that data and checks the error chain printed to the
 * console. The third builds an RSA pair and a self-signed certificate with BouncyCastle, stores
 * the private key encrypted under a password, and checks that SignString's base64 output verifies
 * as SHA-256 PKCS#1 and that a wrong password throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using AuditaNET;
using AuditaNET.Classes;
using AuditaNET.Forms.SATProcess;
using LORVAVEX.PROCNASA.BusinessLayer;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SAT portal e.firma login screen xANC100013, started by name.</summary>
    public class SatTests : AuditaNetTest
    {
        [Fact]
        public void StartWritesTheCerAndKeyAndAsksForThePortalAndClosingDeletesThem()
        {
            byte[] cer = { 1, 2, 3 }, key = { 4, 5 };
            CLS_DataAccess.ExecuteNonQuery("INSERT INTO aud_fieltemporal (RFC, ClavePrivada) VALUES ('AAA010101AAA', 'clave')");
            foreach (var f in new[] { Tuple.Create("RutaCertificado", "fiel.cer", cer), Tuple.Create("RutaKey", "fiel.key", key) })
                CLS_DataAccess.ExecuteNonQuery("INSERT INTO ebook_file_attachment SELECT Id, 'E', 1, $1, $2, $3 FROM ebook_book WHERE Name = 'Aud_FielTemporal'", f.Item1, f.Item2, f.Item3);

            xANC100013 screen = (xANC100013)Start("xANC100013");
            string[] files = { Path.Combine(Dir, "Temp", "fiel.cer"), Path.Combine(Dir, "Temp", "fiel.key") };
            // The files are written in the background, so the test waits for the key, which is
            // written last.
            Ui.WaitFor(() => File.Exists(files[1]));
            WaitForm1 wait = Application.OpenForms.OfType<WaitForm1>().Single();
            Assert.Contains("Obteniendo datos de la FIEL", Ui.Find<Label>(wait).Select(l => l.Text));
            Assert.Equal(cer, File.ReadAllBytes(files[0]));
            Assert.Equal(key, File.ReadAllBytes(files[1]));
            // Mono's browser has no engine: the portal is asked for with LoadData's last lines
            // (errors suppressed, then Navigate), and no error closed the screen.
            Assert.True(Find<WebBrowser>(screen, "SATwebBrowser").ScriptErrorsSuppressed);
            Assert.True(screen.Visible);
            Assert.Null(screen.ErrorMessage);

            screen.Close();
            // Closing the screen deletes both temporary files and removes the wait form.
            Assert.DoesNotContain(files, File.Exists);
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }

        [Fact]
        public void StartWithoutFielClosesAndPrintsTheError()
        {
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            // The error goes to standard output, so the console is redirected to capture it.
            Console.SetOut(output);
            try
            {
                Program.Main(new[] { "xANC100013" });
            }
            finally
            {
                // The original writer is restored even when Main throws, so later tests keep their
                // console.
                Console.SetOut(stdout);
            }
            // Each method along the failing path prefixes the message with its own name.
            Assert.Equal("sleep_Tick: LoadData: No fue posible obtener la FIEL", output.ToString().Trim());
        }

        [Fact]
        public void SignStringSignsWithTheEncryptedKeyThatTheCertificateVerifies()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            X509V3CertificateGenerator certificate = new X509V3CertificateGenerator();
            certificate.SetSerialNumber(BigInteger.One);
            certificate.SetIssuerDN(new X509Name("CN=AAA010101AAA"));
            certificate.SetSubjectDN(new X509Name("CN=AAA010101AAA"));
            certificate.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificate.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificate.SetPublicKey(pair.Public);
            X509Certificate2 cer = new X509Certificate2(certificate.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private)).GetEncoded());
            string keyPath = Path.Combine(Dir, "fiel.key");
            // The key is stored as PKCS#8, encrypted with triple-DES PBE using an 8-byte zero salt
            // and 2048 iterations.
            File.WriteAllBytes(keyPath, PrivateKeyFactory.EncryptKey(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc, "clave".ToCharArray(), new byte[8], 2048, pair.Private));

            string text = "uuid|AAA010101AAA|00001";
            string signature = new CLS_Opensslkey().SignString(keyPath, "clave", text);
            // The signature is base64 text over the UTF-8 bytes, so it is decoded before the
            // certificate's public key checks it.
            Assert.True(cer.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(text), Convert.FromBase64String(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // A wrong password must make signing fail rather than return a signature.
            Assert.ThrowsAny<Exception>(() => new CLS_Opensslkey().SignString(keyPath, "otra", text));
        }
    }
}
