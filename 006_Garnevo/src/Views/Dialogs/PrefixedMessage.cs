using System.Windows.Controls;

namespace MessageDecorators
{
    /// <summary>
    /// A dialog message shown behind a prefix; a subclass makes the control that shows it.
    /// </summary>
    internal abstract class PrefixedMessage
    {
        public abstract Control CreateContentControl();
    }
}
