using System;
using System.Text;

using System.Runtime.InteropServices;

namespace Teldalia.Common.UnmanagedLibraries
{
    // UnmanagedLibraries.NxCrypt

    public class NxCrypt : DynamicLibraryLoader
    {// Constructors/Destructors
        /// <summary>
        /// Loads the library immediately; if loading fails, IsLoaded stays false and both ARIA
        /// methods return an empty string.
        /// </summary>
        public NxCrypt()
        {
            debugFileName = "NxCryptLibD.dll";
            releaseFileName = "NxCryptLib.dll";

            this.Load();
        }

        // -public
        public string ARIAEncrypt(string text)
        {// 평문 --> cipher
            if (false == this.IsLoaded)
                return string.Empty;

            byte[] plainData = Encoding.Default.GetBytes(text);
            // Any character outside ASCII becomes '?' before encryption, so such text cannot
            // round-trip.
            plainData = Encoding.Convert(Encoding.Default, Encoding.ASCII, plainData);
            // The native side receives no length, so the input is passed zero-terminated.
            Array.Resize(ref plainData, plainData.Length + 1);
            // The native call writes into this fixed 256-byte buffer and receives no size, so the
            // encrypted result must fit in 256 bytes.
            byte[] cipher = new byte[256];

            int retSize = _ARIAEncrypt(plainData, cipher);
            if (retSize <= 0)
                return string.Empty;

            // Only the first retSize bytes are the result; the remainder of the buffer is ignored.
            return Encoding.Default.GetString(Encoding.Convert(Encoding.ASCII, Encoding.Default, cipher), 0, retSize);
        }

        public string ARIADecrypt(string text)
        {// cipher --> 평문
            if (false == this.IsLoaded)
                return string.Empty;

            byte[] cipherData = Encoding.Default.GetBytes(text);
            cipherData = Encoding.Convert(Encoding.Default, Encoding.ASCII, cipherData);
            // The decrypted output is never longer than the ciphertext; the native side is not
            // told the buffer size, so the buffer is at least as large as the input.
            byte[] plain = new byte[Math.Max(256, cipherData.Length + 1)];

            int retSize = _ARIADecrypt(cipherData, cipherData.Length, plain);
            if (retSize <= 0)
                return string.Empty;

            return Encoding.Default.GetString(Encoding.Convert(Encoding.ASCII, Encoding.Default, plain), 0, retSize);
        }


        protected delegate int ARIAEncryptDelegate(byte[] plainText, byte[] encryptText);
        /// <summary>
        /// Each access looks up the export again and builds a new delegate.
        /// </summary>
        protected ARIAEncryptDelegate _ARIAEncrypt
        {// int __stdcall ARIAEncrypt(unsigned char * plainText, unsigned char *encryptText);
            get
            {
                return (NxCrypt.ARIAEncryptDelegate)Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress("ARIAEncrypt"), typeof(NxCrypt.ARIAEncryptDelegate));
            }
        }

        protected delegate int ARIADecryptDelegate(byte[] encryptText, int encryptTextSize, byte[] decryptText);
        protected ARIADecryptDelegate _ARIADecrypt
        {// int __stdcall ARIADecrypt(unsigned char * encryptText, int encryptTextSize, unsigned char *decryptText);
            get
            {
                return (NxCrypt.ARIADecryptDelegate)Marshal.GetDelegateForFunctionPointer(
                    GetProcAddress("ARIADecrypt"), typeof(ARIADecryptDelegate));
            }
        }
    }

}
