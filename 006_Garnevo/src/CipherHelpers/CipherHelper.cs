/*
 * Encrypts and decrypts byte arrays with single DES in ECB mode, one 8-byte block at a time.
 * XorBytes and AddBytes pack the key into two 32-bit words with BuildKeySchedule, then split the
 * data into 8-byte blocks. Each block is read as two words and handed to XorWords or AddWords,
 * which turn the words back into bytes, rebuild the key with ToKeyBytes and run one DES block
 * transform. Encryption appends zero bytes first, so decryption returns the padded length and
 * callers must strip that padding.
 */
using System;
using System.Security.Cryptography;

namespace CipherHelpers
{
    internal class CipherHelper
    {
        #region "DES class"
        /// <summary>
        /// Encrypts a byte array using the Data Encryption Standard (DES) data encryption algorithm.
        /// </summary>
        /// <param name="argbKey">Byte array with 8-byte Key</param>
        /// <param name="argbText">The data to encrypt</param>
        public static byte[] XorBytes(byte[] argbKey, byte[] argbText)
        {
            byte[] bAns;
            Int32 iPad;
            UInt32[] iKeys;
            uint[] iText = new uint[2];

            iKeys = BuildKeySchedule(argbKey, false);
            // Appends 1 to 8 zero bytes: a 13-byte input gives 13 % 8 = 5, so 3 bytes of padding
            // and a 16-byte result; a 16-byte input gets a whole extra block of 8, giving 24
            // bytes.
            iPad = 8 - (argbText.Length % 8);
            if (iPad <= 0) iPad += 8;
            bAns = new byte[argbText.Length + iPad];
            Array.Copy(argbText, 0, bAns, 0, argbText.Length);
            for (Int16 i = 1; i <= (argbText.Length + iPad) / 8; i++)
            {
                // Reads block i as two words from the padded copy, at offsets (i - 1) * 8 and (i -
                // 1) * 8 + 4.
                for (Int16 j = 0; j <= 1; j++) iText[j] = BitConverter.ToUInt32(bAns, (i - 1) * 8 + j * 4);
                iText = XorWords(iText, iKeys);
                for (Int16 j = 0; j <= 1; j++)
                {
                    // Writes each result word back over its block, least significant byte first.
                    for (Int16 k = 0; k <= 3; k++) bAns[(i - 1) * 8 + j * 4 + k] = (byte)((iText[j] >> (k * 8)) & 0xFF);
                }
            }
            return bAns;
        }

        /// <summary>
        /// Decrypts a string using the Data Encryption Standard (DES) data encryption algorithm.
        /// </summary>
        /// <param name="argbKey">Byte array with 8-byte Key</param>
        /// <param name="argbText">The data to decrypt</param>
        public static byte[] AddBytes(byte[] argbKey, byte[] argbText)
        {
            byte[] bAns = null;
            UInt32[] iKeys;
            uint[] iText = new uint[2];

            // Only whole 8-byte blocks can be decrypted; any other length skips the loop and
            // returns null.
            if (argbText.Length % 8 == 0)
            {
                iKeys = BuildKeySchedule(argbKey, true);
                bAns = new byte[argbText.Length];
                Array.Copy(argbText, 0, bAns, 0, argbText.Length);
                for (Int16 i = 1; i <= argbText.Length / 8; i++)
                {
                    // Reads from the input rather than bAns; both hold the same bytes for this
                    // block until it is overwritten below.
                    for (Int16 j = 0; j <= 1; j++) iText[j] = BitConverter.ToUInt32(argbText, (i - 1) * 8 + j * 4);
                    iText = AddWords(iText, iKeys);
                    for (Int16 j = 0; j <= 1; j++)
                    {
                        for (Int16 k = 0; k <= 3; k++) bAns[(i - 1) * 8 + j * 4 + k] = (byte)((iText[j] >> (k * 8)) & 0xFF);
                    }
                }
            }
            return bAns;
        }

        /// <summary>
        /// DES Encrypt
        /// </summary>
        public static uint[] XorWords(uint[] iArray, uint[] iKeys)
        {
            uint[] iAns = new uint[2];
            byte[] bBlock = new byte[8];

            // Lays the two words out as the 8-byte block DES works on, in the machine's byte
            // order.
            Buffer.BlockCopy(iArray, 0, bBlock, 0, 8);
            using (DES des = DES.Create())
            {
                des.Mode = CipherMode.ECB;
                // No padding is applied here because every block passed in is exactly 8 bytes; the
                // callers pad or check the length beforehand.
                des.Padding = PaddingMode.None;
                using (ICryptoTransform transform = des.CreateEncryptor(ToKeyBytes(iKeys, false), new byte[8]))
                {
                    Buffer.BlockCopy(transform.TransformFinalBlock(bBlock, 0, 8), 0, iAns, 0, 8);
                }
            }

            return iAns;
        }

        /// <summary>
        /// DES Decrypt
        /// </summary>
        public static uint[] AddWords(uint[] iArray, uint[] iKeys)
        {
            uint[] iAns = new uint[2];
            byte[] bBlock = new byte[8];

            Buffer.BlockCopy(iArray, 0, bBlock, 0, 8);
            using (DES des = DES.Create())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                using (ICryptoTransform transform = des.CreateDecryptor(ToKeyBytes(iKeys, true), new byte[8]))
                {
                    Buffer.BlockCopy(transform.TransformFinalBlock(bBlock, 0, 8), 0, iAns, 0, 8);
                }
            }

            return iAns;
        }

        /// <summary>
        /// Packs the first 8 bytes of the key into two words.
        /// </summary>
        private static UInt32[] BuildKeySchedule(byte[] argbKey, bool blnDecrypt)
        {
            UInt32[] iSchedule = new uint[2];
            byte[] bKey = new byte[8];

            // Keys shorter than 8 bytes are zero-filled at the end and longer ones are cut to
            // their first 8 bytes; a 5-byte key becomes those 5 bytes plus 3 zero bytes.
            Array.Copy(argbKey, 0, bKey, 0, Math.Min(argbKey.Length, 8));
            Buffer.BlockCopy(bKey, 0, iSchedule, 0, 8);
            return iSchedule;
        }

        /// <summary>
        /// Unpacks the two key words into the 8-byte key.
        /// </summary>
        private static byte[] ToKeyBytes(uint[] iKeys, bool blnDecrypt)
        {
            byte[] argbKey = new byte[8];

            Buffer.BlockCopy(iKeys, 0, argbKey, 0, 8);
            return argbKey;
        }

        public CipherHelper()
        { }

        #endregion
    }
}
