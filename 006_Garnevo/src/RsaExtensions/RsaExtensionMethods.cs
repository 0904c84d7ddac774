using System.Security.Cryptography;
using System.Text;
using TextEncodingExtensions;

namespace RsaExtensions
{
    public static class RsaExtensionMethods
    {
        /// <summary>
        /// Converts the binary representation of the given public or private key blob into an instance of <see cref="RSACryptoServiceProvider"/>
        /// </summary>
        public static RSACryptoServiceProvider ToRsaProvider(this byte[] blob)
        {
            var p = ReadPublicKeyParameters(blob);

            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(p);
            return rsa;
        }

        /// <summary>
        /// Converts the binary representation of the given key blob into an instance of <see cref="RSACryptoServiceProvider"/>
        /// </summary>
        public static RSACryptoServiceProvider ToRsaPublicKey(this byte[] blob)
        {
            var p = ReadKeyParameters(blob);

            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(p);
            return rsa;
        }

        /// <summary>
        /// Computes the SHA1 hash of the binary array
        /// </summary>
        public static byte[] ComputeDigest(this byte[] buffer)
        {
            // SHA-1 gives a 20-byte digest.
            return new SHA1Managed().ComputeHash(buffer);
        }

        /// <summary>
        /// Verifies that a digital signature is valid by determining the hash value in the signature using the provided public key and
        /// comparing it to the hash value of the provided data.
        /// </summary>
        /// <param name="rsa">The RSACryptoServiceProvider instance used to check the signature</param>
        /// <param name="signature">A base-64 encoded string containing the signature</param>
        /// <param name="data">THe binary data containing the signed information</param>
        public static bool VerifyHash(this RSACryptoServiceProvider rsa, string signature, byte[] data)
        {
            // FromBase64String throws FormatException on text that is not valid base-64.
            return rsa.VerifyData(data, System.Convert.FromBase64String(signature));
        }

        /// <summary>
        /// Verifies that a digital signature is valid by determining the hash value in the signature using the provided public key and
        /// comparing it to the hash value of the provided data.
        /// </summary>
        /// <param name="rsa">The RSACryptoServiceProvider instance used to check the signature</param>
        /// <param name="data">THe binary data containing the signed information</param>
        /// <param name="signature">A binary representation containing the signature</param>
        public static bool VerifyData(this RSACryptoServiceProvider rsa, byte[] data, byte[] signature)
        {
            // The data is hashed with SHA-1 here, so the signature must be a SHA-1 signature over
            // the same bytes.
            return VerifySignature(rsa, data.ComputeDigest(), signature);
        }

        /// <summary>
        /// Signs the buffer with the current RSA private key
        /// </summary>
        public static byte[] SignHash(this RSACryptoServiceProvider rsa, string buffer)
        {
            // The result is a SHA-1 signature over the UTF-8 bytes, not ciphertext. VerifyData
            // over those same bytes checks it.
            return rsa.EncryptData(Encoding.UTF8.GetBytes(buffer));
        }

        /// <summary>
        /// Signs the buffer with the current RSA private key
        /// </summary>
        public static byte[] EncryptData( this RSACryptoServiceProvider rsa,  byte[] buffer)
        {
            return SignData(rsa, buffer);
        }

        /// <summary>
        /// Verify a signature against a SHA1 hash
        /// </summary>
        /// <param name="rsa">The RSACryptoServiceProvider instance used to check the signature</param>
        /// <param name="hash">The hash to check the signature against</param>
        /// <param name="signedHash">The signature</param>
        private static bool VerifySignature(RSACryptoServiceProvider rsa,  byte[] hash,  byte[] signedHash)
        {
            return rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), signedHash);
        }

        /// <summary>
        /// Sign a buffer with the current RSA private key.
        /// </summary>
        /// <param name="rsa">The RSACryptoServiceProvider instance used to create the signature</param>
        /// <param name="buffer">The data to sign</param>
        public static byte[] SignData(RSACryptoServiceProvider rsa,  byte[] buffer)
        {
            // Creating the signature needs a private key in rsa. A public-only provider throws
            // CryptographicException.
            return rsa.SignData(buffer, new SHA1CryptoServiceProvider());
        }

        /// <summary>
        /// Converts the binary representation of the given public or private key blob into an instance of <see cref="RSAParameters"/>
        /// </summary>
        /// <param name="blob">A public or private key blob.</param>
        private static RSAParameters ReadPublicKeyParameters(byte[] blob)
        {
            var rsa = new RSAParameters();

            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(blob)))
            {
                // read and check public key magic
                var magic = System.Text.Encoding.ASCII.GetString(reader.ReadBytes(4));
                // The blob must start with the ASCII magic "RSA1" or "RSA2". Anything else throws
                // CryptographicException.
                if (magic != "RSA1" && magic != "RSA2")
                {
                    throw new System.Security.Cryptography.CryptographicException("Invalid public key magic");
                }

                // This value is the key size in bits, so the modulus is len / 8 bytes. For
                // example, 2048 bits gives 256 bytes.
                var len = reader.ReadInt32();
                // Only the exponent and modulus are read. Private fields in an "RSA2" blob are
                // ignored, so the result is always a public key.
                rsa.Exponent = reader.ReadBytes(sizeof(int));
                rsa.Modulus = reader.ReadBytes(len / 8);
            }

            return rsa;
        }

        /// <summary>
        /// Converts the binary representation of the given public or private key blob into an instance of <see cref="RSAParameters"/>
        /// </summary>
        /// <param name="blob">A public or private key blob, as exported by <see cref="RSACryptoServiceProvider.ExportCspBlob"/>.</param>
        private static RSAParameters ReadKeyParameters(byte[] blob)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportCspBlob(blob);
                // Private parameters are exported only when the imported blob contained them.
                return rsa.ExportParameters(!rsa.PublicOnly);
            }
        }
    }
}
