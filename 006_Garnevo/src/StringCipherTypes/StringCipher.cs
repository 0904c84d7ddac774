/*
 * Encrypts text by encoding the string and the pass phrase with the same encoding, DES-encrypting
 * the bytes through CipherHelper and returning Base64; decryption reverses those steps.
 */
using System;
using System.Text;
using CipherHelpers;

namespace StringCipherTypes
{
    /// <summary>
    /// Encrypts and decrypts strings with a pass phrase.
    /// </summary>
    public class StringCipher : Cryptography.ICipher
    {
        public static Encoding DefaultEncoding = Encoding.UTF8;

        /// <summary>
        /// Each instance takes whatever DefaultEncoding holds when it is created; changing
        /// DefaultEncoding later leaves existing instances unchanged.
        /// </summary>
        private Encoding _encoding = DefaultEncoding;

        public Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public StringCipher()
        {
        }

        public StringCipher(Encoding encoding)
        {
            _encoding = encoding;
        }

        public string Encrypt(string plainText, char[] passPhrase)
        {
            var plainBytes = _encoding.GetBytes(plainText);

            var encrypted = CipherHelper.XorBytes(_encoding.GetBytes(new string(passPhrase)), plainBytes);

            return Convert.ToBase64String(encrypted);
        }

        // Decrypts a string
        public string Decrypt(string cipherText, char[] passPhrase)
        {
            var keyBytes = _encoding.GetBytes(new string(passPhrase));

            var cipherBytes = Convert.FromBase64String(cipherText);
            var decrypted = CipherHelper.AddBytes(keyBytes, cipherBytes);

            // Strips the zero bytes that encryption appended as padding; any trailing '\0'
            // characters in the original text are removed as well.
            string plainText = _encoding.GetString(decrypted).TrimEnd('\0');

            return plainText;
        }
    }
}
