using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Garnevo.Utilities.Cryptography
{
    /// <summary>
    /// A hash of an object's content: its readable public properties, by name, so two objects with
    /// the same values hash alike.
    /// </summary>
    internal static class ContentHash
    {
        public static string Of(object content)
        {
            var text = new StringBuilder(content.GetType().FullName);
            foreach (var property in content.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).OrderBy(p => p.Name))
                text.Append('\n').Append(property.Name).Append('=').Append(property.GetValue(content, null));
            using (var sha = SHA1.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())));
        }
    }
}
