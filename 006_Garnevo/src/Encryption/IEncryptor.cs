/*
 * Encrypts or decrypts a string, returning a string, with one call for each direction.
 */
namespace Encryption;

internal interface IEncryptor
{
	string Encrypt(string p0);

	string Decrypt(string p0);
}
