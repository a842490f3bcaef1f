using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Teldalia.Common.Exceptions;
using System.Collections;

namespace Teldalia.Common.Generic
{
    public static class TeldaliaEncryption
    {
        public const string RijndaelKey = "YOUR_RIJNDAEL_KEY_AS_64_HEX_CHARS";
        public const string RijndaelVector = "YOUR_RIJNDAEL_IV_AS_32_HEX_CHARS";

        public static string EncryptString(string inputString, int dwKeySize, string rsaKey)
        {
            RSACryptoServiceProvider rsaCryptoServiceProvider =
                                     new RSACryptoServiceProvider(dwKeySize);
            rsaCryptoServiceProvider.FromXmlString(rsaKey);
            int keySize = dwKeySize / 8;
            byte[] bytes = UTF32Encoding.UTF32.GetBytes(inputString);
            // The hash function in use by the .NET RSACryptoServiceProvider here is SHA1
            int maxLength = keySize - 42;
            int dataLength = bytes.Length;
            int iterations = dataLength / maxLength;
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i <= iterations; i++)
            {
                byte[] tempBytes = new byte[(dataLength - maxLength * i > maxLength) ? maxLength : dataLength - maxLength * i];
                Buffer.BlockCopy(bytes, maxLength * i, tempBytes, 0, tempBytes.Length);
                byte[] encryptedBytes = rsaCryptoServiceProvider.Encrypt(tempBytes, true);
                // Be aware the RSACryptoServiceProvider reverses the order of encrypted bytes. It does this after encryption
                // and before decryption. If you do not require compatibility with Microsoft Cryptographic API (CAPI)
                // and/or other vendors. Comment out the next line and the corresponding one in the DecryptString function.
                Array.Reverse(encryptedBytes);
                // Why convert to base 64?
                // Because it is the largest power-of-two base printable using only ASCII characters
                stringBuilder.Append(Convert.ToBase64String(encryptedBytes));
            }
            return stringBuilder.ToString();
        }

        public static string DecryptString(string inputString, int dwKeySize, string rsaKey)
        {
            try
            {
                RSACryptoServiceProvider rsaCryptoServiceProvider = new RSACryptoServiceProvider(dwKeySize);
                rsaCryptoServiceProvider.FromXmlString(rsaKey);
                int base64BlockSize = ((dwKeySize / 8) % 3 != 0) ? (((dwKeySize / 8) / 3) * 4) + 4 : ((dwKeySize / 8) / 3) * 4;
                int iterations = inputString.Length / base64BlockSize;
                ArrayList arrayList = new ArrayList();
                for (int i = 0; i < iterations; i++)
                {
                    byte[] encryptedBytes = Convert.FromBase64String(inputString.Substring(base64BlockSize * i, base64BlockSize));
                    // Be aware the RSACryptoServiceProvider reverses the order of encrypted bytes after encryption and before decryption.
                    // If you do not require compatibility with Microsoft Cryptographic API (CAPI) and/or other vendors.
                    // Comment out the next line and the corresponding one in the EncryptString function.
                    Array.Reverse(encryptedBytes);
                    arrayList.AddRange(rsaCryptoServiceProvider.Decrypt(encryptedBytes, true));
                }
                return UTF32Encoding.UTF32.GetString(arrayList.ToArray(Type.GetType("System.Byte")) as byte[]);

            }
            catch
            {
                throw new InvalidRequestException(SeverityLevel.Information, LoggingLevel.Production, "SecurityTokenService", "Invalid token");
            }
        }

        public static string GetMd5Hash(string input)
        {

            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedBytes = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));
            return ConvertByteArrayToString(hashedBytes);
        }

        public static bool VerifyMd5Hash(string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string EncryptStringByRijndael(string plainText)
        {
            byte[] Key = ConvertStringToByteArray(RijndaelKey);
            byte[] Vector = ConvertStringToByteArray(RijndaelVector);

            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");

            if (Vector == null || Vector.Length <= 0)
                throw new ArgumentNullException("Vector");

            MemoryStream msEncrypt = null;
            CryptoStream cryptoStream = null;
            StreamWriter swEncrypt = null;
            RijndaelManaged rijndaelManaged = null;

            try
            {
                rijndaelManaged = new RijndaelManaged();

                rijndaelManaged.Key = Key;
                rijndaelManaged.IV = Vector;

                ICryptoTransform encryptor = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);

                msEncrypt = new MemoryStream();
                cryptoStream = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
                swEncrypt = new StreamWriter(cryptoStream);

                swEncrypt.Write(plainText);
            }
            finally
            {
                if (swEncrypt != null)
                    swEncrypt.Close();
                if (cryptoStream != null)
                    cryptoStream.Close();
                if (msEncrypt != null)
                    msEncrypt.Close();
                if (rijndaelManaged != null)
                    rijndaelManaged.Clear();
            }

            return ConvertByteArrayToString(msEncrypt.ToArray());
        }

        public static string DecryptStringByRijndael(string encryptedString)
        {
            byte[] cipherText = ConvertStringToByteArray(encryptedString);

            byte[] Key = ConvertStringToByteArray(RijndaelKey);
            byte[] Vector = ConvertStringToByteArray(RijndaelVector);

            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (Vector == null || Vector.Length <= 0)
                throw new ArgumentNullException("Vector");

            // Declare the streams used
            // to decrypt to an in memory
            // array of bytes.
            MemoryStream msDecrypt = null;
            CryptoStream cryptoStream = null;
            StreamReader srDecrypt = null;

            // Declare the RijndaelManaged object
            // used to decrypt the data.
            RijndaelManaged rijndaelManaged = null;

            // Declare the string used to hold
            // the decrypted text.
            string plainText = null;

            try
            {
                // Create a RijndaelManaged object
                // with the specified key and IV.
                rijndaelManaged = new RijndaelManaged();
                rijndaelManaged.Key = Key;
                rijndaelManaged.IV = Vector;

                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);

                // Create the streams used for decryption.
                msDecrypt = new MemoryStream(cipherText);
                cryptoStream = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                srDecrypt = new StreamReader(cryptoStream);

                // Read the decrypted bytes from the decrypting stream
                // and place them in a string.
                plainText = srDecrypt.ReadToEnd();
            }
            finally
            {
                // Clean things up.

                // Close the streams.
                if (srDecrypt != null)
                    srDecrypt.Close();
                if (cryptoStream != null)
                    cryptoStream.Close();
                if (msDecrypt != null)
                    msDecrypt.Close();

                // Clear the RijndaelManaged object.
                if (rijndaelManaged != null)
                    rijndaelManaged.Clear();
            }

            return plainText;
        }

        public static string ConvertByteArrayToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; ++i)
                sb.Append(data[i].ToString("x2"));
            return sb.ToString();
        }

        public static byte[] ConvertStringToByteArray(string data)
        {
            byte[] bytes = new byte[data.Length / 2];
            for (int i = 0; i < bytes.Length; ++i)
                bytes[i] = Convert.ToByte(data.Substring(i * 2, 2), 16);

            return bytes;
        }

    }
}
