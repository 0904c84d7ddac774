using log4net;

namespace Garnevo.Publisher2.BusinessServices.Logging
{
    /// <summary>
    /// The program's log (log4net).
    /// </summary>
    internal static class LogManager
    {
        public static ILog GetInstance()
        {
            return log4net.LogManager.GetLogger("Publisher2");
        }
    }
}
