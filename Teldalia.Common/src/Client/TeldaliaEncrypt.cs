/*
 * Encrypts strings with DES into Base64 text and decrypts that text back. The bytes built from the
 * constructor string serve as both the DES key and the IV. Text is encoded as UTF-8 before
 * encryption and decoded from UTF-8 after decryption, so a round trip with the same key returns
 * the original string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Teldalia.Common.Client
{
    public class TeldaliaEncrypt
    {
        private byte[] Skey = new byte[8];
        public TeldaliaEncrypt(string strKey)
        {
            // key must be 8 bytes
            Skey = System.Text.Encoding.ASCII.GetBytes(strKey);
        }

        /// <summary>
        /// encrypt
        /// </summary>
        public string Encrypt(string p_data)
        {
            // Only Encrypt checks the length. A 10-character key gives 10 ASCII bytes and is
            // rejected here; Decrypt makes no such check.
            if (Skey.Length != 8)
                throw new Exception("Invalid key. Key length must be 8 byte.");

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            cryptoProvider.Key = Skey;
            cryptoProvider.IV = Skey;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] data = System.Text.Encoding.UTF8.GetBytes(p_data.ToCharArray());
            cs.Write(data, 0, data.Length);
            cs.FlushFinalBlock();

            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// decrypt
        /// </summary>
        public string Decrypt(string p_data)
        {
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            cryptoProvider.Key = Skey;
            cryptoProvider.IV = Skey;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Write);

            // Input that is not valid Base64 throws here. FlushFinalBlock can throw when the
            // padding does not check out, for example when the text was encrypted with a different
            // key.
            byte[] data = Convert.FromBase64String(p_data);
            cs.Write(data, 0, data.Length);
            cs.FlushFinalBlock();

            return System.Text.Encoding.UTF8.GetString(ms.ToArray());
        }
    }

}
