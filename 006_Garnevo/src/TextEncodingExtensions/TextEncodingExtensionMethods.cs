using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace TextEncodingExtensions
{
    /// <summary>
    /// Extension methods on byte[]
    /// </summary>
    public static class TextEncodingExtensionMethods
    {
        /// <summary>
        /// Converts from a base 64 encoded string into its instance as a byte array
        /// </summary>
        public static byte[] ToUtf8Bytes(this string encodedString)
        {
            // Invalid base-64 throws FormatException here, outside the try block.
            byte[] entropy = null, encrypted = System.Convert.FromBase64String(encodedString), decrypted;

            try
            {
                decrypted = ProtectedData.Unprotect(encrypted, entropy, DataProtectionScope.CurrentUser);
            }
            catch(CryptographicException)
            {
                // Bytes that DPAPI cannot unprotect are returned as decoded, so unprotected
                // base-64 still passes through.
                decrypted = encrypted;
            }

            return decrypted;
        }

        /// <summary>
        /// COnverts the byte array into a base 64 encoded string
        /// </summary>
        public static string ToUtf8String(this byte[] text)
        {
            // The output is bound to the current Windows user, and only that user's profile can
            // unprotect it.
            var protectedBytes = ProtectedData.Protect(text, null, DataProtectionScope.CurrentUser);

            return System.Convert.ToBase64String(protectedBytes);
        }

        /// <summary>
        /// Gzip compresses one byte array
        /// </summary>
        public static byte[] Compress(this byte[] data)
        {
            byte[] result;
            
            MemoryStream output, input, compressed;

            output = new MemoryStream();

            input = new MemoryStream(data);

            // leaveOpen keeps output readable after the gzip stream is disposed. Disposing it
            // writes the gzip footer before ToArray.
            using (var gzip = new GZipStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(gzip);
            }

            compressed = output;

            result = compressed.ToArray();

            return result;
        }
    }
}
