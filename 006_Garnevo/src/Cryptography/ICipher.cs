/*
 * Contract for encrypting text and decrypting it again, with the password passed as a char array.
 */
namespace Cryptography
{
  public interface ICipher
  {
    #region Methods

    string Encrypt(string text, char[] password);
    string Decrypt(string text, char[] password);

    #endregion
  }
}
