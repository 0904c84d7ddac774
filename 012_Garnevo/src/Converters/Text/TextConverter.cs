/*
 * A public IValueConverter with string-to-object and object-to-string methods and no state of its
 * own.
 */
using System.Runtime.CompilerServices;

namespace Converters.Text
{
    public class TextConverter : IValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertToString(object obj)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertFromString(string str)
        {
            return null;
        }
    }
}
