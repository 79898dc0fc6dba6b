using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace AuditaNET.Classes
{
    /// <summary>
    /// Signing with the e.firma's private key (the SAT .key file: a DER, password-encrypted
    /// PKCS#8 private key).
    /// </summary>
    public class CLS_Opensslkey
    {
        /// <summary>Signs the text with the key (RSA, SHA-256) and returns the signature in Base64.</summary>
        public string SignString(string KeyPath, string Password, string Text)
        {
            AsymmetricKeyParameter Key = PrivateKeyFactory.DecryptKey(Password.ToCharArray(), File.ReadAllBytes(KeyPath));
            ISigner Firmador = SignerUtilities.GetSigner("SHA256withRSA");
            Firmador.Init(true, Key);
            byte[] Datos = Encoding.UTF8.GetBytes(Text);
            Firmador.BlockUpdate(Datos, 0, Datos.Length);
            return Convert.ToBase64String(Firmador.GenerateSignature());
        }
    }
}
