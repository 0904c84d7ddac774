/*
 * Declares an empty connector base and a default component, plus a StartupLogger that records
 * environment details when it is constructed. StartupLogger fills its property bag with the
 * application name and version, the machine name, the runtime version, the OS version with its
 * bitness, total physical and available memory formatted as sizes, and the startup arguments
 * joined into one string. Every entry is added at high severity.
 */
namespace ___codefort
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    internal abstract class ConnectorBase : ComponentBase
    {
        protected ConnectorBase()
        {
        }
    }

    internal class DefaultComponent : ConnectorBase
    {
    }

    internal class StartupLogger : PropertyBag
    {
        #region ClassLifetime
        public StartupLogger(IEnumerable<string> startupArgs)
        {
            AddProperty(StringDecoder.Decode("~OO\u001Fz[VKVPQ"), Garnevo.Publisher2.Globals.ApplicationName, ErrorSeverityLevel.High);
            AddProperty("", Garnevo.Publisher2.Globals.Version.ToString(), ErrorSeverityLevel.High);
            AddProperty(StringDecoder.Decode("|PROJKZM\u001Fq^RZ"), Environment.MachineName, ErrorSeverityLevel.High);
            AddProperty("", Environment.Version.ToString(), ErrorSeverityLevel.High);
            // The OS entry combines the version string with one of two labels, chosen by
            // Environment.Is64BitOperatingSystem.
            AddProperty
            (
                "",
                string.Format
                (
                    "",
                    Environment.OSVersion.VersionString,
                    Environment.Is64BitOperatingSystem ? StringDecoder.Decode("G\t\u000B") : StringDecoder.Decode("G\u0007\t")
                ),
                ErrorSeverityLevel.High
            );
            AddProperty("", PropertyBag.FormatSize(Convert.ToInt64(SystemInfo.EnvironmentInfo.TotalPhysicalMemory())), ErrorSeverityLevel.High);
            AddProperty(StringDecoder.Decode("~I^VS^]SZ\u001FOWFLV\\^S\u001FRZRPMF"), PropertyBag.FormatSize(Convert.ToInt64(SystemInfo.EnvironmentInfo.AvailableMemory())), ErrorSeverityLevel.High);

            // The separator is added only between arguments, so an empty sequence gives an empty
            // string and a single argument is logged unchanged.
            StringBuilder arguments = new StringBuilder();
            foreach (string argument in startupArgs)
            {
                if (arguments.Length > 0) arguments.Append(StringDecoder.Decode("\u001F"));
                arguments.Append(argument);
            }
            AddProperty("", arguments.ToString(), ErrorSeverityLevel.High);
        }
        #endregion ClassLifetime
    }
}
