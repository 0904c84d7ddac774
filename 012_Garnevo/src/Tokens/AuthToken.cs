/*
 * Mutable holder for a token's string value and byte data, both null until set.
 */
namespace Tokens
{
    public class AuthToken
    {
        private string tokenValue;
        private byte[] tokenData;

        public string GetValue()
        {
            return tokenValue;
        }

        public void SetValue(string value)
        {
            tokenValue = value;
        }

        public byte[] GetData()
        {
            return tokenData;
        }

        /// <summary>
        /// Stores the given array reference without copying it.
        /// </summary>
        public void SetData(byte[] data)
        {
            tokenData = data;
        }
    }
}
