/*
 * Builds a WS-Security Security header that carries a UsernameToken with a password digest. The
 * full constructor takes a timestamp and draws a random nonce. It hashes the nonce, the timestamp
 * text and the password with SHA-1, then stores the digest, the Base64 nonce and the same
 * timestamp text in the token. The receiver can recompute the digest only because Created holds
 * exactly the string that was hashed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Teldalia.Common.Protocols.Soap.Onvif
{
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    [Serializable]
    [XmlRoot("Security", Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd", IsNullable = false)]
    [DebuggerStepThrough]
    public class OnvifSecurity : SecurityHeaderType
    {
        protected OnvifUsernameToken tokenField;
        public OnvifSecurity()
            : base()
        {
        }

        public OnvifSecurity(String username, String password, TimeSpan utcOffset)
            : this()
        {
            // The offset is subtracted from UTC now, so an offset of 00:05:00 stamps the token
            // five minutes earlier; a negative offset moves it later.
            DateTime dateTime = DateTime.UtcNow - utcOffset;

            tokenField = new OnvifUsernameToken();

            var nonce = MakeNonce();

            var digestPasswordBytes = MakeDigestAuth(password, nonce, dateTime);

            String digestAuth = Convert.ToBase64String(digestPasswordBytes, 0, digestPasswordBytes.Length);
            String nonceBase64 = Convert.ToBase64String(nonce, 0, nonce.Length);

            tokenField.Username.Value = username;
            tokenField.Password.Value = digestAuth;
            tokenField.Password.Type = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
            tokenField.Nonce.Value = nonceBase64;
            // This must use the same "o" format as MakeDigestAuth, because any difference in the
            // text breaks the digest check.
            tokenField.Created.Value = dateTime.ToString("o");
        }

        public OnvifUsernameToken UsernameToken {
            get{
                return this.tokenField;
            }
            set{
                this.tokenField = value;
            }
        }

        protected byte[] MakeDigestAuth(String password, byte[] nonce, DateTime dateTime)
        {
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(password);
            byte[] timeBytesAndBytes = System.Text.Encoding.UTF8.GetBytes(dateTime.ToString("o"));

            // The buffer is laid out as nonce, then timestamp, then password, in that order; the
            // copies below fill it in that order even though the password bytes are read first.
            byte[] combinedBuffer = new byte[nonce.Length + passwordBytes.Length + timeBytesAndBytes.Length];

            Array.Copy(nonce, 0, combinedBuffer, 0, nonce.Length);
            Array.Copy(timeBytesAndBytes, 0, combinedBuffer, nonce.Length, timeBytesAndBytes.Length);
            Array.Copy(passwordBytes, 0, combinedBuffer, nonce.Length + timeBytesAndBytes.Length, passwordBytes.Length);

            using (SHA1 sha1 = new SHA1CryptoServiceProvider())
            {
                // SHA-1 always yields 20 bytes, which become a 28-character Base64 string in the
                // constructor.
                return sha1.ComputeHash(combinedBuffer);
            }
        }

        protected byte[] MakeNonce()
        {
            // A fixed 16-byte nonce encodes to 24 Base64 characters.
            byte[] nonce = new byte[16];
            using (RandomNumberGenerator randomGenerator = new RNGCryptoServiceProvider())
            {
                randomGenerator.GetBytes(nonce);
            }
            return nonce;
        }
    }
}
