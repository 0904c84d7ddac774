/*
 * Logger whose static constructor builds two paths by combining Globals.ckj with a decoded name
 * through PathCombiner.twt. Each instance passes its verbosity level to LoggerBase.
 */
namespace ___codefort
{
    internal partial class VerbosityLogger : ___codefort.LoggerBase
    {
        static VerbosityLogger()
        {
            primaryLogger = PathCombiner.twt(Garnevo.Publisher2.Globals.ckj, StringDecoder.qfy("sPXL"), PathCombiner.twr);
            secondaryLogger = PathCombiner.twt(Garnevo.Publisher2.Globals.ckj, StringDecoder.qfy("lK^KL"), PathCombiner.twr);
        }

        public VerbosityLogger(___codefort.ErrorSeverityLevel logVerbosity)
          : base(logVerbosity)
        {
           
        }
    }
}
