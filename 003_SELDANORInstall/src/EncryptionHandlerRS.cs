using System;
using System.Security.Cryptography;
using System.Text;

namespace SELDANOR.Common.Install
{
    /// <summary>
    /// Encrypts what the activation request carries (the HWID, serial numbers) with the licence
    /// server's RSA public key, so only the server can read it. The key is the
    /// SELDANOR_ACTIVATION_KEY environment variable (an RSAKeyValue XML) when set, otherwise the
    /// one below; the private half belongs to the server and is not kept here.
    /// </summary>
    public class EncryptionHandlerRS : IDisposable
    {
        const string ServerPublicKey = "<RSAKeyValue><Modulus>sB7h3MtAWMKasjrvwkwBmGzkQqzddthKcWyZCBQHt52M6zhMymh0tkH9EzUdCa0hxlXv73ITPoWL3+ndiqDa3vSbz19A6E+HktrOJ2p/wTtxjQyG5T3WsP62NK/BjZjO8foY4bOkfv4l7Rd7w1zcyJiwcfKAzQoTqRHE9Pf5KCpjzmVPPLFiUzZqIOCpMtew35IL0QZXqst6l6ZGAOYYLoSAAmWZ182NTljiwZ9w1zdQOn8zFuEOvG9F3rKPzYQtTKJLE3adUOWO3LkKJeIsJtEy5y08ZoqYmz1luzkt3DhSPJUHA22mjY1nqasPgt6KYCOjPQG8lGubEq0knA1EJw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

        public EncryptionHandlerRS()
        {
            var key = Environment.GetEnvironmentVariable("SELDANOR_ACTIVATION_KEY");
            rsa.FromXmlString(String.IsNullOrWhiteSpace(key) ? ServerPublicKey : key);
        }

        /// <summary>
        /// Base64 of the text encrypted with OAEP padding; false, with an empty result, for an
        /// empty text or when encryption fails.
        /// </summary>
        public bool TryEncryptToString(string text, out string encrypted)
        {
            encrypted = String.Empty;
            if (String.IsNullOrEmpty(text))
            {
                return false;
            }
            try
            {
                encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            rsa.Dispose();
        }
    }
}
