/*
 * Pairs a name with a long value by handing both to LogSinkBase's constructor, adding no members
 * of its own.
 */
using LoggingSinks;

namespace SystemInfo2
{
    internal class SystemInfoItem : LogSinkBase
    {
        public SystemInfoItem(string name, long value)
            : base(name, value)
        {
        }
    }
}
